using UnityEngine;

public class Spawner : MonoBehaviour {
	
	//spawn time that gets moved to the object creator
	public float m_spawnTime = 1;
	
	//used for spawning
	private float m_spawnTimer;
	
	//object to spawn
	public GameObject m_objectToSpawn;
	
	public GameObject m_destructionTrigger;
	
	// Update is called once per frame
	void Update () {	
		// Requires an ObjectCreator on this object; while it is inactive the timer pauses.
		if(!GetComponent<ObjectCreator>().GetActive())
			return;

		m_spawnTimer += 1*Time.deltaTime;
		
		if(m_spawnTimer > m_spawnTime)
		{
			if(m_objectToSpawn && m_destructionTrigger)	//check they r not null
			{
				//make a new object
				GameObject l_spawnedObject = Instantiate(m_objectToSpawn, transform.position, m_objectToSpawn.transform.rotation) as GameObject;
				if(m_destructionTrigger)
				{
					m_destructionTrigger.GetComponent<DestructionTrigger>().Register(l_spawnedObject);	//add new object to the array of the destructions trigger
				}
			}
			// Runs even if nothing spawned; any overshoot is dropped, so each interval is at least
			// m_spawnTime.
			m_spawnTimer = 0;	//reset timer
		}
	}
}
