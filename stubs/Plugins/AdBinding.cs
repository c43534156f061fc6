// Stand-in for the banner view plugin (an ad service these machines lack), not the plugin: it keeps
// whether a banner view is made and showing, and prints each call.
using System;

public static class AdManager
{
	public static bool adViewIsShowing;
}

public static class AdBinding
{
	public static bool hasBanner;
	
	public static void createAdBanner( bool a_show )
	{
		Console.WriteLine( "AdBinding.createAdBanner(" + a_show + ")" );
		hasBanner = true;
		AdManager.adViewIsShowing = a_show;
	}
	
	public static void destroyAdBanner()
	{
		Console.WriteLine( "AdBinding.destroyAdBanner()" );
		hasBanner = false;
		AdManager.adViewIsShowing = false;
	}
	
	public static void fireHideShowEvents( bool a_hide )
	{
		Console.WriteLine( "AdBinding.fireHideShowEvents(" + a_hide + ")" );
	}
}
