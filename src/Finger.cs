/*
 * Plain data holders pairing a Unity Touch with a moved flag; Finger also keeps a collider list.
 */
using UnityEngine;
using System.Collections;

public class Finger {
	public Touch touch;
	public bool moved = false;
	/// <summary>
	/// Untyped ArrayList, so entries come back as object and must be cast when read.
	/// </summary>
	public ArrayList colliders = new ArrayList();
}

public class EndTouchInfo {
	public Touch touch;
	public bool moved;
	
	public EndTouchInfo(Touch touch, bool moved){
		this.touch = touch;
		this.moved = moved;
	}
}
