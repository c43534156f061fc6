using UnityEngine;

/// <summary>
/// Locks the Z coordinate to its starting value while X and Y stay free.
/// </summary>
public class ObjectRoller : MonoBehaviour 
{
	private Vector3 originalPos = new Vector3( 0, 0, 0 );

	// Use this for initialization
	void Start () 
	{
		originalPos = transform.position;
	}

	// Update is called once per frame
	void Update () 
	{	
		transform.position = new Vector3( transform.position.x, transform.position.y, originalPos.z );
	}
}
