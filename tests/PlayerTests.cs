/*
 * Checks player movement through Play: keyboard push with its speed cap and slow-down, phone tilt,
 * jumping from keys, the on-screen button and the bouncer, and the camera following. Velocities
 * are read after whole 0.02 s frames, so a push of 50 a second shows as 1 a frame.
 */
using UnityEngine;
using Xunit;

public class PlayerTests
{
	[Fact]
	public void KeysPushAndJumpAndTheCameraFollows()
	{
		Play.Start( "click Level 1 - EASY", "hold Horizontal 1", "frames 1" );
		Assert.Equal( 1, Play.Player().velocity.x, 3 );
		Play.Run( "frames 100" );
		Assert.InRange( Play.Player().velocity.x, 25, 26 );
		Assert.Equal( Play.Position( "Player" ).x, Play.Position( "Camera" ).x );
		Assert.Equal( 36.0642f, Play.Position( "Player" ).z );
		
		//One jump until the ground is touched again
		Play.Run( "hold Vertical 1", "frames 1" );
		Assert.Equal( 45, Play.Player().velocity.y );
		Assert.Equal( Play.Position( "Player" ).y + 0.3389702f, Play.Position( "Camera" ).y, 3 );
		Play.Player().velocity = new Vector3();
		Play.Run( "frames 1" );
		// Vertical is still held, but with no ground contact since the jump there is no second
		// jump.
		Assert.Equal( 0, Play.Player().velocity.y );
		Play.Run( "stay JumpTrigger Floor1", "frames 1" );
		Assert.Equal( 45, Play.Player().velocity.y );
	}
	
	[Fact]
	public void SpeedCapReversalAndSlowDown()
	{
		Play.Start( "click Level 1 - EASY", "frames 1" );
		Play.Player().velocity = new Vector3( 30, 0, 0 );
		Play.Run( "hold Horizontal 1", "frames 1" );
		Assert.Equal( 30, Play.Player().velocity.x );
		Play.Run( "hold Horizontal -1", "frames 1" );
		// At the cap of 30, pushing forward adds nothing, while pushing back takes 1 off in one
		// frame.
		Assert.Equal( 29, Play.Player().velocity.x, 3 );
		
		//Released: slows by 20 a second and stops without reversing
		Play.Player().velocity = new Vector3( -0.3f, 0, 0 );
		Play.Run( "release Horizontal", "frames 1" );
		// Slowing takes 20 × 0.02 = 0.4 a frame; from -0.3 that would overshoot past 0, so the
		// speed stops at 0.
		Assert.Equal( 0, Play.Player().velocity.x );
		Play.Player().velocity = new Vector3( 1, 0, 0 );
		Play.Run( "frames 1" );
		// From 1, one frame of slowing gives 1 − 0.4 = 0.6.
		Assert.Equal( 0.6f, Play.Player().velocity.x, 3 );
	}
	
	[Fact]
	public void PhoneTiltHasADeadZoneAndFlipsInLandscape()
	{
		Play.Start( "platform Android", "click Level 1 - EASY", "tilt 0.05", "frames 1" );
		// A tilt of 0.05 falls inside the dead zone and pushes nothing.
		Assert.Equal( 0, Play.Player().velocity.x );
		Play.Run( "tilt 0.5", "frames 1" );
		Assert.Equal( 1, Play.Player().velocity.x, 3 );
		Play.Run( "orientation Landscape", "frames 2" );
		// In landscape the same tilt pushes the other way: two frames take the speed from 1 to -1.
		Assert.Equal( -1, Play.Player().velocity.x, 3 );
		Play.Run( "tilt -0.5", "frames 1" );
		// A tilt of -0.5 in landscape pushes forward again, so +1 from -1 gives 0.
		Assert.Equal( 0, Play.Player().velocity.x, 3 );
	}
	
	[Fact]
	public void JumpButtonMakesThePlayerJumpOnceUntilTheFloor()
	{
		Play.Start( "click Level 1 - EASY", "frames 1" );
		Play.Run( "click 512 700" );
		Assert.Equal( 0, Play.Player().velocity.y );
		string t_out = Play.Run( "click 862 634" );
		Assert.Equal( 45, Play.Player().velocity.y );
		Assert.Contains( "sound: Bounce", t_out );
		Assert.Single( Engine.Scene(), a_object => a_object.name == "Dust(Clone)" );
		
		Play.Player().velocity = new Vector3();
		Play.Run( "click 862 634" );
		// The player is still airborne after the first jump, so the button does nothing.
		Assert.Equal( 0, Play.Player().velocity.y );
		// Landing on Floor1 plays the wood-hit sound and allows the next jump, this time by touch.
		Assert.Contains( "sound: WoodHit", Play.Run( "enter JumpTrigger Floor1", "stay JumpTrigger Floor1" ) );
		Play.Run( "touch 862 634" );
		Assert.Equal( 45, Play.Player().velocity.y );
		//Within the dust's cool-down: no second puff
		Assert.Single( Engine.Scene(), a_object => a_object.name == "Dust(Clone)" );
		
		//Leaving the floor forbids the jump again
		Play.Player().velocity = new Vector3();
		Play.Run( "stay JumpTrigger Floor1", "exit JumpTrigger Floor1", "touch 862 634" );
		Assert.Equal( 0, Play.Player().velocity.y );
	}
	
	[Fact]
	public void BouncerThrowsThePlayerUpAndDustGoes()
	{
		Play.Start( "click Level 1 - EASY", "frames 1" );
		string t_out = Play.Run( "enter JumpTrigger Bouncer", "frames 1" );
		Assert.Contains( "animation: Bouncer", t_out );
		Assert.Contains( "sound: SuperBounce", t_out );
		Assert.Equal( 85, Play.Player().velocity.y );
		Assert.NotNull( GameObject.Find( "Dust(Clone)" ) );
		
		//The one-shot puff destroys itself once its particles are gone
		Play.Run( "frames 30" );
		// 30 frames are 0.6 s.
		Assert.Null( GameObject.Find( "Dust(Clone)" ) );
	}
}
