using UnityEngine;

/// <summary>
/// Runs the level timer and best time. All layout is scaled from a 1024x768 base through
/// m_screenRatio.
/// </summary>
public class InGameGUI : MonoBehaviour {
	
	//Stores time elapsed when finished
	private float m_timer;
	
	//Skin to be used on GUI for large resolution
	public GUISkin m_GUISkin1024;
	
	//Skin to be used on GUI for small resolution
	public GUISkin m_GUISkin480;
	
	//Skin to be used on GUI for enter leaderboard screen small resolution
	public GUISkin m_GUISkin480EnterName;
	
	//Skin to be used on GUI for enter leaderboard screen
	public GUISkin m_GUISkin1024EnterName;
	
	//Retry button for level enabled/disabled
	private bool m_showRetryBtn;
	
	//Level has been finished
	private bool m_levelFinished;
	
	//GUI stops timing elapsed
	private bool m_stopTime;
	
	//Best time obtained for level
	private float m_bestTime;
	
	//The best time was beaten
	private bool m_bestTimeBeaten;
	
	//For telling GUI we want to show the submit time
	private bool m_showSubmitTime;
	
	//Stores the tutorial image
	public Texture2D m_tutorial1;
	/// <summary>
	/// m_tutorial1 and m_tutorial2 alternate for touch devices (status 2).
	/// </summary>
	public Texture2D m_tutorial2;
	
	//Stores the tutorial image
	public Texture2D m_tutorial3;
	/// <summary>
	/// m_tutorial3 and m_tutorial4 alternate for status 1 when switching is on. m_tutorial5 is the
	/// static mouse image.
	/// </summary>
	public Texture2D m_tutorial4;
	
	//Stores the tutorial image
	public Texture2D m_tutorial5;
	
	//Store the current texture
	private Texture2D m_currentTexture;
	/// <summary>
	/// Only ever 1 or 2; picks which image of the current pair is shown.
	/// </summary>
	private int m_tutorialCurrentTextureIndex = 1;
	
	//Indicates which tutorial image to show
	//[0] = No tutorial
	//[1] = Mouse tutorial
	//[2] = Touch devices tutorial - iOS smrtphones
	public int m_tutorialStatus;
	
	//We record wether we should record best time
	private bool m_recordTime = true;
	
	//Scren ratio values
	private Vector2 m_screenRatio;
	
	//Objects to play sounds
	public GameObject m_song;
	public GameObject m_effectButtonClick;
	public GameObject m_effectFinished;
	
	//Screen resolution - The ratio we are basing out 2D scaling around and all images/vectors need to be basoed around this resolution
	public Vector2 m_baseScreenResolution = new Vector2(1024f,768f);
	
	//Player name to be send to the highscores server
	private string m_playerName = string.Empty;
	
	//Toggle tutorial images - only used for devices
	private bool m_tutorialUsesDevice = true;
	
	//How long before changing the image
	private float m_tutorialSwitchImageMax = 1f;
	
	//Value that keeps track til we can change image
	private float m_tutorialSwitchImageVal = 1f;
	
	/// <summary>
	/// The submit prompt opens only on a false-to-true change, so a repeated true after submitting
	/// does not reopen it.
	/// </summary>
	public void SetLevelFinished(bool a_value){
		//Update the 'submit best time' logo
		if(!m_levelFinished){
			if(a_value == true)
				m_showSubmitTime = true;
		}
		
		// Passing false clears the finished state, so a later true shows the prompt again.
		m_levelFinished = a_value;
		
		//Start the sound at the end of the level
		if(m_levelFinished == true){
			// Every call with true replays the finish sound unless it is already playing.
			if(m_effectFinished){
				//Check if objects are not playing incase we are here and sounds are erroneously playing
				if(m_effectFinished.audio.isPlaying == false){
					//Play the sound
					m_effectFinished.audio.Play();
				}
			}
		}
	}
	
