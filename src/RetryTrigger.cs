using UnityEngine;

/// <summary>
/// Stops the player's movement when it enters this volume. When the player leaves, it goes back to
/// its spawn point, and floor objects leaving are destroyed.
/// </summary>
public class RetryTrigger : MonoBehaviour 
{
    void OnTriggerEnter( Collider a_object ) 
	{
        if ( a_object.gameObject.tag == "PlayerScript" && a_object )
		{
			a_object.GetComponent<Player>().StopMovement( true );
		}
	}
	
	void OnTriggerExit( Collider a_object )
	{
		if ( a_object.gameObject.tag == "PlayerScript" && a_object )
		{
			// Putting the player at the spawn point also turns movement back on.
			a_object.GetComponent<Player>().PositionAtSpawnPoint();
		}
		
		if ( a_object.gameObject.tag == "Floor" && a_object )
		{
			a_object.GetComponent<ObjectDestructor>().Kill();
		}
	}
}
