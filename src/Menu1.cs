using UnityEngine;

/// <summary>
/// Main menu drawn with immediate-mode GUI; every rectangle is laid out on a 1024x768 grid and
/// scaled per axis by the screen ratio.
/// </summary>
public class Menu1 : MonoBehaviour
{
	public GUISkin		m_GUISkin1024;
	public GUISkin		m_GUISkin1024Advert;
	public GUISkin		m_GUISkin1024Facebook;
	public GUISkin		m_GUISkin1024Twitter;
	public GUISkin		m_GUISkin1024Youtube;
	public GUISkin		m_GUISkin480;
	public GUISkin		m_GUISkin480Advert;
	public GUISkin		m_GUISkin480Facebook;
	public GUISkin		m_GUISkin480Twitter;
	public GUISkin		m_GUISkin480Youtube;
	public Texture2D	m_backgroundTexture;
	
	/// <summary>
	/// Design resolution that all hard-coded positions and sizes are expressed in.
	/// </summary>
	public Vector2		m_baseScreenResolution						= new Vector2( 1024, 768 );
	
	private float		m_bestTimeLevel1							= 0.0f;
	private float		m_bestTimeLevel2							= 0.0f;
	private float		m_bestTimeLevel3							= 0.0f;
	private float		m_bestTimeLevel4							= 0.0f;
	public GameObject	m_song;		
	public GameObject	m_effectButtonClick;
	/// <summary>
	/// Stays zero until Start runs, so any scaling before then collapses sizes to zero.
	/// </summary>
	private Vector2		m_screenRatio								= new Vector2( 0.0f, 0.0f );
	
	public Vector2 GetScreenRatio()
	{
		return m_screenRatio;
	}
	
	/// <summary>
	/// Scales each axis separately, so aspect is not preserved; at 2048x1536, (330, 50) becomes
	/// (660, 100).
	/// </summary>
	public Vector2 CorrectSizeBasedOnRatio( Vector2 a_vector )
	{
		a_vector.x *= m_screenRatio.x;
		a_vector.y *= m_screenRatio.y;
		return a_vector;
	}
	
	public float CorrectSizeBasedOnRatioX( float a_num )
	{
		a_num *= m_screenRatio.x;
		return a_num;
	}
	
	public float CorrectSizeBasedOnRatioY( float a_num )
	{
		a_num *= m_screenRatio.y;
		return a_num;
	}
	
	/// <summary>
	/// The incoming values are ignored and overwritten with the screen centre.
	/// </summary>
	public Vector2 GetScreenCenter( Vector2 a_vector )
	{
		a_vector.x = Screen.width * 0.5f;
		a_vector.y = Screen.height * 0.5f;
		return a_vector;
	}
	
	void Start()
	{
		// Requires an object tagged "Stats" with a Stats component; without it Start throws before
		// the ratio is set.
		GameObject t_stats = GameObject.FindWithTag( "Stats" );
		m_bestTimeLevel1 = t_stats.GetComponent<Stats>().GetBestScore( "Level1" );
		m_bestTimeLevel2 = t_stats.GetComponent<Stats>().GetBestScore( "Level2" );
		m_bestTimeLevel3 = t_stats.GetComponent<Stats>().GetBestScore( "Level3" );
		m_bestTimeLevel4 = t_stats.GetComponent<Stats>().GetBestScore( "Level4" );
		
		// Must run before the first OnGUI, or every scaled rectangle has zero size.
		m_screenRatio.x = Screen.width / m_baseScreenResolution.x;
		m_screenRatio.y = Screen.height / m_baseScreenResolution.y;
		
		AdBinding.fireHideShowEvents( true ); // if adding a banner view to the root view controller, you should call this to hide
									// UnityAds view if it's still around and prevent the user from clicking on
									// the UnityAds view instead of your banner.
		// start up music
		if ( m_song && !m_song.audio.isPlaying )
		{
			m_song.audio.Play();
		}		
	}
	void Update() 
	{ 
        if(Input.GetKey(KeyCode.Escape))
		{
			m_screenRatio.x = Screen.width / m_baseScreenResolution.x;
			m_screenRatio.y = Screen.height / m_baseScreenResolution.y;
			
			// Reloading the menu scene reruns Start, which reads the best times and the screen
			// ratio again.
			Application.LoadLevel( "Menu1" );
		}		
	} 
	
