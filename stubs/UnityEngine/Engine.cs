// Stand-in for the game engine (UnityEngine), not the engine: the host's side of it, which the real
// engine keeps to itself. The host registers a builder for each scene name, loads the first scene,
// feeds the input and runs the frames; each frame sends the scripts their messages by name.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		internal static List<GameObject> m_scene = new List<GameObject>();
		internal static List<Object> m_destroys = new List<Object>();
		internal static List<KeyValuePair<MonoBehaviour, IEnumerator>> m_routines = new List<KeyValuePair<MonoBehaviour, IEnumerator>>();
		
		//One builder a scene name, for Application.LoadLevel
		public static Dictionary<string, Action> scenes = new Dictionary<string, Action>();
		
		//The host's click (screen point, origin top left) and typed text for the next frame
		public static Vector2? click;
		public static string typed = string.Empty;
		
		//The scene's live objects
		public static List<GameObject> Scene()
		{
			return m_scene.FindAll( t_object => t_object );
		}
		
		//An object that is not part of the scene, to be instantiated
		public static GameObject Prefab( string a_name )
		{
			GameObject t_prefab = new GameObject( a_name );
			m_scene.Remove( t_prefab );
			return t_prefab;
		}
		
		//A mouse click at a screen point (origin top left) for the next frame
		public static void Click( float a_x, float a_y )
		{
			click = new Vector2( a_x, a_y );
			Input.mousePosition = new Vector3( a_x, Screen.height - a_y, 0 );
			Input.mouseButtonDown = true;
		}
		
		//A touch beginning at a screen point (origin top left) for the next frame
		public static void Touch( float a_x, float a_y )
		{
			Touch t_touch = new Touch();
			t_touch.position = new Vector2( a_x, Screen.height - a_y );
			Input.touches = new Touch[] { t_touch };
		}
		
		//Clears the scene and builds the named one
		public static void LoadLevel( string a_name )
		{
			foreach ( GameObject t_object in m_scene )
			{
				t_object.Remove();
			}
			m_scene.Clear();
			Application.m_levelToLoad = null;
			Application.loadedLevelName = a_name;
			Debug.Log( "level: " + a_name );
			scenes[a_name]();
		}
		
		//One frame: Start on new components, FixedUpdate, the physics step (forces, then the move),
		//Update, the coroutines, OnGUI for a layout and a repaint, then the destroys and a pending
		//scene switch
		public static void Step()
		{
			foreach ( Component t_component in Live() )
			{
				if ( !t_component.m_started )
				{
					t_component.m_started = true;
					Send( t_component, "Start", null );
				}
			}
			Broadcast( "FixedUpdate" );
			foreach ( Component t_component in Live() )
			{
				Rigidbody t_body = t_component as Rigidbody;
				if ( t_body != null )
				{
					t_body.velocity = t_body.velocity + t_body.m_force * ( Time.fixedDeltaTime / t_body.mass );
					t_body.m_force = new Vector3();
					t_body.transform.position = t_body.transform.position + t_body.velocity * Time.fixedDeltaTime;
				}
			}
			Broadcast( "Update" );
			//A routine waits while its WWW is not done, and ends with its object
			foreach ( KeyValuePair<MonoBehaviour, IEnumerator> t_routine in m_routines.ToArray() )
			{
				WWW t_www = t_routine.Value.Current as WWW;
				if ( t_routine.Key && t_www != null && !t_www.isDone )
				{
					continue;
				}
				if ( !t_routine.Key || !t_routine.Value.MoveNext() )
				{
					m_routines.Remove( t_routine );
				}
			}
			foreach ( EventType t_type in new EventType[] { EventType.Layout, EventType.Repaint } )
			{
				Event.current.type = t_type;
				GUI.drawn.Clear();
				GUI.skin = null;
				GUI.color = Color.white;
				Broadcast( "OnGUI" );
			}
			
			Time.time += Time.fixedDeltaTime;
			click = null;
			typed = string.Empty;
			Input.mouseButtonDown = false;
			Input.touches = new Touch[0];
			foreach ( Object t_object in m_destroys.ToArray() )
			{
				GameObject t_gameObject = t_object as GameObject;
				Component t_component = t_object as Component;
				if ( t_gameObject != null )
				{
					t_gameObject.Remove();
					m_scene.Remove( t_gameObject );
				}
				else if ( t_component != null )
				{
					t_component.m_destroyed = true;
					t_component.gameObject.m_components.Remove( t_component );
				}
			}
			m_destroys.Clear();
			if ( Application.m_levelToLoad != null )
			{
				LoadLevel( Application.m_levelToLoad );
			}
		}
		
		//Calls the named method, private ones too; an exception is logged and the frame goes on
		internal static void Send( Component a_component, string a_message, object a_value )
		{
			MethodInfo t_method = a_component.GetType().GetMethod( a_message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic );
			if ( t_method == null )
			{
				return;
			}
			try
			{
				t_method.Invoke( a_component, t_method.GetParameters().Length == 0 ? null : new object[] { a_value } );
			}
			catch ( TargetInvocationException t_error )
			{
				Debug.Log( "exception in " + a_component.GetType().Name + "." + a_message + ": " + t_error.InnerException );
			}
		}
		
		private static void Broadcast( string a_message )
		{
			foreach ( Component t_component in Live() )
			{
				Send( t_component, a_message, null );
			}
		}
		
		//The components of the scene's live objects, as they stand
		private static List<Component> Live()
		{
			List<Component> t_live = new List<Component>();
			foreach ( GameObject t_object in m_scene )
			{
				if ( t_object )
				{
					t_live.AddRange( t_object.m_components );
				}
			}
			return t_live;
		}
	}
}
