// Stand-in for the banner view plugin (an ad service these machines lack), not the plugin: it keeps
// whether the banner view is showing, and prints each call.
using System;

public static class AdManager
{
	public static bool adViewIsShowing;
}

public static class AdBinding
{
	public static void createAdBanner( bool a_show )
	{
		Console.WriteLine( "AdBinding.createAdBanner(" + a_show + ")" );
		AdManager.adViewIsShowing = a_show;
	}
	
	public static void destroyAdBanner()
	{
		Console.WriteLine( "AdBinding.destroyAdBanner()" );
		AdManager.adViewIsShowing = false;
	}
	
	public static void fireHideShowEvents( bool a_hide )
	{
		Console.WriteLine( "AdBinding.fireHideShowEvents(" + a_hide + ")" );
	}
}
