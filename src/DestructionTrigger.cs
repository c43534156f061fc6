using UnityEngine;
using System.Collections;

/// <summary>
/// Kills the registered and editor-linked objects once, on the first "Player" entry.
/// </summary>
public class DestructionTrigger : MonoBehaviour {
	
	//# of objects added as dynamicly (dont know how many)
	private ArrayList m_destructionObjects = new ArrayList();

	//Objects that can be specified direclty via the editor
	public GameObject[] m_directLinkDestructionObjects;
	
	//Once off this flag gets triggered - since we cannot create
	//the objects again we want to make this a once off event
	bool m_hasEntered = false;
	
	//Register our destruction object like a collider
	public void Register( GameObject a_object ){
		// No duplicate check, so an object registered twice gets Kill twice. Objects registered
		// after the trigger fired are never killed.
		m_destructionObjects.Add(a_object);
	}
	
	//The actual collider event trigger handler
	void OnTriggerEnter ( Collider a_object ){
		if(m_hasEntered == true)
			return;
		
		//Check if the player has entered the trigger
		if (a_object.gameObject.tag == "Player"){
				m_hasEntered = true;							//Object has entered flag
			
				//Update all the destroyale objects objects
			 for(int i=0; i<m_destructionObjects.Count; i++){
					// The "as" cast gives null for non-GameObject entries, and destroyed objects
					// test false, so both are skipped.
					GameObject l_object = m_destructionObjects[i] as GameObject;
					
					//Check for null pointer
					if(l_object){
						//Kill object
						l_object.GetComponent<ObjectDestructor>().Kill();
					}

				}
			
				//Update all the destroyale objects objects
				foreach (GameObject l_object in m_directLinkDestructionObjects) {
					//Check for null pointer
					if(l_object){
						//Kill object
						l_object.GetComponent<ObjectDestructor>().Kill();
					}
				}
		}
	}

}
