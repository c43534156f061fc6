using UnityEngine;

public class PFX : MonoBehaviour 
{
	public bool			m_oneShot					= false;
	public bool			m_killOnFinish				= false;
	
	private bool		m_particlesReleased			= false;
	
	// Update is called once per frame
	void Update () 
	{		
		// true if we have some particles
		if ( particleEmitter.particleCount > 0 && !m_particlesReleased )
		{
			m_particlesReleased = true;
		}
		
		// has the particles finished?
		if ( m_oneShot && m_particlesReleased && particleEmitter.particleCount <= 0 )
		{
			Destroy( gameObject );
			Destroy( this );
		}
	}
}
