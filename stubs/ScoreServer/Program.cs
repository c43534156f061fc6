// Stand-in for the game's scores server (a game's server these machines lack), not the server: it
// listens on 127.0.0.1 at the port given, keeps each time posted to /inserttime.php (its form's name,
// time and level), prints the row and answers OK.
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.IO;
using System.Net;
using System.Threading;
using System.Web;

namespace ScoreServer
{
	public static class Program
	{
		public static List<string> rows = new List<string>();
		
		public static void Main( string[] a_args )
		{
			Start( int.Parse( a_args[0] ) );
			Thread.Sleep( Timeout.Infinite );
		}
		
		public static HttpListener Start( int a_port )
		{
			HttpListener t_listener = new HttpListener();
			t_listener.Prefixes.Add( "http://127.0.0.1:" + a_port + "/" );
			t_listener.Start();
			Console.WriteLine( "scores server: listening on http://127.0.0.1:" + a_port + "/inserttime.php" );
			new Thread( () => Serve( t_listener ) ) { IsBackground = true }.Start();
			return t_listener;
		}
		
		static void Serve( HttpListener a_listener )
		{
			while ( a_listener.IsListening )
			{
				HttpListenerContext t_context;
				try
				{
					t_context = a_listener.GetContext();
				}
				catch ( Exception )
				{
					return;
				}
				string t_answer = "OK";
				if ( t_context.Request.HttpMethod == "POST" && t_context.Request.Url.AbsolutePath == "/inserttime.php" )
				{
					NameValueCollection t_form = HttpUtility.ParseQueryString( new StreamReader( t_context.Request.InputStream ).ReadToEnd() );
					string t_row = "name=" + t_form["name"] + " time=" + t_form["time"] + " level=" + t_form["level"];
					lock ( rows )
					{
						rows.Add( t_row );
					}
					Console.WriteLine( "scores server: row " + t_row );
				}
				else
				{
					t_context.Response.StatusCode = 404;
					t_answer = "not found";
				}
				using ( StreamWriter t_writer = new StreamWriter( t_context.Response.OutputStream ) )
				{
					t_writer.Write( t_answer );
				}
			}
		}
	}
}
