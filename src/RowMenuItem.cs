/*
 * An empty MonoBehaviour subclass that adds nothing to its inherited members.
 */
using UnityEngine;

public class RowMenuItem : MonoBehaviour
{
}
