using UnityEngine;

/// <summary>
/// Keeps a banner centred at the top of the screen. Timed refreshes only run once an ad has arrived
/// and the banner is not hidden.
/// </summary>
public class AdMobAdverts : MonoBehaviour {
	
	//Android publisher id obtained from www.admob.com
	string adMobPublisherId =  "YOUR_ADMOB_PUBLISHER_ID";
	
	//Activate a timer on refreshing the banner advert
	public bool m_refreshBannerWithTimer = true;
	
	//Amount of seconds elapsed until banner refreshes
	public float m_refreshBannerTimeMax = 30f;
	
	//Hide banner at start of level or no
	public bool m_hideBanner;
	
	//Current amount of time elapsed before refreshing the Banner
	private float m_refreshBannerTimer;
	
	//True if banner is initialized, otherwise false
	private bool m_bannerActive;
	
	//Initialize the Banner ads.
	void Start () {
			//Start the service inorder to recieve ads.
			AdMobAndroid.init (adMobPublisherId);
		
			//Obtaining the density of the screen so that the
			//ads can be placed at the top middle of the screen
			float l_density = AdMobAndroid.getScreenDensity();
			
			//Check that we have recieved an advert
			//This happens if we recieve an event for the Event handler
			AdMobAndroidManager.receivedAdEvent += ReceivedAdEvent; 
			
			//We did not recieve an advertisement
			//This happens if we donot recieve an event for the Event handler
			AdMobAndroidManager.failedToReceiveAdEvent += FailedToReceiveAdEvent;
			
			//Create the banner sized for a tablet or a phone
			if(isTablet() == true){
				// Centres the banner: half the screen width minus half the banner width scaled by
				// density. At width 1280 and density 2: 640 - 468 = 172.
				AdMobAndroid.createBanner( AdMobAndroidAd.IAB_BANNER, Screen.width/2 - (468*l_density/2), 0 );
			}else{
				// Phone banner is 320 wide. At width 720 and density 1.5: 360 - 240 = 120.
				AdMobAndroid.createBanner( AdMobAndroidAd.BANNER, Screen.width/2 - (320*l_density/2), 0 );
			}
		
			//Refresh the ad banner
			AdMobAndroid.refreshAd();
			
			//Hide the banner
			AdMobAndroid.hideBanner(m_hideBanner);
		
			print("WIPEOUT DASH: Hide Banner = " + m_hideBanner);
			//Check whether the ads are supposed hidden
			if(m_hideBanner == true){
				//Destory the advert if the ads are hidden
				AdMobAndroid.destroyBanner();
				
				print("WIPEOUT DASH: Banner Destroyed");
			}
	}
	
	//Stop receiving the ad events once this script is gone
	void OnDestroy () {
		AdMobAndroidManager.receivedAdEvent -= ReceivedAdEvent;
		AdMobAndroidManager.failedToReceiveAdEvent -= FailedToReceiveAdEvent;
	}
	
	//Obtains whether the Banner is active or not
	public bool GetBannerActive(){
		return m_bannerActive;
	}
		
	//Updates our banner
	void Update () {
			//If the refresh ads time has elasped and ads are not hidden and banner is active
			//then refresh the banner
			if(m_refreshBannerWithTimer == true && m_bannerActive == true && m_hideBanner == false){
				
				//Amount of time elapsed
				m_refreshBannerTimer += 1f * Time.deltaTime;
				
				//Check that it is time to refresh our banner
				if(m_refreshBannerTimer > m_refreshBannerTimeMax){
					
					//Refresh the ad banner
					AdMobAndroid.refreshAd();
					
					// Reset to zero, so the next refresh comes a full m_refreshBannerTimeMax later
					// and any overshoot is dropped.
					m_refreshBannerTimer = 0f;
					
					print("WIPEOUT DASH: Refresh Banner");
				}
			}
		
	}
	
	//An event has occured - We have recieved an advert banner
	void ReceivedAdEvent () {
		// A hidden banner never becomes active, so Update never refreshes it and InGameGUI lays
		// out without banner space.
		if(m_hideBanner == false){
			m_bannerActive = true;
			print("WIPEOUT DASH: Banner Active Set to TRUE");
		}
	}
	
	//An event has occured - We have NOT recieved an advert banner
	void FailedToReceiveAdEvent (string a_error) {
		// A failed ad stops timed refreshes until another ad is received.
		m_bannerActive = false;
		print("WIPEOUT DASH: Banner Active Set to FALSE");
		
		print("ERROR IS: " + a_error);
	}
	
	//Checks whether we are running on a tablet or phone
	bool isTablet(){
		//Checks if the screen width is 1000 or more
		if (Screen.width >= 1000) 
			return true;
		else 
			return false;
	}
}
