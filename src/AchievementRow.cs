/*
 * Drives one achievement list row's UI, showing a share of its star images for a progress fraction
 * and swapping between active and inactive claim buttons.
 */
using UnityEngine;
using UnityEngine.UI;

public class AchievementRow : RowMenuItem
{
	public Button claimButtonActive;
    public Button claimButtonInActive;
	public Button fBookButton;
	public Text achievementName;
	public Text description;
	public Text reward;
	public Image completed;
	public Image[] stars;

	public void SetStarsActive(float value){
		value = Mathf.Clamp01 (value);
		// Progress is clamped to 0–1 first, so, for example, 0.6 with five stars gives 3 shown.
		int noOfActiveStars = Mathf.RoundToInt (value * stars.Length);

		for (int i = 0; i < stars.Length; i++) {
			if (i < noOfActiveStars) {
				stars [i].gameObject.SetActive(true);
			}
			else{
				stars [i].gameObject.SetActive(false);
			}
		}
	}

    public void SetClaimButtonActive(bool value)
    {
        // Exactly one claim button is visible at a time.
        claimButtonActive.gameObject.SetActive(value);
        claimButtonInActive.gameObject.SetActive(!value);
    }
}
