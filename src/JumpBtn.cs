using UnityEngine;

/// <summary>
/// Mouse and touch both go through OnDown, so they jump the same way.
/// </summary>
public class JumpBtn : MonoBehaviour {
	
	//Player object so we can manipulate it's state - jump method call
	public GameObject m_player;
	
	void OnDown(){
		//Make the player jump
		if(m_player){
			m_player.GetComponent<Player>().Jump();
		}
	}
	
	void MouseDown()
	{
		OnDown();
	}
	
	void FingerBegin( Touch evt )
	{
		OnDown();
	}
}
