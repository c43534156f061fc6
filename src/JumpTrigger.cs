using UnityEngine;

public class JumpTrigger : MonoBehaviour {
	
	//Tracks the position of the player
	public GameObject m_player;
	
	//Effect sounds
	public GameObject m_effectWoodHit;
	
	
	/// <summary>
	/// Keeps the trigger 2 units below the player every frame, so it touches only floor beneath
	/// them.
	/// </summary>
	void Update(){
		//If there is a player then position behind the player
		//This trigger is only used for jump - stores the player's position and modifies it
		//below the player in the Y parameter
		if(m_player){
			//Update the position of the jump trigger
			transform.position = new Vector3( m_player.transform.position.x,m_player.transform.position.y-2,m_player.transform.position.z );
		}
	}
	
	//Check if we have collided with anything
	void OnTriggerStay ( Collider a_object ){
		// Clears the jumped flag on every physics step while touching the floor, so ground contact
		// always restores jumping.
		if(a_object.gameObject.tag == "Floor"){					//Check for floor objects
			//Make the player jump
			if(m_player){
				//Allow player to jump again
				m_player.GetComponent<Player>().SetJumped(false);
			}
		}
	}
	
	//Check if we are in contact with the object
	void OnTriggerExit ( Collider a_object ){
		
		//Check for ground elements
		if(a_object.gameObject.tag == "Floor"){					
			//Make the player jump
			if(m_player){
				//Not allow player to jump again
				m_player.GetComponent<Player>().SetJumped(true);
			}
		}
	}
	
	//Check if we have collided with anything
	void OnTriggerEnter ( Collider a_object ){
		//Check if we hit the bouncer
		if(a_object.gameObject.tag == "Bouncer"){
			//Play the animation
			a_object.GetComponent<ObjectBouncer>().PlayAnimation();
			
			//Check for null pointer
			if(m_player){
				//Play the animation
				m_player.GetComponent<Player>().BouncerHit();
			}
			
		}
		
		//Check if we hit the ground
		if(a_object.gameObject.tag == "Floor"){
			//Play the animation
			if(m_effectWoodHit){
				//Check if we are currently playing the sound
				if(m_effectWoodHit.audio.isPlaying == false)
					//Play the effect
					m_effectWoodHit.audio.Play();
			}
		}
	}
}
