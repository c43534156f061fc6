using UnityEngine;

public class iPhoneGameSettings : MonoBehaviour {
	// use this for initialization
	void Start () {
		//stop keyboard auto rotation including apple logo
		//so the Accelerometer is used correctly
		iPhoneKeyboard.autorotateToPortrait = false;
		iPhoneKeyboard.autorotateToPortraitUpsideDown = false;
		iPhoneKeyboard.autorotateToLandscapeRight = false;
		// Landscape left is the only orientation the keyboard may rotate to.
		iPhoneKeyboard.autorotateToLandscapeLeft = true;
	}

	void FixedUpdate () {
	
	}
		
	//return true if the phone is not one of the old/slow ones
	public bool HasMinSpecs()
	{
		// Only these two generations fail; any other, including unknown ones, passes.
		if(iPhoneSettings.generation != iPhoneGeneration.iPhone &&
			iPhoneSettings.generation != iPhoneGeneration.iPhone3G)
			return true;
		else
			return false;
	}
}
