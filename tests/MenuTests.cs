/*
 * Checks the main menu through Play: its music, level buttons and best-time labels, the outside
 * links, and the fullscreen button. A menu reload, shown by "level: Menu1" in the output, is how
 * new settings and saved times get picked up.
 */
using UnityEngine;
using Xunit;

public class MenuTests
{
	[Fact]
	public void MenuShowsBestTimesPlaysMusicAndLoadsALevel()
	{
		string t_out = Play.Start();
		Assert.Contains( "sound: MenuSong", t_out );
		Assert.NotNull( Play.Drawn( "Level 4 - EXTREME" ) );
		// Play.Start clears PlayerPrefs, so no level has a best time yet.
		Assert.Null( Play.DrawnStarting( "Best Time" ) );
		
		//Escape re-reads the screen ratio and reloads the menu, which reads the best times
		PlayerPrefs.SetFloat( "Level2", 5.3f );
		t_out = Play.Run( "screen 2048 1536", "hold Escape", "frames 1", "release Escape", "frames 1" );
		Assert.Contains( "level: Menu1", t_out );
		// The rectangles are for a 2048 by 1536 screen, twice the default size.
		Assert.Equal( "Label \"Best Time: 05.30\" (x:920, y:500, width:614, height:100) RGBA(1.000, 1.000, 1.000, 1.000)", Play.DrawnStarting( "Best Time" ).ToString() );
		Assert.Equal( new Rect( 200, 500, 660, 100 ), Play.Drawn( "Level 2 - MEDIUM" ).rect );
		
		t_out = Play.Run( "click Level 2 - MEDIUM" );
		Assert.Contains( "sound: Click\nAdBinding.createAdBanner(False)\nlevel: Level2", t_out );
		// Creating the banner is requested, but it is not expected to be showing yet.
		Assert.False( AdManager.adViewIsShowing );
	}
	
	[Fact]
	public void MenuLinksOpenTheirUrls()
	{
		// The four coordinate clicks hit buttons that have no text; the asserts do not check the
		// order.
		string t_out = Play.Start( "click www.runner-game.example", "click 500 650", "click 900 200", "click 900 350", "click 900 500" );
		Assert.Contains( "open url: http://www.runner-game.example\n", t_out );
		Assert.Contains( "open url: https://market.android.com/details?id=com.example.android.game\n", t_out );
		Assert.Contains( "open url: http://www.facebook.com/ExampleGamePage\n", t_out );
		Assert.Contains( "open url: http://twitter.com/examplestudio\n", t_out );
		Assert.Contains( "open url: http://www.youtube.com/user/ExampleStudio\n", t_out );
	}
	
	[Fact]
	public void FullscreenShowsOnlyOnAWindowedDesktop()
	{
		Play.Start();
		Assert.NotNull( Play.Drawn( "Fullscreen" ) );
		string t_out = Play.Run( "click Fullscreen", "frames 1" );
		Assert.True( Screen.fullScreen );
		Assert.Contains( "level: Menu1", t_out );
		Assert.Null( Play.Drawn( "Fullscreen" ) );
		
		Screen.fullScreen = false;
		Play.Run( "platform Android", "frames 1" );
		// The button also stays hidden on Android even when windowed.
		Assert.Null( Play.Drawn( "Fullscreen" ) );
	}
}
