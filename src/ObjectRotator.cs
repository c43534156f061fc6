/*
 * Spins the object about its local Z axis at m_speed degrees per second. The direction is flipped
 * once at start when m_reverse is set.
 */
using UnityEngine;

public class ObjectRotator : MonoBehaviour 
{
	public bool	m_reverse					= false;
	public float m_speed					= 10.0f;
	
	void Start () 
	{
		if ( m_reverse )
		{
			m_speed = -m_speed;
		}
	}
	
	// Update is called once per frame
	void Update ()
    {
        transform.Rotate( Vector3.forward * ( m_speed * Time.deltaTime ) );
    }
} 
