// Stand-in for the game engine (UnityEngine), not the engine: its plain components and physics.
// Rigidbodies move by their velocity (no gravity, no collisions); the host reports the triggers.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Rigidbody : Component
	{
		public Vector3 velocity;
		public float mass = 1;
		internal Vector3 m_force;
		
		//Kept until the frame's physics step, which changes the velocity by force / mass x fixed step
		public void AddForce( Vector3 a_force )
		{
			m_force = m_force + a_force;
		}
	}
	
	//A box of the given size about the object's position
	public class Collider : Component
	{
		public Vector3 size = new Vector3( 1, 1, 1 );
	}
	
	public class AudioSource : Component
	{
		public float length = 0.5f;
		private float m_stopTime;
		
		public bool isPlaying { get { return Time.time < m_stopTime; } }
		
		public void Play()
		{
			Debug.Log( "sound: " + gameObject.name );
			m_stopTime = Time.time + length;
		}
	}
	
	public class Animation : Component
	{
		public void Play()
		{
			Debug.Log( "animation: " + gameObject.name );
		}
	}
	
	//Emits its particles at start; they run out after maxEnergy seconds
	public class ParticleEmitter : Component
	{
		public int maxEmission = 10;
		public float maxEnergy = 0.5f;
		private float m_endTime;
		
		public int particleCount { get { return Time.time < m_endTime ? maxEmission : 0; } }
		
		void Start()
		{
			m_endTime = Time.time + maxEnergy;
		}
	}
	
	//Orthographic: orthographicSize is half the view's height in world units
	public class Camera : Component
	{
		public float orthographicSize = 5;
		
		public static Camera main
		{
			get
			{
				GameObject t_camera = GameObject.FindWithTag( "MainCamera" );
				return t_camera ? t_camera.GetComponent<Camera>() : null;
			}
		}
		
		//A screen point (origin bottom left) to a ray straight ahead along Z
		public Ray ScreenPointToRay( Vector3 a_point )
		{
			float t_unit = 2 * orthographicSize / Screen.height;
			Vector3 t_offset = new Vector3( ( a_point.x - Screen.width / 2f ) * t_unit, ( a_point.y - Screen.height / 2f ) * t_unit, 0 );
			return new Ray( transform.position + t_offset, Vector3.forward );
		}
	}
	
	public struct Ray
	{
		public Vector3 origin;
		public Vector3 direction;
		
		public Ray( Vector3 a_origin, Vector3 a_direction )
		{
			origin = a_origin;
			direction = a_direction;
		}
	}
	
	public struct RaycastHit
	{
		public Collider collider;
	}
	
	public static class Physics
	{
		public static Vector3 gravity = new Vector3( 0, -9.81f, 0 );
		
		//The colliders whose box the ray (straight ahead along Z) passes through
		public static RaycastHit[] RaycastAll( Ray a_ray )
		{
			List<RaycastHit> t_hits = new List<RaycastHit>();
			foreach ( GameObject t_object in Engine.m_scene.ToArray() )
			{
				Collider t_collider = t_object.GetComponent<Collider>();
				if ( t_collider && t_object )
				{
					Vector3 t_offset = t_object.transform.position - a_ray.origin;
					if ( Math.Abs( t_offset.x ) <= t_collider.size.x / 2 && Math.Abs( t_offset.y ) <= t_collider.size.y / 2 && t_offset.z + t_collider.size.z / 2 >= 0 )
					{
						RaycastHit t_hit = new RaycastHit();
						t_hit.collider = t_collider;
						t_hits.Add( t_hit );
					}
				}
			}
			return t_hits.ToArray();
		}
	}
}
