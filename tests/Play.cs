using System;
using System.IO;
using System.Threading;
using UnityEngine;
using Xunit;

//The stand-in keeps static state: one test at a time
[assembly: CollectionBehavior( DisableTestParallelization = true )]

//Starts the example afresh on the menu, with the host's defaults, and types commands as a player
public static class Play
{
	public static string Start( params string[] a_lines )
	{
		StringWriter t_out = new StringWriter();
		Console.SetOut( t_out );
		PlayerPrefs.DeleteAll();
		Input.keys.Clear();
		Input.axes.Clear();
		Input.acceleration = new Vector3();
		Screen.width = 1024;
		Screen.height = 768;
		Screen.fullScreen = false;
		Application.platform = RuntimePlatform.WindowsPlayer;
		iPhoneSettings.generation = iPhoneGeneration.Unknown;
		iPhoneSettings.screenOrientation = iPhoneScreenOrientation.Portrait;
		AdMobAndroid.fill = true;
		AdMobAndroid.density = 1;
		Example.Program.Start();
		return t_out + Run( a_lines );
	}
	
	public static string Run( params string[] a_lines )
	{
		StringWriter t_out = new StringWriter();
		Console.SetOut( t_out );
		foreach ( string t_line in a_lines )
		{
			Example.Program.Run( t_line );
		}
		return t_out.ToString();
	}
	
	//Runs a frame a tenth of a second until the output holds the text, for at most ten seconds
	public static string Until( string a_text )
	{
		string t_out = string.Empty;
		for ( int t_wait = 0; t_wait < 100 && !t_out.Contains( a_text ); t_wait++ )
		{
			Thread.Sleep( 100 );
			t_out += Run( "frames 1" );
		}
		return t_out;
	}
	
	//The control that the last frame drew with this text, or null
	public static GUI.Control Drawn( string a_text )
	{
		return GUI.drawn.Find( a_control => a_control.text == a_text );
	}
	
	public static GUI.Control DrawnStarting( string a_text )
	{
		return GUI.drawn.Find( a_control => a_control.text != null && a_control.text.StartsWith( a_text ) );
	}
	
	public static Vector3 Position( string a_name )
	{
		return GameObject.Find( a_name ).transform.position;
	}
	
	public static Rigidbody Player()
	{
		return GameObject.Find( "Player" ).GetComponent<Rigidbody>();
	}
}
