/*
 * Plays this object's animation and its bounce sound unless that sound is already playing.
 */
using UnityEngine;

public class ObjectBouncer : MonoBehaviour 
{
	public GameObject m_effectSuperBounce;
	
	public void PlayAnimation()
	{
		// bounce the object away
		this.animation.Play();
		
		if ( m_effectSuperBounce && !m_effectSuperBounce.audio.isPlaying )
		{
			m_effectSuperBounce.audio.Play();
		}			
	}	
}
