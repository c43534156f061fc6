/*
 * Removes the rigidbody, the game object and this component together.
 */
using UnityEngine;

public class ObjectDestructor : MonoBehaviour 
{
	public void Kill() 
	{
		Destroy( rigidbody );
		Destroy( gameObject );
		Destroy( this );
	}	
}
