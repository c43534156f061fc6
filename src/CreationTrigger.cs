using UnityEngine;

/// <summary>
/// Fires once, for the first collider tagged "Player". Later entries are ignored, even by the
/// player.
/// </summary>
public class CreationTrigger : MonoBehaviour {
	
	//Activated once off and create items or other objects we want to create
	bool m_hasEntered = false;
	
	//Destruction trigger of the blocks we are creating (optional)
	public GameObject m_destructionTrigger;
	
	//The objects we wish to create
	public GameObject[] m_creationObjects;
	
	//The objects we wish to activate
	public GameObject[] m_activateObjects;
	
	//Trigger entered and thus create our objects
	void OnTriggerEnter ( Collider a_object ){
			
		//If we are this we dont want to do anything from here on
		if(m_hasEntered == true)
			return;
		
		//Check wether the colliding object is the player
		if (a_object.gameObject.tag == "Player"){
				// Set before the loops so the objects are created or activated only once per scene
				// load.
				m_hasEntered = true;					//Object has entered once
	
				//Update all the creation objects
				foreach (GameObject l_object in m_creationObjects) {
					//Check for null pointer
					if(l_object){
						//Create the object and link it with destruction trigger
						l_object.GetComponent<ObjectCreator>().Create(m_destructionTrigger);
					}
				}
				
				//Update all the activation objects
				foreach (GameObject l_object in m_activateObjects) {
					//Check for null pointer
					if(l_object){
						//Activate the object and link it with destruction trigger
						l_object.GetComponent<ObjectCreator>().Activate(m_destructionTrigger);
					}
				}
		}
	}
}