	//Stop the timer from updating
	public void StopTime(){
		// Also turns off recording, so a stopped run never saves a best time and its row is never
		// drawn green.
		m_stopTime = true;
		m_recordTime = false;
	}
	
	//Obtain the screen ratio
	public Vector2 GetScreenRatio(){
		return m_screenRatio;
	}
	
	//Correct size
	public Vector2 CorrectSizeBasedOnRatio(Vector2 a_vector){
		// Scales by width/1024 and height/768. At 2048x1536, 200x60 becomes 400x120.
		a_vector.x *= m_screenRatio.x;
		a_vector.y *= m_screenRatio.y;
		
		//Return the corrected vector
		return a_vector;
	}
	
	//Correct a float value
	public float CorrectSizeBasedOnRatioX(float a_num){
		a_num *= m_screenRatio.x;
		
		//Return the corrected vector
		return a_num;
	}
	
	//Correct a float value
	public float CorrectSizeBasedOnRatioY(float a_num){
		a_num *= m_screenRatio.y;
		
		//Return the corrected vector
		return a_num;
	}
	
	//Obtain the center of the screen
	public Vector2 GetScreenCenter(Vector2 a_vector){
		// The incoming values are ignored; the result is always the screen centre.
		a_vector.x = (Screen.width/2f);
		a_vector.y = (Screen.height/2f);
		
		//Return the corrected vector
		return a_vector;
	}
	
	//Enable/Disable the retry button
	public void ShowRetryBtn( bool a_value ){
		m_showRetryBtn = a_value;
	}
	
	// Use this for initialization
	void Start () {
		//Set to empty string
		m_playerName = string.Empty;
	
		//Obtain the stats for our current level
		GameObject l_scripts = GameObject.FindWithTag("Scripts");		
		// Needs an object tagged "Scripts" with Stats. A best time of 0 or less means none is
		// stored yet.
		m_bestTime = l_scripts.GetComponent<Stats>().GetBestScore(l_scripts.GetComponent<Stats>().GetLevel());
		
		//Base ratio for all GUI placement based off 1024 x 768 resolution
		m_screenRatio.x = Screen.width / m_baseScreenResolution.x;
		// The base is float, so this is float division. At 480x320 the ratio is about 0.469 x
		// 0.417.
		m_screenRatio.y = Screen.height / m_baseScreenResolution.y;
		
		//Check on which device we are running
		if(iPhoneSettings.generation == iPhoneGeneration.iPhone || 			//We are running on an iPhone gen
				iPhoneSettings.generation == iPhoneGeneration.iPhone3G ||	//We are running on an iPhone gen
				iPhoneSettings.generation == iPhoneGeneration.iPhone3GS ||	//We are running on an iPhone gen
				iPhoneSettings.generation == iPhoneGeneration.iPodTouch1Gen || //We are running on an iPod gen
				iPhoneSettings.generation == iPhoneGeneration.iPodTouch2Gen || //We are running on an iPod gen
				iPhoneSettings.generation == iPhoneGeneration.iPodTouch3Gen){  //We are running on an iPod gen
			
			//Do nothing - we dont play the song on these devices
			
		}else{
			//Start the song
			if(m_song){
				//Check if objects are not playing incase we are here and sounds are erroneously playing
				if(m_song.audio.isPlaying == false ){
					//Play the sound
					m_song.audio.Play();
				}
			}
		}
		
		//Check which platform we are running on
		//Check if we are running on a desktop, editor or web instance - this means we are using a mouse
		if(Application.platform == RuntimePlatform.WindowsPlayer ||
			Application.platform == RuntimePlatform.WindowsWebPlayer ||
			Application.platform == RuntimePlatform.OSXEditor ||
			Application.platform == RuntimePlatform.OSXPlayer ||
			Application.platform == RuntimePlatform.OSXWebPlayer ||
			Application.platform == RuntimePlatform.OSXDashboardPlayer||
			Application.platform == RuntimePlatform.WindowsEditor){
			
			//Load the mouse tutorial instead
			m_tutorialStatus = 1;
			// Desktop and editor show the static mouse image with no switching.
			m_tutorialUsesDevice = false;
			m_currentTexture = m_tutorial5;
		
		}else{
			//Load the iOS device tutorial
			m_tutorialStatus = 2;
			// Touch devices alternate m_tutorial1 and m_tutorial2.
			m_tutorialUsesDevice = true;
			m_currentTexture = m_tutorial1;
		}
	}
	
