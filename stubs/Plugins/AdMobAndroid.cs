// Stand-in for the Android banner ad plugin (an ad service these machines lack), not the plugin: it
// keeps whether a banner is asked for and prints each call with its kind and place; no advert is
// fetched or shown.
using System;

public enum AdMobAndroidAd { BANNER, IAB_BANNER }

public static class AdMobAndroid
{
	//Set by the host: the screen's density, and whether the ad network has an ad to give
	public static float density = 1;
	public static bool fill = true;
	
	//Whether a banner was asked for and not destroyed since
	public static bool hasBanner;
	
	public static void init( string a_publisherId )
	{
		Console.WriteLine( "AdMobAndroid.init(" + a_publisherId + ")" );
	}
	
	public static float getScreenDensity()
	{
		return density;
	}
	
	public static void createBanner( AdMobAndroidAd a_kind, float a_x, float a_y )
	{
		Console.WriteLine( "AdMobAndroid.createBanner(" + a_kind + ", " + a_x + ", " + a_y + ")" );
		hasBanner = true;
	}
	
	//An ad arrives for a created banner, else the plugin tells the failure
	public static void refreshAd()
	{
		Console.WriteLine( "AdMobAndroid.refreshAd()" );
		if ( hasBanner && fill )
		{
			AdMobAndroidManager.Received();
		}
		else
		{
			AdMobAndroidManager.Failed( hasBanner ? "no fill" : "no banner" );
		}
	}
	
	public static void hideBanner( bool a_hide )
	{
		Console.WriteLine( "AdMobAndroid.hideBanner(" + a_hide + ")" );
	}
	
	public static void destroyBanner()
	{
		Console.WriteLine( "AdMobAndroid.destroyBanner()" );
		hasBanner = false;
	}
}

public static class AdMobAndroidManager
{
	public static event Action receivedAdEvent;
	public static event Action<string> failedToReceiveAdEvent;
	
	internal static void Received()
	{
		if ( receivedAdEvent != null )
		{
			receivedAdEvent();
		}
	}
	
	internal static void Failed( string a_error )
	{
		if ( failedToReceiveAdEvent != null )
		{
			failedToReceiveAdEvent( a_error );
		}
	}
}
