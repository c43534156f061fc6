using UnityEngine;
using Xunit;

public class DeviceTests
{
	[Fact]
	public void BannerSitsTopCentreAndRefreshesOnTime()
	{
		string t_out = Play.Start( "click Level 1 - EASY", "frames 1" );
		Assert.Contains( "AdMobAndroid.createBanner(IAB_BANNER, 278, 0)\nAdMobAndroid.refreshAd()", t_out );
		// 1490 frames are 29.8 s and 20 more reach 30.2 s, so the refresh is expected about 30 s
		// (1500 frames) after the first one.
		t_out = Play.Run( "frames 1490" );
		Assert.DoesNotContain( "refreshAd", t_out );
		t_out = Play.Run( "frames 20" );
		Assert.Contains( "refreshAd", t_out );
		
		AdMobAndroid.density = 1.5f;
		t_out = Play.Run( "screen 800 480", "frames 1", "click Restart", "frames 1" );
		Assert.Contains( "AdMobAndroid.createBanner(BANNER, 160, 0)", t_out );
	}
	
	[Fact]
	public void FailedAdStopsRefreshesAndHiddenBannerIsDestroyed()
	{
		Play.Start( "click Level 1 - EASY", "frames 1", "ads off" );
		// With fill off when the refresh comes due, no further refresh is expected over the next
		// 1600 frames (32 s, longer than one period); once fill is back, one comes within 1502
		// frames.
		Play.Run( "frames 1502" );
		Assert.DoesNotContain( "refreshAd", Play.Run( "frames 1600" ) );
		Assert.Contains( "refreshAd", Play.Run( "ads on", "frames 1502" ) );
		
		Play.Run( "click Restart" );
		GameObject.FindWithTag( "Scripts" ).GetComponent<AdMobAdverts>().m_hideBanner = true;
		Assert.Contains( "AdMobAndroid.destroyBanner()", Play.Run( "frames 1" ) );
		Assert.DoesNotContain( "refreshAd", Play.Run( "frames 1600" ) );
		// 30 is the Restart button's y without a banner; with one it sits at 90.
		Assert.Equal( 30, Play.Drawn( "Restart" ).rect.y );
	}
	
	[Fact]
	public void DeviceSettingsLockLandscapeLeftAndOldPhonesLackSpecs()
	{
		Play.Start( "click Level 1 - EASY", "frames 1" );
		Assert.True( iPhoneKeyboard.autorotateToLandscapeLeft );
		Assert.False( iPhoneKeyboard.autorotateToLandscapeRight || iPhoneKeyboard.autorotateToPortrait || iPhoneKeyboard.autorotateToPortraitUpsideDown );
		iPhoneGameSettings t_settings = GameObject.FindWithTag( "Scripts" ).GetComponent<iPhoneGameSettings>();
		foreach ( iPhoneGeneration t_generation in new iPhoneGeneration[] { iPhoneGeneration.iPhone, iPhoneGeneration.iPhone3G, iPhoneGeneration.iPhone3GS, iPhoneGeneration.Unknown } )
		{
			iPhoneSettings.generation = t_generation;
			// Only iPhone and iPhone3G are expected to fail the spec check, while an unknown
			// generation passes.
			Assert.Equal( t_generation == iPhoneGeneration.iPhone3GS || t_generation == iPhoneGeneration.Unknown, t_settings.HasMinSpecs() );
		}
	}
}
