/*
 * Stretches the background's x scale to the screen aspect ratio, so 1280x720 gives 1.78, and keeps
 * y and z unchanged.
 */
using UnityEngine;

public class BG_script : MonoBehaviour 
{
	void Start()
	{
		
		float screenswidth = Screen.width ;
		float screenheight = Screen.height;
		
		float actualwidth = screenswidth / screenheight;
		
		transform.localScale = new Vector3( actualwidth , transform.localScale.y , transform.localScale.z);
		
	}

}
