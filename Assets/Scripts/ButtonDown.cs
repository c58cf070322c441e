/*
 * Holds a pressed flag that UI button events set and clear.
 */
using UnityEngine;

public class ButtonDown : MonoBehaviour {
	public bool isDown;
	
	public void buttonUp(){
		isDown = false;
	}
	
	public void buttonDown(){
		isDown = true;
	}
}
