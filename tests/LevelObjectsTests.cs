/*
 * Checks the level's trigger-driven objects: spawn points and the retry zone, the creation and
 * destruction triggers with the timed spawner, and the moving obstacles. Positions and timings are
 * read after stepping whole frames of 0.02 s.
 */
using UnityEngine;
using Xunit;

public class LevelObjectsTests
{
	[Fact]
	public void FallingOffRespawnsAtTheLastSpawnPointTouched()
	{
		Play.Start( "click Level 1 - EASY", "enter SpawnPoint2", "hold Horizontal 1", "frames 10", "enter RetryZone" );
		float t_speed = Play.Player().velocity.x;
		// While inside the retry zone the player's speed is expected to stay frozen even with
		// Horizontal held, which would otherwise add about 1 a frame.
		Play.Run( "frames 5" );
		Assert.Equal( t_speed, Play.Player().velocity.x );
		
		Play.Run( "exit RetryZone" );
		Assert.Equal( Play.Position( "SpawnPoint2" ), Play.Position( "Player" ) );
		Assert.Equal( new Vector3(), Play.Player().velocity );
		Play.Run( "frames 1" );
		Assert.Equal( 1, Play.Player().velocity.x, 3 );
		
		//An earlier spawn point touched later is the one
		Play.Run( "enter SpawnPoint1", "enter RetryZone", "exit RetryZone" );
		Assert.Equal( Play.Position( "SpawnPoint1" ), Play.Position( "Player" ) );
		
		Play.Run( "exit RetryZone Floor1", "frames 1" );
		// Floor1 leaving the retry zone is expected to be destroyed within a frame.
		Assert.Null( GameObject.Find( "Floor1" ) );
	}
	
	[Fact]
	public void ObjectsAppearOnceSpawnAndGoOnce()
	{
		Play.Start( "click Level 1 - EASY", "frames 1", "enter CreationTrigger", "frames 1" );
		Assert.NotNull( GameObject.Find( "BlockPlaceholder" ) );
		
		Play.Run( "enter CreationTrigger JumpTrigger", "frames 1" );
		Assert.Null( GameObject.Find( "BlockPlaceholder" ) );
		Assert.Equal( Play.Position( "Crate" ).x - 5, Play.Position( "Block(Clone)" ).x );
		//The spawner spawns each time more than m_spawnTime (1 s) has passed
		Play.Run( "frames 49" );
		// With the earlier frame, 50 frames of 0.02 s make about 1 s, which is not more than the
		// spawn time, so there is no ball yet; two more frames pass it.
		Assert.Null( GameObject.Find( "Ball(Clone)" ) );
		Play.Run( "frames 2" );
		Assert.Single( Engine.Scene(), a_object => a_object.name == "Ball(Clone)" );
		Play.Run( "frames 51" );
		Assert.Equal( 2, Engine.Scene().FindAll( a_object => a_object.name == "Ball(Clone)" ).Count );
		
		Play.Run( "enter CreationTrigger JumpTrigger", "frames 1" );
		Assert.Single( Engine.Scene(), a_object => a_object.name == "Block(Clone)" );
		
		Play.Run( "enter DestructionTrigger JumpTrigger", "frames 1" );
		foreach ( string t_name in new string[] { "Block(Clone)", "Crate", "Spawner", "Ball(Clone)", "Floor2" } )
		{
			Assert.Null( GameObject.Find( t_name ) );
		}
		Assert.NotNull( GameObject.Find( "Floor1" ) );
	}
	
	[Fact]
	public void ObstaclesJabTurnAndRoll()
	{
		Play.Start( "click Level 1 - EASY" );
		GameObject.Find( "Rotator" ).GetComponent<ObjectRotator>().m_reverse = true;
		//Waits 1.5 s, goes out 20 at 50 a second, waits 1.5 s, comes back
		Play.Run( "frames 70" );
		Assert.Equal( 0, Play.Position( "Jabber" ).y );
		Play.Run( "frames 30" );
		// At 2.0 s the jabber has moved out for 0.5 s, enough for 25, but it stops at its reach of
		// 20; the range allows one step of 1 (50 × 0.02) past it.
		Assert.InRange( Play.Position( "Jabber" ).y, 20, 21 );
		Play.Run( "frames 70" );
		Assert.InRange( Play.Position( "Jabber" ).y, 20, 21 );
		Play.Run( "frames 30" );
		// At 4.0 s it has come back for 0.6 s, enough to cover the 20 back to 0.
		Assert.Equal( 0, Play.Position( "Jabber" ).y );
		
		Assert.Equal( -40, GameObject.Find( "Rotator" ).transform.rotation.eulerAngles.z, 1 );
		Assert.Equal( 36.0642f, Play.Position( "Roller" ).z );
		// The roller is expected to move 5 a second back from x 45 over the 4 s: 45 − 20 = 25.
		Assert.Equal( 45 - 5 * 4, Play.Position( "Roller" ).x, 1 );
	}
}
