using UnityEngine;

public class FinishTrigger : MonoBehaviour {
	
	//Trigger entered and thus signifies the end of the level
	void OnTriggerEnter ( Collider a_object ){
		//Check if we have collided with the finsih line
		if(a_object.gameObject.tag == "PlayerScript" && a_object)
		{
			//Stop movement
			a_object.GetComponent<Player>().StopMovement(true);
			
			//Finish the level as being won
			GameObject.FindWithTag("Scripts").GetComponent<InGameGUI>().SetLevelFinished(true);
			
		}
	}
}
