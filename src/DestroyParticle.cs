using UnityEngine;

public class DestroyParticle : MonoBehaviour {
	private float destroytime = 1f;
	// Use this for initialization
	void Start () {
		// The object is removed one second after Start.
		Destroy(gameObject,destroytime);
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
