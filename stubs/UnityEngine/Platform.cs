// Stand-in for the game engine (UnityEngine), not the engine: the screen, input, time, platform and
// device that the host sets, and the engine's plain services (prefs, web posts, log).
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Threading.Tasks;

namespace UnityEngine
{
	public static class Screen
	{
		public static int width = 1024;
		public static int height = 768;
		public static bool fullScreen;
	}
	
	public static class Input
	{
		public static HashSet<KeyCode> keys = new HashSet<KeyCode>();
		public static Dictionary<string, float> axes = new Dictionary<string, float>();
		public static Vector3 acceleration;
		//Origin at the bottom left of the screen
		public static Vector3 mousePosition;
		public static bool mouseButtonDown;
		public static Touch[] touches = new Touch[0];
		
		public static bool GetKey( KeyCode a_key )
		{
			return keys.Contains( a_key );
		}
		
		public static float GetAxis( string a_axis )
		{
			float t_value;
			axes.TryGetValue( a_axis, out t_value );
			return t_value;
		}
		
		public static bool GetMouseButtonDown( int a_button )
		{
			return a_button == 0 && mouseButtonDown;
		}
	}
	
	//One fixed step a frame, so deltaTime is the fixed step everywhere
	public static class Time
	{
		public static float fixedDeltaTime = 0.02f;
		public static float time;
		
		public static float deltaTime { get { return fixedDeltaTime; } }
	}
	
	public static class Application
	{
		public static RuntimePlatform platform = RuntimePlatform.WindowsPlayer;
		public static string loadedLevelName = string.Empty;
		internal static string m_levelToLoad;
		
		//The scene switches after the frame
		public static void LoadLevel( string a_name )
		{
			m_levelToLoad = a_name;
		}
		
		public static void OpenURL( string a_url )
		{
			Debug.Log( "open url: " + a_url );
		}
	}
	
	public static class PlayerPrefs
	{
		private static Dictionary<string, float> m_floats = new Dictionary<string, float>();
		
		public static float GetFloat( string a_key )
		{
			float t_value;
			m_floats.TryGetValue( a_key, out t_value );
			return t_value;
		}
		
		public static void SetFloat( string a_key, float a_value )
		{
			m_floats[a_key] = a_value;
		}
		
		public static void DeleteAll()
		{
			m_floats.Clear();
		}
	}
	
	public class WWWForm
	{
		internal List<KeyValuePair<string, string>> m_fields = new List<KeyValuePair<string, string>>();
		
		public void AddField( string a_name, string a_value )
		{
			m_fields.Add( new KeyValuePair<string, string>( a_name, a_value ) );
		}
	}
	
	//Posts the form in the background: isDone once the answer is in; error is null until then and
	//on success, else it tells the failure
	public class WWW
	{
		private Task<string> m_post;
		
		public WWW( string a_url, WWWForm a_form )
		{
			m_post = Task.Run( () => Post( a_url, a_form ) );
		}
		
		public bool isDone { get { return m_post.IsCompleted; } }
		public string error { get { return isDone ? m_post.Result : null; } }
		
		private static string Post( string a_url, WWWForm a_form )
		{
			try
			{
				using ( HttpClient t_client = new HttpClient() )
				{
					t_client.Timeout = TimeSpan.FromSeconds( 10 );
					HttpResponseMessage t_answer = t_client.PostAsync( a_url, new FormUrlEncodedContent( a_form.m_fields ) ).Result;
					if ( !t_answer.IsSuccessStatusCode )
					{
						return (int)t_answer.StatusCode + " " + t_answer.ReasonPhrase;
					}
				}
			}
			catch ( Exception t_error )
			{
				return t_error.GetBaseException().Message;
			}
			return null;
		}
	}
	
	public static class Debug
	{
		public static void Log( object a_message )
		{
			Console.WriteLine( a_message );
		}
	}
	
	public static class iPhoneSettings
	{
		public static iPhoneGeneration generation;
		public static iPhoneScreenOrientation screenOrientation;
	}
	
	public static class iPhoneKeyboard
	{
		public static bool autorotateToPortrait = true;
		public static bool autorotateToPortraitUpsideDown = true;
		public static bool autorotateToLandscapeRight = true;
		public static bool autorotateToLandscapeLeft = true;
	}
}