	// Update is called once per frame
	void Update () {
		//Check if we pressed the ESC to obtain new screen resolution
		if(Input.GetKey(KeyCode.Escape)){
			//Set the screen ratio to the new resoluation
			m_screenRatio.x = Screen.width / m_baseScreenResolution.x;
			// The ratio is only recomputed while Escape is held, so other resolution changes keep
			// the old scaling.
			m_screenRatio.y = Screen.height / m_baseScreenResolution.y;
		}
		
		//If level is not finished or game stops time then update timer
		if(m_levelFinished == false && m_stopTime == false){
			//Time elapsed
			m_timer += 1f * Time.deltaTime;
		}else if(m_recordTime == true){
			//Check if we beat the best time
			if(m_timer < m_bestTime || m_bestTime <= 0){
				//Save the time
				GameObject l_scripts = GameObject.FindWithTag("Scripts");
				// Runs once after finish. It saves when the run is faster or when no earlier best
				// exists (0 or less).
				l_scripts.GetComponent<Stats>().SetBestScore(l_scripts.GetComponent<Stats>().GetLevel(),m_timer);
				
				//Save the time
				m_bestTime = m_timer;
				// Drives the green timer colour in OnGUI.
				m_bestTimeBeaten = true;
			}
			
			//We have recorded the best time
			m_recordTime = false;
		}
	}
	
