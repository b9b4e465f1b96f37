/*
 * Polls the object's tilt in a chain of coroutines: every updateRate seconds CheckOffRoad reads
 * the Euler angles, and if the roll (z) or pitch (x) is past offRoadAngle and still past it
 * secondsToFail later, it reports an off-road game over, then waits until the game is in progress
 * before resuming.
 */
using UnityEngine;
using System.Collections;

public class BusOffRoad : MonoBehaviour
{
	/// <summary>
	/// Threshold in degrees from level, applied to both x and z in either direction.
	/// </summary>
	public float	offRoadAngle;

	private Vector3	busAngle;
	private float	secondsToFail	= 1;
	private float	updateRate		= 1;

	void Start ()
	{
		StartCoroutine(CheckOffRoad());
	}

	IEnumerator CheckOffRoad()
	{
		busAngle = transform.eulerAngles;

		// Euler angles come back in 0..360, so tilt the other way shows above 180; with
		// offRoadAngle 30, z = 320 falls in the Left branch, while z = 340 does not.
		if(busAngle.z > offRoadAngle && busAngle.z <= 180) // Right
		{
			yield return new WaitForSeconds(secondsToFail);
			busAngle = transform.eulerAngles;
			if(busAngle.z > offRoadAngle && busAngle.z <= 180) OffRoad();
			else StartCoroutine(RestartCoroutine());
		}
		else if(busAngle.z < 360-offRoadAngle && busAngle.z > 180) // Left
		{
			yield return new WaitForSeconds(secondsToFail);
			busAngle = transform.eulerAngles;
			if(busAngle.z < 360-offRoadAngle && busAngle.z > 180) OffRoad();
			else StartCoroutine(RestartCoroutine());
		}
		else if(busAngle.x > offRoadAngle && busAngle.x <= 180) // Front
		{
			yield return new WaitForSeconds(secondsToFail);
			busAngle = transform.eulerAngles;
			if(busAngle.x > offRoadAngle && busAngle.x <= 180) OffRoad();
			else StartCoroutine(RestartCoroutine());
		}
		else if(busAngle.x < 360-offRoadAngle && busAngle.x > 180) // Back
		{
			yield return new WaitForSeconds(secondsToFail);
			busAngle = transform.eulerAngles;
			if(busAngle.x < 360-offRoadAngle && busAngle.x > 180) OffRoad();
			else StartCoroutine(RestartCoroutine());
		}
		else StartCoroutine(RestartCoroutine());
	}

	void OffRoad ()
	{
		GameManager.instance.GameOver(GameManager.GameOverType.OffRoad);
		// Checking stops here and restarts only when the state returns to GameInProgress.
		StartCoroutine(WaitForRewind());
	}

	IEnumerator RestartCoroutine()
	{
		yield return new WaitForSeconds(updateRate);
		StartCoroutine(CheckOffRoad());
	}

	IEnumerator WaitForRewind()
	{
		while(GameManager.instance.state.currentState != GameManager.GameState.GameInProgress)
			yield return new WaitForSeconds(updateRate);

		StartCoroutine(CheckOffRoad());
	}
}
