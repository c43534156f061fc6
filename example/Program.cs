// The start: the host's part of the engine for the game's scripts. It builds the scenes, starts on
// "Menu1" and runs the typed commands of standard input, one a line (see the README).
using System;
using System.Globalization;
using UnityEngine;

namespace Example
{
	public static class Program
	{
		/// <summary>
		/// Runs one command per input line until standard input ends and ReadLine returns null;
		/// Start comes first so that a scene exists before any command.
		/// </summary>
		public static void Main()
		{
			Start();
			string t_line;
			while ( ( t_line = Console.ReadLine() ) != null )
			{
				Run( t_line );
			}
		}
		
		public static void Start()
		{
			// Builders must be registered before LoadLevel, which looks the name up in
			// Engine.scenes.
			Scenes.Register();
			Engine.LoadLevel( "Menu1" );
			// One frame at once, so the new scene's components get Start, and whatever they draw
			// in OnGUI is in GUI.drawn before the first command.
			Engine.Step();
		}
		
		public static void Run( string a_line )
		{
			// The first word picks the command, and t_rest keeps everything after it, trimmed, so
			// labels with spaces survive: "click Start Game" gives "click" and "Start Game".
			string[] t_words = a_line.Trim().Split( ' ' );
			string t_rest = a_line.Trim().Substring( t_words[0].Length ).Trim();
			switch ( t_words[0] )
			{
				case "frames":
					// Steps N frames; zero or a negative count steps none.
					for ( int t_frame = int.Parse( t_rest ); t_frame > 0; t_frame-- )
					{
						Engine.Step();
					}
					break;
				case "click":
					float t_x;
					// A number as the second word means a click at screen coordinates (origin top
					// left); otherwise the whole rest is read as a control's text.
					if ( float.TryParse( t_words[1], NumberStyles.Float, CultureInfo.InvariantCulture, out t_x ) )
					{
						Engine.Click( t_x, Number( t_words[2] ) );
					}
					else
					{
						// Searches only what the last frame recorded and takes the first exact
						// match.
						GUI.Control t_control = GUI.drawn.Find( a_control => a_control.text == t_rest );
						if ( t_control == null )
						{
							Console.WriteLine( "nothing drawn reads \"" + t_rest + "\"" );
							break;
						}
						// Clicks the control's centre: a rect at (100, 200) sized 200 x 50 is
						// clicked at (200, 225).
						Engine.Click( t_control.rect.x + t_control.rect.width / 2, t_control.rect.y + t_control.rect.height / 2 );
					}
					// The click lasts only this frame; Step clears it afterwards, and GUI.Button
					// sees it only on the repaint pass.
					Engine.Step();
					break;
				case "touch":
					Engine.Touch( Number( t_words[1] ), Number( t_words[2] ) );
					Engine.Step();
					break;
				case "type":
					// TextField appends this on the next frame's repaint, then Step clears it.
					Engine.typed = t_rest;
					Engine.Step();
					break;
				case "hold":
					// With a value, as in "hold Horizontal 1", an axis is set; with one word, that
					// KeyCode stays held until released.
					if ( t_words.Length > 2 )
					{
						Input.axes[t_words[1]] = Number( t_words[2] );
					}
					else
					{
						Input.keys.Add( Enum.Parse<KeyCode>( t_rest ) );
					}
					break;
				case "release":
					// A held axis of that name is dropped first; only if there was none is the
					// word read as a KeyCode.
					if ( !Input.axes.Remove( t_rest ) )
					{
						Input.keys.Remove( Enum.Parse<KeyCode>( t_rest ) );
					}
					break;
				case "tilt":
					// Tilt sets only Y; X and Z stay zero.
					Input.acceleration = new Vector3( 0, Number( t_rest ), 0 );
					break;
				case "enter":
				case "stay":
				case "exit":
					Trigger( t_words );
					break;
				case "platform":
					Application.platform = Enum.Parse<RuntimePlatform>( t_rest );
					break;
				case "screen":
					Screen.width = int.Parse( t_words[1] );
					Screen.height = int.Parse( t_words[2] );
					break;
				case "generation":
					iPhoneSettings.generation = Enum.Parse<iPhoneGeneration>( t_rest );
					break;
				case "orientation":
					iPhoneSettings.screenOrientation = Enum.Parse<iPhoneScreenOrientation>( t_rest );
					break;
				case "ads":
					//The ad network: "off" has no ad to give, "on" gives one
					AdMobAndroid.fill = t_rest == "on";
					if ( AdMobAndroid.fill )
					{
						AdMobAndroid.refreshAd();
					}
					break;
				case "show":
					Show( t_rest );
					break;
				// Blank lines, and lines whose first word is exactly "#", do nothing; "#note" is
				// an unknown command.
				case "":
				case "#":
					break;
				default:
					Console.WriteLine( "unknown command: " + a_line );
					break;
			}
		}
		
