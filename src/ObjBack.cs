using UnityEngine;

public class ObjBack : MonoBehaviour {

	// Use this for initialization

	private float screenwidth;
	private float screenheight;

	void Start () {
		screenheight = Screen.height;
		screenwidth = Screen.width;
		// Taller screens get the smaller x/y scale: 1136/640 = 1.775 does, 960/640 = 1.5 does not.
		if (screenheight / screenwidth > 1.72f) {

			transform.localScale = new Vector3 (0.05395f, 0.05395f, 0.065f);
		} else{
			transform.localScale = new Vector3(0.0585f,0.0585f,0.065f);
		}
	}
	
	// Update is called once per frame
	void Update () {

	}
}
