/*
 * Plays whole levels through Play to check the heads-up display, the finish, best-time saving and
 * the score upload. Best times live in PlayerPrefs under "Level" plus the level number, in
 * seconds, and the HUD shows them as two-digit seconds and hundredths. The upload test starts a
 * local score server and points SCORES_URL at it.
 */
using System.Net;
using System.Net.Sockets;
using UnityEngine;
using Xunit;

public class LevelTests
{
	[Fact]
	public void HudCountsShowsTheBestTimeAndLeaves()
	{
		Play.Start();
		PlayerPrefs.SetFloat( "Level2", 5.3f );
		Play.Run( "click Level 2 - MEDIUM", "frames 50" );
		Assert.Equal( "Time: 01.00", Play.DrawnStarting( "Time" ).text );
		Assert.Equal( Color.yellow, Play.Drawn( "Best Time: 05.30" ).color );
		// Restart and Menu sit at y 90 here with a banner; with ads off they sit at 30.
		Assert.Equal( 90, Play.Drawn( "Restart" ).rect.y );
		Assert.Equal( 90, Play.Drawn( "Menu" ).rect.y );
		//The mouse tutorial shows until the player moves
		Assert.Equal( "tutorial5", GUI.drawn[GUI.drawn.Count - 1].image.name );
		Play.Run( "hold Horizontal 1", "frames 1", "release Horizontal" );
		Assert.Null( GUI.drawn[GUI.drawn.Count - 1].image );
		
		// Restart reloads the same level, and Menu destroys the banner before loading Menu1.
		Assert.Contains( "level: Level2", Play.Run( "click Restart" ) );
		string t_out = Play.Run( "frames 1", "click Menu" );
		Assert.Contains( "AdBinding.destroyAdBanner()\nlevel: Menu1", t_out );
	}
	
	[Fact]
	public void HudWithoutBannerAndPhoneTutorial()
	{
		Play.Start( "ads off", "platform Android", "click Level 1 - EASY", "frames 1" );
		Assert.Equal( 30, Play.Drawn( "Restart" ).rect.y );
		Assert.Equal( 75, Play.DrawnStarting( "Time" ).rect.y );
		Assert.Equal( "tutorial1", GUI.drawn[GUI.drawn.Count - 1].image.name );
		// The phone tutorial flips between two images; 55 frames (1.1 s) are enough to see each
		// flip.
		Play.Run( "frames 55" );
		Assert.Equal( "tutorial2", GUI.drawn[GUI.drawn.Count - 1].image.name );
		Play.Run( "frames 55" );
		Assert.Equal( "tutorial1", GUI.drawn[GUI.drawn.Count - 1].image.name );
	}
	
	[Fact]
	public void FinishingSavesTheTimeAndTheMenuShowsIt()
	{
		Play.Start( "click Level 2 - MEDIUM", "frames 100" );
		string t_out = Play.Run( "enter Finish", "frames 1" );
		Assert.Contains( "sound: Finished", t_out );
		// 100 frames are 2 s, saved as the level's best time and checked to one decimal place.
		Assert.Equal( 2.0f, PlayerPrefs.GetFloat( "Level2" ), 1 );
		Assert.Equal( Color.green, Play.DrawnStarting( "Time" ).color );
		string t_time = Play.DrawnStarting( "Time" ).text;
		
		//The timer and the player are stopped
		Play.Run( "hold Horizontal 1", "frames 50" );
		Assert.Equal( t_time, Play.DrawnStarting( "Time" ).text );
		Assert.Equal( 0, Play.Player().velocity.x );
		
		Play.Run( "click Menu", "frames 1" );
		Assert.Equal( t_time.Replace( "Time", "Best Time" ), Play.DrawnStarting( "Best Time" ).text );
	}
	
	[Fact]
	public void BestTimeIsSavedOnlyWhenFasterAndThePromptOpensOncePerFinish()
	{
		Play.Start();
		PlayerPrefs.SetFloat( "Level1", 1 );
		Play.Run( "click Level 1 - EASY", "frames 100", "enter Finish", "frames 1" );
		// A stored best of 1 s beats the 2 s run, so it stays and the time shows red.
		Assert.Equal( 1, PlayerPrefs.GetFloat( "Level1" ) );
		Assert.Equal( Color.red, Play.DrawnStarting( "Time" ).color );
		
		PlayerPrefs.SetFloat( "Level1", 5 );
		Play.Run( "click Restart", "frames 100", "enter Finish", "frames 1" );
		Assert.Equal( 2.0f, PlayerPrefs.GetFloat( "Level1" ), 1 );
		Assert.NotNull( Play.Drawn( "Submit" ) );
		
		// After submitting, entering Finish again is expected to show no Submit prompt.
		Play.Run( "click Submit", "enter Finish", "frames 1" );
		Assert.Null( Play.Drawn( "Submit" ) );
	}
	
	[Fact]
	public void SubmitPostsTheTimeToTheScoresServer()
	{
		int t_port = FreePort();
		HttpListener t_server = ScoreServer.Program.Start( t_port );
		try
		{
			System.Environment.SetEnvironmentVariable( "SCORES_URL", "http://127.0.0.1:" + t_port + "/inserttime.php" );
			Play.Start( "click Level 3 - HARD", "frames 50", "enter Finish", "frames 1", "type Ann", "click Submit", "frames 1" );
			Assert.Null( Play.Drawn( "Submit" ) );
			Play.Until( "Finished Uploading Number" );
			// 50 frames come to about 1 s, and the float sum can land just under or over it, hence
			// 0.99 or 1.0 in the pattern.
			Assert.Matches( "^name=Ann time=(0\\.99|1\\.0)[0-9]* level=3$", ScoreServer.Program.rows[ScoreServer.Program.rows.Count - 1] );
			
			//With no server listening the error is logged and the game goes on
			t_server.Stop();
			Play.Run( "click Restart", "frames 5", "enter Finish", "frames 1", "click Submit" );
			// With the listener stopped the connection is refused, and that message is expected in
			// the output.
			Assert.Contains( "refused", Play.Until( "refused" ) );
			Assert.Contains( "level: Menu1", Play.Run( "click Menu" ) );
		}
		finally
		{
			System.Environment.SetEnvironmentVariable( "SCORES_URL", null );
			t_server.Close();
		}
	}
	
	/// <summary>
	/// Port 0 lets the system pick an unused loopback port; the listener is stopped so the score
	/// server can bind it.
	/// </summary>
	static int FreePort()
	{
		TcpListener t_listener = new TcpListener( IPAddress.Loopback, 0 );
		t_listener.Start();
		int t_port = ( (IPEndPoint)t_listener.LocalEndpoint ).Port;
		t_listener.Stop();
		return t_port;
	}
}
