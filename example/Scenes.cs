// The host's part of the engine: the game's scenes, built in code as the engine would load them.
using System;
using UnityEngine;

namespace Example
{
	public static class Scenes
	{
		//The plane that the player is held on
		const float c_planeZ = 36.0642f;
		
		public static void Register()
		{
			// The menu has its own builder; the four levels share one builder, told which level it
			// is.
			Engine.scenes["Menu1"] = Menu;
			foreach ( string t_level in new string[] { "Level1", "Level2", "Level3", "Level4" } )
			{
				// Each delegate keeps its own copy of the name, which Level stores in
				// Stats.m_level.
				string t_name = t_level;
				Engine.scenes[t_name] = delegate { Level( t_name ); };
			}
		}
		
		static void Menu()
		{
			new GameObject( "Stats" ) { tag = "Stats" }.AddComponent<Stats>();
			Menu1 t_menu = new GameObject( "Menu" ).AddComponent<Menu1>();
			// A sound is a scene object with an AudioSource; Play logs its name and counts as
			// playing for its length.
			t_menu.m_song = Sound( "MenuSong" );
			t_menu.m_effectButtonClick = Sound( "Click" );
			t_menu.m_backgroundTexture = Blank( "background", 1024, 768 );
		}
		
		static void Level( string a_name )
		{
			// All the level's script components share this one object tagged Scripts, which
			// Program.Show looks up for the device settings.
			GameObject t_scripts = new GameObject( "Scripts" ) { tag = "Scripts" };
			Stats t_stats = t_scripts.AddComponent<Stats>();
			t_stats.m_level = a_name;
			// Only a set, non-empty SCORES_URL replaces the address; otherwise m_scoresUrl stays
			// as Stats initialises it.
			string t_scoresUrl = Environment.GetEnvironmentVariable( "SCORES_URL" );
			if ( !string.IsNullOrEmpty( t_scoresUrl ) )
			{
				t_stats.m_scoresUrl = t_scoresUrl;
			}
			InGameGUI t_gui = t_scripts.AddComponent<InGameGUI>();
			t_gui.m_song = Sound( "LevelSong" );
			t_gui.m_effectButtonClick = Sound( "Click" );
			t_gui.m_effectFinished = Sound( "Finished" );
			t_gui.m_tutorial1 = Blank( "tutorial1", 256, 128 );
			t_gui.m_tutorial2 = Blank( "tutorial2", 256, 128 );
			t_gui.m_tutorial3 = Blank( "tutorial3", 256, 128 );
			t_gui.m_tutorial4 = Blank( "tutorial4", 256, 128 );
			t_gui.m_tutorial5 = Blank( "tutorial5", 256, 128 );
			t_scripts.AddComponent<AdMobAdverts>();
			t_scripts.AddComponent<iPhoneGameSettings>();
			t_scripts.AddComponent<TouchManager>();
			
			//Camera: 100 pixels a world unit on a 768 high screen
			GameObject t_camera = new GameObject( "Camera" ) { tag = "MainCamera" };
			// Half the view height in world units: 768 pixels at 100 per unit span 7.68 units, and
			// half of that is 3.84.
			t_camera.AddComponent<Camera>().orthographicSize = 3.84f;
			
			GameObject t_spawn1 = Box( "SpawnPoint1", "Untagged", 0, 0 );
			t_spawn1.AddComponent<SpawnPoint>();
			GameObject t_player = Box( "Player", "PlayerScript", 0, 0 );
			t_player.AddComponent<Rigidbody>();
			Player t_control = t_player.AddComponent<Player>();
			t_control.m_camera = t_camera;
			t_control.m_spawnPos = t_spawn1;
			t_control.m_audioBounce = Sound( "Bounce" );
			// A prefab is kept out of the scene; Instantiate copies its non-Transform components,
			// so the PFX and emitter added here come with every copy.
			t_control.m_PFXDust = Engine.Prefab( "Dust" );
			t_control.m_PFXDust.AddComponent<PFX>().m_oneShot = true;
			t_control.m_PFXDust.AddComponent<ParticleEmitter>();
			t_camera.AddComponent<MainCamera>().m_player = t_player;
			
			//Tagged "Player", as the creation and destruction triggers look for that tag
			JumpTrigger t_jumpTrigger = Box( "JumpTrigger", "Player", 0, -2 ).AddComponent<JumpTrigger>();
			t_jumpTrigger.m_player = t_player;
			t_jumpTrigger.m_effectWoodHit = Sound( "WoodHit" );
			//On the camera, at the screen point (862, 634)
			GameObject t_button = Box( "JumpButton", "Untagged", 0, 0 );
			// The parent must be set before the position, since the setter stores the offset from
			// the parent; the button then moves with the camera.
			t_button.transform.parent = t_camera.transform;
			// On a 1024 x 768 screen, x 3.5 is 350 pixels right of 512, giving 862, and y -2.5 is
			// 250 pixels below 384, giving 634 from the top.
			t_button.transform.position = new Vector3( 3.5f, -2.5f, 10 );
			t_button.AddComponent<JumpBtn>().m_player = t_player;
			
			Box( "Floor1", "Floor", 0, -3 ).AddComponent<ObjectDestructor>();
			// Floor2 also becomes the destruction trigger's direct link below.
			Box( "Floor2", "Floor", 40, -3 ).AddComponent<ObjectDestructor>();
			GameObject t_bouncer = Box( "Bouncer", "Bouncer", 20, -3 );
			t_bouncer.AddComponent<ObjectBouncer>().m_effectSuperBounce = Sound( "SuperBounce" );
			t_bouncer.AddComponent<Animation>();
			Box( "SpawnPoint2", "Untagged", 30, 0 ).AddComponent<SpawnPoint>();
			// Far below the floors, at y -20.
			Box( "RetryZone", "Untagged", 50, -20 ).AddComponent<RetryTrigger>();
			Box( "Finish", "Untagged", 100, 0 ).AddComponent<FinishTrigger>();
			
			//Appearing and going: a placeholder for a block, one registered as it is, and a spawner
			DestructionTrigger t_destruction = Box( "DestructionTrigger", "Untagged", 90, 0 ).AddComponent<DestructionTrigger>();
			// Find sees only objects already built, so Floor2 must be created before this line.
			t_destruction.m_directLinkDestructionObjects = new GameObject[] { GameObject.Find( "Floor2" ) };
			CreationTrigger t_creation = Box( "CreationTrigger", "Untagged", 60, 0 ).AddComponent<CreationTrigger>();
			t_creation.m_destructionTrigger = t_destruction.gameObject;
			// The block, like the ball, is a prefab outside the scene, which only its creator
			// brings in.
			GameObject t_block = Engine.Prefab( "Block" );
			t_block.AddComponent<ObjectDestructor>();
			GameObject t_placeholder = Box( "BlockPlaceholder", "Untagged", 70, 0 );
			t_placeholder.AddComponent<ObjectCreator>().m_objectToCreate = t_block;
			GameObject t_crate = Box( "Crate", "Untagged", 75, 0 );
			t_crate.AddComponent<ObjectCreator>();
			t_crate.AddComponent<ObjectDestructor>();
			t_creation.m_creationObjects = new GameObject[] { t_placeholder, t_crate };
			GameObject t_ball = Engine.Prefab( "Ball" );
			t_ball.AddComponent<Rigidbody>();
			t_ball.AddComponent<ObjectDestructor>();
			GameObject t_spawnerObject = Box( "Spawner", "Untagged", 80, 5 );
			t_spawnerObject.AddComponent<ObjectCreator>();
			t_spawnerObject.AddComponent<ObjectDestructor>();
			Spawner t_spawner = t_spawnerObject.AddComponent<Spawner>();
			t_spawner.m_objectToSpawn = t_ball;
			// The spawner is tied to the same destruction trigger and is itself switched on by the
			// creation trigger.
			t_spawner.m_destructionTrigger = t_destruction.gameObject;
			t_creation.m_activateObjects = new GameObject[] { t_spawnerObject };
			
			//Moving obstacles
			Box( "Jabber", "Untagged", 85, 0 ).AddComponent<ObjectJabber>();
			Box( "Rotator", "Untagged", 65, 0 ).AddComponent<ObjectRotator>();
			GameObject t_roller = Box( "Roller", "Untagged", 45, 0 );
			t_roller.AddComponent<ObjectRoller>();
			//Rolling, and drifting off its plane as collisions would push it
			t_roller.AddComponent<Rigidbody>().velocity = new Vector3( -5, 0, 2 );
		}
		
		//An object with a box collider on the player's plane
		static GameObject Box( string a_name, string a_tag, float a_x, float a_y )
		{
			GameObject t_object = new GameObject( a_name ) { tag = a_tag };
			t_object.transform.position = new Vector3( a_x, a_y, c_planeZ );
			// The collider keeps its default 1 x 1 x 1 size, so a camera ray hits the box only
			// within half a unit of its centre in X and Y.
			t_object.AddComponent<Collider>();
			return t_object;
		}
		
		static GameObject Sound( string a_name )
		{
			// The GameObject constructor adds the sound object to the scene.
			GameObject t_object = new GameObject( a_name );
			t_object.AddComponent<AudioSource>();
			return t_object;
		}
		
		//Missing art: a blank placeholder of its size
		static Texture2D Blank( string a_name, int a_width, int a_height )
		{
			// The name is what GUI.Control.ToString prints in brackets for an image.
			return new Texture2D( a_width, a_height ) { name = a_name };
		}
	}
}
