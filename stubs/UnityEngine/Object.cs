// Stand-in for the game engine (UnityEngine), not the engine: its plain object model of objects,
// components and the scene, with only the members that the game's scripts and the example call.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		public string name = string.Empty;
		internal bool m_destroyed;
		
		//True only while the object is not destroyed
		public static implicit operator bool( Object a_object )
		{
			return (object)a_object != null && !a_object.m_destroyed;
		}
		
		//Takes effect at the end of the frame
		public static void Destroy( Object a_object )
		{
			if ( (object)a_object != null )
			{
				Engine.m_destroys.Add( a_object );
			}
		}
		
		//Copies a (prefab) object with its components into the scene
		public static Object Instantiate( Object a_original, Vector3 a_position, Quaternion a_rotation )
		{
			GameObject t_original = (GameObject)a_original;
			GameObject t_copy = new GameObject( t_original.name + "(Clone)" );
			t_copy.tag = t_original.tag;
			foreach ( Component t_component in t_original.m_components )
			{
				if ( !( t_component is Transform ) )
				{
					Component t_clone = (Component)t_component.MemberwiseClone();
					t_clone.gameObject = t_copy;
					t_copy.m_components.Add( t_clone );
				}
			}
			t_copy.transform.position = a_position;
			t_copy.transform.rotation = a_rotation;
			return t_copy;
		}
	}
	
	public class Component : Object
	{
		public GameObject gameObject;
		internal bool m_started;
		
		public Transform transform { get { return gameObject.transform; } }
		public Rigidbody rigidbody { get { return GetComponent<Rigidbody>(); } }
		public AudioSource audio { get { return GetComponent<AudioSource>(); } }
		public Animation animation { get { return GetComponent<Animation>(); } }
		public ParticleEmitter particleEmitter { get { return GetComponent<ParticleEmitter>(); } }
		
		public T GetComponent<T>() where T : Component
		{
			return gameObject.GetComponent<T>();
		}
	}
	
	public class MonoBehaviour : Component
	{
		public static void print( object a_message )
		{
			Debug.Log( a_message );
		}
		
		//Runs the routine to its first yield; the frames run the rest while this object lives
		public void StartCoroutine( IEnumerator a_routine )
		{
			if ( a_routine.MoveNext() )
			{
				Engine.m_routines.Add( new KeyValuePair<MonoBehaviour, IEnumerator>( this, a_routine ) );
			}
		}
	}
	
	public class GameObject : Object
	{
		public string tag = "Untagged";
		public Transform transform;
		internal List<Component> m_components = new List<Component>();
		
		//A new object is part of the scene
		public GameObject( string a_name )
		{
			name = a_name;
			transform = AddComponent<Transform>();
			Engine.m_scene.Add( this );
		}
		
		public AudioSource audio { get { return GetComponent<AudioSource>(); } }
		
		public T AddComponent<T>() where T : Component, new()
		{
			T t_component = new T();
			t_component.gameObject = this;
			//The public array fields start empty, as the engine's serializer leaves them
			foreach ( FieldInfo t_field in typeof( T ).GetFields() )
			{
				if ( t_field.FieldType.IsArray && t_field.GetValue( t_component ) == null )
				{
					t_field.SetValue( t_component, Array.CreateInstance( t_field.FieldType.GetElementType(), 0 ) );
				}
			}
			m_components.Add( t_component );
			return t_component;
		}
		
		public T GetComponent<T>() where T : Component
		{
			foreach ( Component t_component in m_components )
			{
				if ( t_component is T )
				{
					return (T)t_component;
				}
			}
			return null;
		}
		
		//Calls the named method, private ones too, on each component of the object
		public void SendMessage( string a_message, object a_value = null )
		{
			foreach ( Component t_component in m_components.ToArray() )
			{
				Engine.Send( t_component, a_message, a_value );
			}
		}
		
		public static GameObject Find( string a_name )
		{
			return Engine.m_scene.Find( t_object => t_object.name == a_name && t_object );
		}
		
		public static GameObject FindWithTag( string a_tag )
		{
			return Engine.m_scene.Find( t_object => t_object.tag == a_tag && t_object );
		}
		
		internal void Remove()
		{
			m_destroyed = true;
			foreach ( Component t_component in m_components )
			{
				Engine.Send( t_component, "OnDestroy", null );
				t_component.m_destroyed = true;
			}
		}
	}
	
	public class Transform : Component
	{
		//Relative to the parent when there is one
		private Vector3 m_position;
		public Transform parent;
		public Quaternion rotation;
		
		public Vector3 position
		{
			get { return parent ? parent.position + m_position : m_position; }
			set { m_position = parent ? value - parent.position : value; }
		}
		
		public void Rotate( Vector3 a_eulerAngles )
		{
			rotation.eulerAngles = rotation.eulerAngles + a_eulerAngles;
		}
	}
}
