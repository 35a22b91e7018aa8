/*
 * Removes the GameObject it is attached to as soon as that object awakes.
 */
using UnityEngine;

public class DestroyOnStart : MonoBehaviour {
	
	void Awake(){
		Destroy(gameObject);
	}
	
}