		//The physics' part: a named object's collider (the player's unless named) and a trigger
		static void Trigger( string[] a_words )
		{
			// The command word gives the message: "enter" becomes OnTriggerEnter, "exit"
			// OnTriggerExit.
			string t_message = "OnTrigger" + char.ToUpper( a_words[0][0] ) + a_words[0].Substring( 1 );
			GameObject t_trigger = GameObject.Find( a_words[1] );
			GameObject t_object = GameObject.Find( a_words.Length > 2 ? a_words[2] : "Player" );
			if ( !t_trigger || !t_object )
			{
				Console.WriteLine( "no such object in the scene" );
				return;
			}
			// Both objects get the message, each with the other's collider.
			t_trigger.SendMessage( t_message, t_object.GetComponent<Collider>() );
			t_object.SendMessage( t_message, t_trigger.GetComponent<Collider>() );
		}
		
		static void Show( string a_what )
		{
			if ( a_what == "gui" )
			{
				// Prints each control of the last frame in drawn order, through Control.ToString.
				GUI.drawn.ForEach( a_control => Console.WriteLine( a_control ) );
			}
			else if ( a_what == "level" )
			{
				Console.WriteLine( "level: " + Application.loadedLevelName );
			}
			else if ( a_what == "device" )
			{
				// Reads iPhoneGameSettings from the object tagged Scripts, which only the level
				// scenes build.
				Console.WriteLine( "generation " + iPhoneSettings.generation + ", min specs " + GameObject.FindWithTag( "Scripts" ).GetComponent<iPhoneGameSettings>().HasMinSpecs() + ", keyboard turns to portrait " + iPhoneKeyboard.autorotateToPortrait + ", upside down " + iPhoneKeyboard.autorotateToPortraitUpsideDown + ", landscape right " + iPhoneKeyboard.autorotateToLandscapeRight + ", landscape left " + iPhoneKeyboard.autorotateToLandscapeLeft );
			}
			else if ( a_what == "scene" )
			{
				// Scene() lists live objects only; destroyed ones are left out.
				Engine.Scene().ForEach( a_object => Console.WriteLine( a_object.name ) );
			}
			else
			{
				GameObject t_object = GameObject.Find( a_what );
				if ( !t_object )
				{
					Console.WriteLine( a_what + ": not in the scene" );
					return;
				}
				Rigidbody t_body = t_object.GetComponent<Rigidbody>();
				// Velocity is printed only when the object has a Rigidbody.
				Console.WriteLine( a_what + ": position " + t_object.transform.position + " rotation " + t_object.transform.rotation.eulerAngles + ( t_body ? " velocity " + t_body.velocity : string.Empty ) );
			}
		}
		
		static float Number( string a_text )
		{
			// Invariant culture, so "1.5" parses the same in every locale.
			return float.Parse( a_text, CultureInfo.InvariantCulture );
		}
	}
}
