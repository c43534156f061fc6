using UnityEngine;

public class ObjectCreator : MonoBehaviour 
{
	private bool 		m_active							= false;
	public GameObject	m_objectToCreate;
	
	public bool GetActive()
	{
		return m_active;
	}
	
	/// <summary>
	/// With a prefab set, replaces this placeholder with a new instance and registers that
	/// instance; without one, registers the placeholder itself.
	/// </summary>
	public void Create( GameObject a_destructionTrigger ) 
	{
		if ( m_objectToCreate )
		{
			// create the object
			GameObject t_createdObject = Instantiate( m_objectToCreate, transform.position, m_objectToCreate.transform.rotation ) as GameObject;
			
			// register it with the destruction trigger
			if ( a_destructionTrigger )
			{
				a_destructionTrigger.GetComponent<DestructionTrigger>().Register( t_createdObject );
			}

			// destroy the object and this
			Destroy( gameObject );
			// Destroying the object also removes this component; both destroys take effect at the
			// end of the frame.
			Destroy( this );
		}
		else if ( a_destructionTrigger )
		{
			a_destructionTrigger.GetComponent<DestructionTrigger>().Register( gameObject );
		}
	}	
	
	/// <summary>
	/// Registers without spawning anything and marks this creator active.
	/// </summary>
	public void Activate( GameObject a_destructionTrigger ) 
	{
		// register it with the destruction trigger
		if ( a_destructionTrigger )
		{
			a_destructionTrigger.GetComponent<DestructionTrigger>().Register( gameObject );
		}
		
		// mark active
		m_active = true;
	}
}
