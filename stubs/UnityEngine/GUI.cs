// Stand-in for the game engine (UnityEngine), not the engine: its immediate-mode GUI draws nothing;
// each control is recorded for the frame so that the host can tell what the screen shows.
using System.Collections.Generic;

namespace UnityEngine
{
	public class GUISkin : Object
	{
	}
	
	//A blank placeholder of the given size
	public class Texture2D : Object
	{
		public int width;
		public int height;
		
		public Texture2D( int a_width, int a_height )
		{
			width = a_width;
			height = a_height;
		}
	}
	
	public enum EventType { Layout, Repaint }
	
	//The event that OnGUI answers; each frame sends a layout, then a repaint
	public class Event
	{
		public static Event current = new Event();
		public EventType type;
	}
	
	public static class GUI
	{
		public class Control
		{
			public string kind;
			public Rect rect;
			public string text;
			public Texture2D image;
			public Color color;
			
			public override string ToString()
			{
				return kind + " " + ( image ? "[" + image.name + "]" : "\"" + text + "\"" ) + " " + rect + " " + color;
			}
		}
		
		//What this frame drew, in order
		public static List<Control> drawn = new List<Control>();
		public static GUISkin skin;
		public static Color color = Color.white;
		
		public static void Label( Rect a_rect, string a_text )
		{
			Draw( "Label", a_rect, a_text, null );
		}
		
		public static void Label( Rect a_rect, Texture2D a_image )
		{
			Draw( "Label", a_rect, null, a_image );
		}
		
		public static void DrawTexture( Rect a_rect, Texture2D a_image )
		{
			Draw( "DrawTexture", a_rect, null, a_image );
		}
		
		//True on the repaint when the host's click of this frame lies in the button
		public static bool Button( Rect a_rect, string a_text )
		{
			Draw( "Button", a_rect, a_text, null );
			return Event.current.type == EventType.Repaint && Engine.click.HasValue && a_rect.Contains( Engine.click.Value );
		}
		
		//On the repaint, the text with what the host typed this frame, cut to the maximum length
		public static string TextField( Rect a_rect, string a_text, int a_maxLength )
		{
			string t_text = Event.current.type == EventType.Repaint ? a_text + Engine.typed : a_text;
			if ( t_text.Length > a_maxLength )
			{
				t_text = t_text.Substring( 0, a_maxLength );
			}
			Draw( "TextField", a_rect, t_text, null );
			return t_text;
		}
		
		private static void Draw( string a_kind, Rect a_rect, string a_text, Texture2D a_image )
		{
			Control t_control = new Control();
			t_control.kind = a_kind;
			t_control.rect = a_rect;
			t_control.text = a_text;
			t_control.image = a_image;
			t_control.color = color;
			drawn.Add( t_control );
		}
	}
}
