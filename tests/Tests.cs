/*
 * Checks the achievement row's stars and claim buttons and the bus's off-road rule, driving the
 * bus one simulated second per frame. The bus test uses the shared GameManager.instance, so it
 * puts the state back to GameInProgress at its end.
 */
using Xunit;
using static GameManager;

public class Tests
{
	[Fact]
	public void StarsFollowProgressClampedToOne ()
	{
		var row = Scene.Row ();
		// With five stars, a progress of 0.5 is expected to light two, and 1.7 is clamped so that
		// all five light.
		row.SetStarsActive (0.5f);
		Assert.Equal (2, Scene.Lit (row));
		row.SetStarsActive (1.7f);
		Assert.Equal (5, Scene.Lit (row));
	}

	[Fact]
	public void ExactlyOneClaimButtonShows ()
	{
		var row = Scene.Row ();
		row.SetClaimButtonActive (false);
		Assert.False (row.claimButtonActive.gameObject.activeSelf);
		Assert.True (row.claimButtonInActive.gameObject.activeSelf);
	}

	[Fact]
	public void BusEndsGameOnlyWhenStillTippedASecondLaterAndChecksAgainOnResume ()
	{
		var state = GameManager.instance.state;
		var bus = new BusOffRoad { offRoadAngle = 30 };
		void Second (float z)
		{
			bus.transform.eulerAngles = new UnityEngine.Vector3 { z = z };
			bus.Frame (1);
		}
		// The first frame also runs Start; one second tipped past the 30-degree limit followed by
		// a level second must not end the game.
		Second (0);
		Second (40);
		Second (0);
		Assert.Equal (GameState.GameInProgress, state.currentState);
		Second (40);
		Second (40);
		Assert.Equal (GameState.GameOver, state.currentState);
		Assert.Equal (GameOverType.OffRoad, state.gameOverType);
		// The state is reset by hand while the bus is still tipped; the next second must not end
		// the game, but the one after must.
		Second (40);
		state.currentState = GameState.GameInProgress;
		Second (40);
		Assert.Equal (GameState.GameInProgress, state.currentState);
		Second (40);
		Assert.Equal (GameState.GameOver, state.currentState);
		state.currentState = GameState.GameInProgress;
	}
}