	void OnGUI()
	{
		// set the GUI skin to the correct size
		if ( Screen.width >= 960 )
		{
			if ( m_GUISkin1024 )
			{
				GUI.skin = m_GUISkin1024;
			}
		}
		else
		{
			if ( m_GUISkin480 )
			{
				GUI.skin = m_GUISkin480;
			}
		}
		
		// background
		if ( m_backgroundTexture )
		{
			// Stretched to cover the whole screen, since the base resolution scaled by the ratio
			// equals the screen size.
			Vector2 t_bgSize = m_baseScreenResolution;
			t_bgSize = CorrectSizeBasedOnRatio( t_bgSize );
			GUI.DrawTexture( new Rect( 0, 0, t_bgSize.x, t_bgSize.y ), m_backgroundTexture );
		}
		
		// level 1 button
		Vector2 t_buttonPos = new Vector2( 100, 75 );
		Vector2 t_buttonSize = new Vector2( 330, 50 );
		
		// level 1 text
		Vector2 t_textSize = new Vector2( 330, t_buttonSize.y );
		// The best-time text sits 30 design units to the right of the button column.
		Vector2 t_textPos = new Vector2( t_buttonPos.x + t_buttonSize.x + 30, t_buttonPos.y );
		
		// web url
		Vector2 t_buttonUrlPos = new Vector2( 490, 10 );
		Vector2 t_buttonUrlSize = new Vector2( 380, 50 );
		
		// correct based on ratio
		float t_textYOffset = CorrectSizeBasedOnRatioY( 0 );
		t_buttonPos = CorrectSizeBasedOnRatio( t_buttonPos );
		t_buttonSize = CorrectSizeBasedOnRatio( t_buttonSize );
		t_textSize = CorrectSizeBasedOnRatio( t_textSize );
		t_textPos = CorrectSizeBasedOnRatio( t_textPos );
		t_buttonUrlPos = CorrectSizeBasedOnRatio( t_buttonUrlPos );
		t_buttonUrlSize = CorrectSizeBasedOnRatio( t_buttonUrlSize );
		
		// web url button
		if ( GUI.Button( new Rect( t_buttonUrlPos.x, t_buttonUrlPos.y + t_buttonUrlSize.y / 2, t_buttonUrlSize.x, t_buttonUrlSize.y ), "www.runner-game.example" ) )
        {
			Application.OpenURL( "http://www.runner-game.example" );
		}
		
		// level 1
		if ( GUI.Button( new Rect( t_buttonPos.x, t_buttonPos.y + t_buttonSize.y, t_buttonSize.x, t_buttonSize.y ), "Level 1 - EASY" ) )
        {
			if ( m_effectButtonClick && !m_effectButtonClick.audio.isPlaying )
			{
				m_effectButtonClick.audio.Play();
			}			
			
			AdBinding.createAdBanner( false ); // when you're ready, you can call this API to create the banner view.
							// Setting the param to false will not auto-display the banner.

			// play
			Application.LoadLevel( "Level1" );
		}

		// level 2
		if ( GUI.Button( new Rect( t_buttonPos.x, ( t_buttonPos.y + t_buttonSize.y ) * 2, t_buttonSize.x, t_buttonSize.y ), "Level 2 - MEDIUM" ) )
        {
			if ( m_effectButtonClick && !m_effectButtonClick.audio.isPlaying )
			{
				m_effectButtonClick.audio.Play();
			}			
			
			AdBinding.createAdBanner( false ); // when you're ready, you can call this API to create the banner view.
							// Setting the param to false will not auto-display the banner.
			
			// play
			Application.LoadLevel( "Level2" );
		}
		
		// level 3
		if ( GUI.Button( new Rect( t_buttonPos.x, ( t_buttonPos.y + t_buttonSize.y ) * 3, t_buttonSize.x, t_buttonSize.y ), "Level 3 - HARD" ) )
        {
			if ( m_effectButtonClick && !m_effectButtonClick.audio.isPlaying )
			{
				m_effectButtonClick.audio.Play();
			}			
			
			AdBinding.createAdBanner( false ); // when you're ready, you can call this API to create the banner view.
							// Setting the param to false will not auto-display the banner.
			
			// play
			Application.LoadLevel( "Level3" );
		}
		
		// level 4
		if ( GUI.Button( new Rect( t_buttonPos.x, ( t_buttonPos.y + t_buttonSize.y ) * 4, t_buttonSize.x, t_buttonSize.y ), "Level 4 - EXTREME" ) )
        {
			if ( m_effectButtonClick && !m_effectButtonClick.audio.isPlaying )
			{
				m_effectButtonClick.audio.Play();
			}			
			
			AdBinding.createAdBanner( false ); // when you're ready, you can call this API to create the banner view.
							// Setting the param to false will not auto-display the banner.
			
			// play
			Application.LoadLevel( "Level4" );
		}
		
		// level 1
		string t_scoreText = "Best Time: " + string.Format( "{00:00.00}", m_bestTimeLevel1 );
		// Width grows by 2 design units per character so longer times are not clipped.
		float t_width = 275.0f + t_scoreText.Length * 2;
		t_width = CorrectSizeBasedOnRatioX( t_width );
		
		float t_height = CorrectSizeBasedOnRatioY( 50 );
		// A best time of zero means the level was never finished, so no label is drawn.
		if ( m_bestTimeLevel1 > 0 )
		{
			GUI.Label( new Rect( t_textPos.x, t_textPos.y + t_textSize.y - t_textYOffset, t_width, t_height ), t_scoreText );
		}
		
		// level 2
		t_scoreText = "Best Time: " + string.Format( "{00:00.00}", m_bestTimeLevel2 );
		t_width = 275.0f + t_scoreText.Length * 2;
		t_width = CorrectSizeBasedOnRatioX( t_width );
		if ( m_bestTimeLevel2 > 0 )
		{
			GUI.Label( new Rect( t_textPos.x, ( t_textPos.y + t_textSize.y ) * 2 - t_textYOffset, t_width, t_height ), t_scoreText );
		}
		
		// level 3
		t_scoreText = "Best Time: " + string.Format( "{00:00.00}", m_bestTimeLevel3 );
		t_width = 275.0f + t_scoreText.Length * 2;
		t_width = CorrectSizeBasedOnRatioX( t_width );
		if ( m_bestTimeLevel3 > 0 )
		{
			GUI.Label( new Rect( t_textPos.x, ( t_textPos.y + t_textSize.y ) * 3 - t_textYOffset, t_width, t_height ), t_scoreText );
		}
		
		// level 4
		t_scoreText = "Best Time: " + string.Format( "{00:00.00}", m_bestTimeLevel4 );
		t_width = 275.0f + t_scoreText.Length * 2;
		t_width = CorrectSizeBasedOnRatioX( t_width );
		if ( m_bestTimeLevel4 > 0 )
		{
			GUI.Label( new Rect( t_textPos.x, ( t_textPos.y + t_textSize.y ) * 4 - t_textYOffset, t_width, t_height ), t_scoreText );
		}
		
		// set the GUI skin to the correct size
		if ( Screen.width >= 960 )
		{
			if ( m_GUISkin1024Advert )
			{
				GUI.skin = m_GUISkin1024Advert;
			}
		}
		else
		{
			if ( m_GUISkin480Advert )
			{
				GUI.skin = m_GUISkin480Advert;
			}
		}
		
		// advert button
		Vector2 t_advertUrlPos = new Vector2( 82, 602 );
		Vector2 t_advertUrlSize = new Vector2( 874, 137 );
		t_advertUrlPos = CorrectSizeBasedOnRatio( t_advertUrlPos );
		t_advertUrlSize = CorrectSizeBasedOnRatio( t_advertUrlSize );
		// Empty text: the whole visible button is the advert image from the advert skin.
		if ( GUI.Button( new Rect( t_advertUrlPos.x, t_advertUrlPos.y, t_advertUrlSize.x, t_advertUrlSize.y ), string.Empty ) )
        {
			if ( m_effectButtonClick && !m_effectButtonClick.audio.isPlaying )
			{
				m_effectButtonClick.audio.Play();
			}	
			
			Application.OpenURL( "https://market.android.com/details?id=com.example.android.game" );
		}

		
		// set the GUI skin to the correct size
		if ( Screen.width >= 960 )
		{
			if ( m_GUISkin1024Facebook )
			{
				GUI.skin = m_GUISkin1024Facebook;
			}
		}
		else
		{
			if ( m_GUISkin480Facebook )
			{
				GUI.skin = m_GUISkin480Facebook;
			}
		}
		
		// facebook button
		float t_iconGap = 30;
		float t_xPos = 840;
		float t_yPos = 140;
		float t_iconWidth = 117;
		float t_iconHeight = 118;
		Vector2 t_styledBoxPos = new Vector2( t_xPos, t_yPos );
		Vector2 t_styledBoxSize = new Vector2( t_iconWidth, t_iconHeight );
		t_styledBoxPos = CorrectSizeBasedOnRatio( t_styledBoxPos );
		t_styledBoxSize = CorrectSizeBasedOnRatio( t_styledBoxSize );
		if ( GUI.Button( new Rect( t_styledBoxPos.x, t_styledBoxPos.y, t_styledBoxSize.x, t_styledBoxSize.y ), string.Empty ) )
        {
			if ( m_effectButtonClick && !m_effectButtonClick.audio.isPlaying )
			{
				m_effectButtonClick.audio.Play();
			}			
			
			Application.OpenURL( "http://www.facebook.com/ExampleGamePage" );   
		}

		// set the GUI skin to the correct size
		if ( Screen.width >= 960 )
		{
			if ( m_GUISkin1024Twitter )
			{
				GUI.skin = m_GUISkin1024Twitter;
			}
		}
		else
		{
			if ( m_GUISkin480Twitter )
			{
				GUI.skin = m_GUISkin480Twitter;
			}
		}
		
		// twitter button
		t_styledBoxPos = new Vector2( t_xPos, t_yPos + t_iconHeight + t_iconGap );
		t_styledBoxPos = CorrectSizeBasedOnRatio( t_styledBoxPos );
		if ( GUI.Button( new Rect( t_styledBoxPos.x, t_styledBoxPos.y, t_styledBoxSize.x, t_styledBoxSize.y ), string.Empty ) )
        {
			if ( m_effectButtonClick && !m_effectButtonClick.audio.isPlaying )
			{
				m_effectButtonClick.audio.Play();
			}			
			
			Application.OpenURL( "http://twitter.com/examplestudio" );   
		}

		// set the GUI skin to the correct size
		if ( Screen.width >= 960 )
		{
			if ( m_GUISkin1024Youtube )
			{
				GUI.skin = m_GUISkin1024Youtube;
			}
		}
		else
		{
			if ( m_GUISkin480Youtube )
			{
				GUI.skin = m_GUISkin480Youtube;
			}
		}
		
		// youtube button
		t_styledBoxPos = new Vector2( t_xPos, t_yPos + ( t_iconHeight + t_iconGap ) * 2 );
		t_styledBoxPos = CorrectSizeBasedOnRatio( t_styledBoxPos );
		if ( GUI.Button( new Rect( t_styledBoxPos.x, t_styledBoxPos.y, t_styledBoxSize.x, t_styledBoxSize.y ), string.Empty ) )
        {
			if ( m_effectButtonClick && !m_effectButtonClick.audio.isPlaying )
			{
				m_effectButtonClick.audio.Play();
			}			
			
			Application.OpenURL( "http://www.youtube.com/user/ExampleStudio" );   
		}
		
		// fullscreen toggle button
		if ( Application.platform == RuntimePlatform.OSXDashboardPlayer ||
	     Application.platform == RuntimePlatform.OSXEditor || 
	     Application.platform == RuntimePlatform.OSXPlayer ||
	     Application.platform == RuntimePlatform.OSXWebPlayer ||
	     Application.platform == RuntimePlatform.WindowsEditor ||
	     Application.platform == RuntimePlatform.WindowsPlayer ||
	     Application.platform == RuntimePlatform.WindowsWebPlayer )
		{
			// The button is drawn only in windowed mode, so it disappears once fullscreen is on.
			if ( !Screen.fullScreen )
			{
				// set the GUI skin to the correct size
				if ( Screen.width >= 960 )
				{
					if ( m_GUISkin1024 )
					{
						GUI.skin = m_GUISkin1024;
					}
				}
				else
				{
					if ( m_GUISkin480 )
					{
						GUI.skin = m_GUISkin480;
					}
				}
				
				float t_fullScreenWidth = 130;
				float t_fullScreenHeight = 50;
				// Reused here as the right and top margin, 6 design units each.
				t_iconWidth = 6;
				t_iconHeight = 6;
				Vector2 t_fullScreenSize = new Vector2( t_fullScreenWidth, t_fullScreenHeight );
				t_fullScreenSize = CorrectSizeBasedOnRatio( t_fullScreenSize );

				// Anchored to the right edge using the real screen width, then inset by the scaled
				// margin.
				if ( GUI.Button( new Rect( Screen.width - t_fullScreenSize.x - CorrectSizeBasedOnRatioX( t_iconWidth ), CorrectSizeBasedOnRatioY( t_iconHeight ), t_fullScreenSize.x, t_fullScreenSize.y ), "Fullscreen" ) )
				{
					if ( m_effectButtonClick && !m_effectButtonClick.audio.isPlaying )
					{
						m_effectButtonClick.audio.Play();
					}			
							
					Screen.fullScreen = true;
					// The menu is reloaded so Start recomputes the ratio for the new resolution.
					Application.LoadLevel( "Menu1" );
				}
			}
		}
	}
}