	/// <summary>
	/// Unity calls OnGUI for several events per frame, so everything here runs more than once per
	/// frame.
	/// </summary>
	void OnGUI(){
		//Cache our scripts
		GameObject l_scripts = GameObject.FindWithTag("Scripts");
		
		//Sizes our vectors if no banner is shown
		Vector2 l_labelSize = new Vector2(200,60);
		// With a banner, the buttons sit at y = 90 and the labels at 90 + 45 = 135.
		float l_buttonPosY = l_labelSize.y+30;
		float l_pixelOffsetY = 45;
		
		//Remove corrections for banner if not showing
		if(AdManager.adViewIsShowing == false && l_scripts.GetComponent<AdMobAdverts>().GetBannerActive() == false){
			// Without any banner, the buttons move up to y = 30 and the labels to 75.
			l_labelSize = new Vector2(200,30);
			l_buttonPosY = 30;
		}
		
		//Customize and display GUI
		if(Screen.width >= 960){
			// A skin is applied only when assigned; otherwise the previous GUI.skin stays.
			if(m_GUISkin1024){
				GUI.skin = m_GUISkin1024;
			}
		}else{
			if(m_GUISkin480){
				GUI.skin = m_GUISkin480;
			}
		}
		
		//Output the time
		string l_timerString = "Time: " + string.Format("{00:00.00}",m_timer);
		// "{00:00.00}" means argument 0 shown with two integer digits and two decimals: 5.3 gives
		// "05.30", 125.456 gives "125.46".
		string l_lowestTime = "Best Time: " + string.Format("{00:00.00}",m_bestTime);
		
		//General GUI corrections
		l_labelSize = CorrectSizeBasedOnRatio(l_labelSize);
		// Width scales with the screen. The label is right-aligned 35 pixels from the edge.
		float l_lowestTimeLabelCorrectedWidth = CorrectSizeBasedOnRatioX(240f);
		
		//Specsic button
		int l_btnWidth = 120;
		// Button sizes are not scaled by m_screenRatio.
		int l_btnHeight = 30;
		
		
		
		//If we beat the time our timer turn green
		if(m_bestTimeBeaten == true && m_levelFinished == true){
			// Colours the best-time label green after a beaten finish.
			GUI.color = Color.green;
		}
		
		//Update the info text values - only if there is a best time to tell
		if(m_bestTime > 0){
			//Update the label to tell what the best time is
			if(m_levelFinished == false){
				// Yellow while running; this overrides the green set above.
				GUI.color = Color.yellow;			
			}
			
			// Drawn only when a best time exists.
			GUI.Label(new Rect(Screen.width-35-l_lowestTimeLabelCorrectedWidth,l_buttonPosY+l_pixelOffsetY,l_lowestTimeLabelCorrectedWidth,l_labelSize.y),l_lowestTime);
		}
		
		
		//Specisfy the color if we stopped timing or finished level
		if(m_stopTime){
			// A stopped timer shows red even if the level is also finished.
			GUI.color = Color.red;
		}else if(m_levelFinished){
			if(m_bestTimeBeaten){
				GUI.color = Color.green;
			}else{
				GUI.color = Color.red;
			}
		}else{
			GUI.color = Color.white;
		}
		
		//Display the timer
		GUI.Label(new Rect(35,l_buttonPosY+l_pixelOffsetY,l_labelSize.x,l_labelSize.y),l_timerString);
		// Reset so the buttons draw in white.
		GUI.color = Color.white;
		
		//Retry button
		if(GUI.Button(new Rect(35,l_buttonPosY,l_btnWidth,l_btnHeight),"Restart")){
			//Play the click sound if it is not already playing
			if(m_effectButtonClick && m_effectButtonClick.audio.isPlaying == false){
				//Play the effect
				m_effectButtonClick.audio.Play();
			}
			
			//Retry level
			Application.LoadLevel(l_scripts.GetComponent<Stats>().GetLevel());
		}
		
		//Main menu button
		GUI.color = Color.white;
		// Mirrors Restart at the right edge. The banner is destroyed before the menu loads.
		if(GUI.Button(new Rect(Screen.width-35-l_btnWidth,l_buttonPosY,l_btnWidth,l_btnHeight),"Menu")){
			//Play the click sound if it is not already playing
			if(m_effectButtonClick && m_effectButtonClick.audio.isPlaying == false){
				//Play the effect
				m_effectButtonClick.audio.Play();
			}
			
			//Destroy the current banner to load the correct banner in the next GUI
			AdBinding.destroyAdBanner();
			
			//Load the level
			Application.LoadLevel("Menu1");
		}
		//Check if we show the submit time
		if(m_levelFinished == true && m_showSubmitTime == true){
			//Customize and display GUI
			if(Screen.width >= 960){
				// Entry-screen skins follow the same 960-pixel width split as the main skins.
				if(m_GUISkin1024EnterName){
					GUI.skin = m_GUISkin1024EnterName;
				}
			}else{
				if(m_GUISkin480EnterName){
					GUI.skin = m_GUISkin480EnterName;
				}
			}
			
			//Vector holding new label dimensions
			Vector2 l_promptSize = new Vector2(650,100);
			// 650x100 is scaled. The label's vertical centre is height/2/1.2, e.g. 768 gives 320.
			l_promptSize = CorrectSizeBasedOnRatio(l_promptSize);
			
			//Write label to tell players to submit the score
			GUI.Label(new Rect(Screen.width/2-l_promptSize.x/2,((Screen.height/2f)/1.2f)-(l_promptSize.y/2f),l_promptSize.x,l_promptSize.y),"You can submit your time online to see if you make it into the top 10 around the world? Just enter your name below and hit SUBMIT.");
			
			//Dimensions of skinned GUI
			Vector2 l_nameFieldSize = new Vector2(300,40);
			// The field and button are placed side by side, centred together about the screen
			// middle.
			l_nameFieldSize = CorrectSizeBasedOnRatio(l_nameFieldSize);
			Vector2 l_btnDimensions = new Vector2(150,40);
			l_btnDimensions = CorrectSizeBasedOnRatio(l_btnDimensions);
			
			//The text field for the name
			m_playerName = GUI.TextField(new Rect(Screen.width/2-l_nameFieldSize.x/2-(l_btnDimensions.x/2f),((Screen.height/2f)/1.2f)+(l_promptSize.y/2f)+CorrectSizeBasedOnRatioX(20f),l_nameFieldSize.x,l_nameFieldSize.y),m_playerName,154);
			
			//Check for click to submit time button
			if(GUI.Button(new Rect(Screen.width/2+(l_btnDimensions.x/2f)+CorrectSizeBasedOnRatioX(5f),((Screen.height/2f)/1.2f)+(l_promptSize.y/2f)+CorrectSizeBasedOnRatioX(20f),l_btnDimensions.x,l_btnDimensions.y),"Submit")){
				//Play the click sound if it is not already playing
				if(m_effectButtonClick && m_effectButtonClick.audio.isPlaying == false){
					//Play the effect
					m_effectButtonClick.audio.Play();
				}
				
				//Close the enter name window
				m_showSubmitTime = false;
				
				//Write to database
				int l_levelNum = l_scripts.GetComponent<Stats>().GetLevelNum();
				// The prompt closes first, so the write happens once per finish. The name is sent
				// as typed, even empty.
				StartCoroutine(l_scripts.GetComponent<Stats>().WriteToDB(m_playerName, m_timer, l_levelNum));
			}
		}
		
		//Remove GUISkin
		GUI.skin = null;
		
		//Check if we want to show the tutorial image
		if(m_tutorialStatus != 0){
			//Check if we are doing tutorial images which switch
			if(m_tutorialUsesDevice == true){
				//decrease timer, once a frame on its repaint event
				if(Event.current.type == EventType.Repaint)
					m_tutorialSwitchImageVal -= 1f*Time.deltaTime;
				
				//Check on which devices we are running
				if(m_tutorialStatus == 2){
					//Check if we can switch images
					if(m_tutorialSwitchImageVal < 0){
						//Update timer
						m_tutorialSwitchImageVal = m_tutorialSwitchImageMax;
						
						//Needs updating
						if(m_tutorialCurrentTextureIndex == 1){
							// Switches when the countdown drops below zero, then restarts it at
							// m_tutorialSwitchImageMax.
							m_currentTexture = m_tutorial2;
							m_tutorialCurrentTextureIndex = 2;
						}else if(m_tutorialCurrentTextureIndex == 2){
							m_currentTexture = m_tutorial1;
							m_tutorialCurrentTextureIndex = 1;
						}
					}
				}else if(m_tutorialStatus == 1){
					//Check if we can switch images
					if(m_tutorialSwitchImageVal < 0){
						//Update timer
						m_tutorialSwitchImageVal = m_tutorialSwitchImageMax;
						
						//Needs updating
						if(m_tutorialCurrentTextureIndex == 1){
							// Status 1 with switching alternates m_tutorial4 and m_tutorial3.
							m_currentTexture = m_tutorial4;
							m_tutorialCurrentTextureIndex = 2;
						}else if(m_tutorialCurrentTextureIndex == 2){
							m_currentTexture = m_tutorial3;
							m_tutorialCurrentTextureIndex = 1;
						}
					}
				}
				

			}
			
			//Get image and dimensions
			Vector2 l_vector = new Vector2(m_currentTexture.width, m_currentTexture.height);
			
			//Correct vector
			l_vector = CorrectSizeBasedOnRatio(l_vector);
			
			// Drawn centred at its scaled size. m_currentTexture must be assigned, or reading its
			// width throws.
			GUI.Label(new Rect((Screen.width/2)-(l_vector.x/2f),(Screen.height/2)-(l_vector.y/2f),l_vector.x,l_vector.y),m_currentTexture);
		}
	}
}
