using UnityEngine;

/// <summary>
/// Makes this object the player's respawn point when the player enters its trigger.
/// </summary>
public class SpawnPoint : MonoBehaviour 
{
    void OnTriggerEnter( Collider a_object ) 
	{
        if ( a_object.gameObject.tag == "PlayerScript" && a_object )
		{
			a_object.GetComponent<Player>().SetSpawnPoint( gameObject );
		}
	}
}
