using UnityEngine;
using System.Collections;

/// <summary>
/// Sends MouseDown to the colliders under a mouse click, and FingerBegin with the touch to those
/// under each touch that begins.
/// </summary>
public class TouchManager : MonoBehaviour {
	
	//Fingers on the screen by finger id, each with the colliders it began on
	private Hashtable m_fingers = new Hashtable();
	
	// Update is called once per frame
	void Update(){
		//Check for a mouse click
		if(Input.GetMouseButtonDown(0)){
			foreach(RaycastHit l_hit in Physics.RaycastAll(Camera.main.ScreenPointToRay(Input.mousePosition))){
				l_hit.collider.gameObject.SendMessage("MouseDown");
			}
		}
		
		//Check for touches that begin
		foreach(Touch l_touch in Input.touches){
			if(l_touch.phase == TouchPhase.Began){
				Finger l_finger = new Finger();
				l_finger.touch = l_touch;
				foreach(RaycastHit l_hit in Physics.RaycastAll(Camera.main.ScreenPointToRay(l_touch.position))){
					l_finger.colliders.Add(l_hit.collider);
				}
				m_fingers[l_touch.fingerId] = l_finger;
				
				foreach(Collider l_collider in l_finger.colliders){
					l_collider.gameObject.SendMessage("FingerBegin", l_touch);
				}
			}
		}
	}
}
