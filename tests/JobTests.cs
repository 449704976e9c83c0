using UnityEngine;
using Xunit;

// One test for each job of the game, played from the start through typed commands.
public class JobTests
{
	[Fact]
	public void LoadingScreenGivesWayToTheMainMenuAndAsksForAFullScreenAd()
	{
		UnityEngine.Random.seed = 0;
		PlayerPrefs.DeleteAll();
		GamePlayer player = new GamePlayer();
		Assert.StartsWith("[LoadingScreen]", player.Start(null));
		string screen = player.Execute("wait 3");
		Assert.StartsWith("[MainMenuScreen]", screen);
		Assert.Contains("> ad: full screen", screen);
	}
}
