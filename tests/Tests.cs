using Xunit;

public class Tests
{
	[Fact]
	public void StarsFollowProgressClampedToOne ()
	{
		var row = Scene.Row ();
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
}
