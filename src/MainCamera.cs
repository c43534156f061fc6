using UnityEngine;

/// <summary>
/// Follows the player vertically only. X and Z are never changed here.
/// </summary>
public class MainCamera : MonoBehaviour {
	
	//Player (World Camera) to follow along
	public GameObject m_player;
	
	//Fixed parameters
	public float m_cameraPosZ;
	/// <summary>
	/// Vertical offset added to the player's height.
	/// </summary>
	public float m_cameraPosY = 0.3389702f;
	
	void Update () {	
		//Check if player exists
		if(m_player){
			
			//Check the height of the player
			Vector3 l_pos = m_player.transform.position;
			
			//Update the height of camera to allow for mild jumps
			if(l_pos.y > 0){
				// Follows only while the player is above 0. Below that, the camera keeps its last
				// height.
				transform.position = new Vector3(transform.position.x, m_cameraPosY+m_player.transform.position.y,transform.position.z);
			}
		}
	}
}
