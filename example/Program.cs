/*
 * Drives the achievement row and the bus from command-line arguments. The first argument is a
 * progress value for the stars and the second is a bool for the claim button. Each later argument
 * is an "x,z" tilt: the bus holds it for one simulated second, and then the shared game state is
 * printed.
 */
using System;
using System.Globalization;
using UnityEngine.UI;

// Plays the engine's part: builds what the scene holds and calls the scripts.
var row = Scene.Row ();
// Parsed with the invariant culture so that a decimal point reads the same under any locale.
row.SetStarsActive (float.Parse (args [0], CultureInfo.InvariantCulture));
row.SetClaimButtonActive (bool.Parse (args [1]));
Console.WriteLine ($"{Scene.Lit (row)} of {row.stars.Length} stars lit, {(row.claimButtonActive.gameObject.activeSelf ? "active" : "inactive")} claim button shows");

// One bus and the one shared state last across all angle arguments, so once GameOver is reached
// every later line prints it.
var bus = new BusOffRoad { offRoadAngle = 30 };
var state = GameManager.instance.state;
foreach (var angles in args [2..]) {
	var xz = Array.ConvertAll (angles.Split (','), a => float.Parse (a, CultureInfo.InvariantCulture));
	bus.transform.eulerAngles = new UnityEngine.Vector3 { x = xz [0], z = xz [1] };
	bus.Frame (1);
	Console.WriteLine ($"{angles}: {state.currentState}" + (state.currentState == GameManager.GameState.GameOver ? $", {state.gameOverType}" : ""));
}

public static class Scene
{
	public static AchievementRow Row ()
	{
		var row = new AchievementRow { claimButtonActive = new Button (), claimButtonInActive = new Button (), stars = new Image [5] };
		for (int i = 0; i < row.stars.Length; i++)
			row.stars [i] = new Image ();
		return row;
	}

	public static int Lit (AchievementRow row)
	{
		return Array.FindAll (row.stars, star => star.gameObject.activeSelf).Length;
	}
}
