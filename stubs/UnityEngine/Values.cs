// Stand-in for the game engine (UnityEngine), not the engine: its plain value types.
using System.Globalization;

namespace UnityEngine
{
	public struct Vector2
	{
		public float x;
		public float y;
		
		public Vector2( float a_x, float a_y )
		{
			x = a_x;
			y = a_y;
		}
		
		public static implicit operator Vector3( Vector2 a_vector )
		{
			return new Vector3( a_vector.x, a_vector.y, 0 );
		}
	}
	
	public struct Vector3
	{
		public float x;
		public float y;
		public float z;
		
		public static readonly Vector3 forward = new Vector3( 0, 0, 1 );
		
		public Vector3( float a_x, float a_y, float a_z )
		{
			x = a_x;
			y = a_y;
			z = a_z;
		}
		
		public static Vector3 operator +( Vector3 a_left, Vector3 a_right )
		{
			return new Vector3( a_left.x + a_right.x, a_left.y + a_right.y, a_left.z + a_right.z );
		}
		
		public static Vector3 operator -( Vector3 a_left, Vector3 a_right )
		{
			return new Vector3( a_left.x - a_right.x, a_left.y - a_right.y, a_left.z - a_right.z );
		}
		
		public static Vector3 operator *( Vector3 a_vector, float a_scale )
		{
			return new Vector3( a_vector.x * a_scale, a_vector.y * a_scale, a_vector.z * a_scale );
		}
		
		public override string ToString()
		{
			return string.Format( CultureInfo.InvariantCulture, "({0:0.00}, {1:0.00}, {2:0.00})", x, y, z );
		}
	}
	
	//A rotation kept as its angles in degrees
	public struct Quaternion
	{
		/// <summary>
		/// The rotation is held only as this field of Euler angles in degrees, unlike Unity, where
		/// Quaternion stores x, y, z and w and eulerAngles is a property converted from them.
		/// </summary>
		public Vector3 eulerAngles;
	}
	
	public struct Color
	{
		public float r;
		public float g;
		public float b;
		public float a;
		
		public static readonly Color green = new Color( 0, 1, 0, 1 );
		public static readonly Color yellow = new Color( 1, 0.92f, 0.016f, 1 );
		public static readonly Color red = new Color( 1, 0, 0, 1 );
		public static readonly Color white = new Color( 1, 1, 1, 1 );
		
		public Color( float a_r, float a_g, float a_b, float a_a )
		{
			r = a_r;
			g = a_g;
			b = a_b;
			a = a_a;
		}
		
		public override string ToString()
		{
			return string.Format( CultureInfo.InvariantCulture, "RGBA({0:0.000}, {1:0.000}, {2:0.000}, {3:0.000})", r, g, b, a );
		}
	}
	
	public struct Rect
	{
		public float x;
		public float y;
		public float width;
		public float height;
		
		public Rect( float a_x, float a_y, float a_width, float a_height )
		{
			x = a_x;
			y = a_y;
			width = a_width;
			height = a_height;
		}
		
		public bool Contains( Vector2 a_point )
		{
			return a_point.x >= x && a_point.x < x + width && a_point.y >= y && a_point.y < y + height;
		}
		
		public override string ToString()
		{
			return string.Format( CultureInfo.InvariantCulture, "(x:{0:0.##}, y:{1:0.##}, width:{2:0.##}, height:{3:0.##})", x, y, width, height );
		}
	}
	
	/// <summary>
	/// Only Began is defined here, unlike Unity's TouchPhase, which also has Moved, Stationary,
	/// Ended and Canceled.
	/// </summary>
	public enum TouchPhase { Began }
	
	//Its position has the origin at the bottom left of the screen
	public struct Touch
	{
		public int fingerId;
		public Vector2 position;
		public TouchPhase phase;
	}
	
	public enum KeyCode { Escape }
	
	public enum RuntimePlatform { OSXEditor, OSXPlayer, WindowsPlayer, OSXWebPlayer, OSXDashboardPlayer, WindowsWebPlayer, WindowsEditor, IPhonePlayer, Android }
	
	public enum iPhoneGeneration { Unknown, iPhone, iPhone3G, iPhone3GS, iPodTouch1Gen, iPodTouch2Gen, iPodTouch3Gen }
	
	public enum iPhoneScreenOrientation { Portrait, Landscape }
}
