/*
 * Holds references to the board and effect prefabs. It exposes them through a static instance
 * assigned in Awake, so other scripts can reach them.
 */
using UnityEngine;


public class GamePrefabs : MonoBehaviour {
	
	public static GamePrefabs instance;
	public GameObject horWavePrefab;
	public GameObject verWavePrefab;
	public GameObject electricFieldPrefab;
	public GameObject playingObjectBackPrefab;
	public GameObject starParticles;
    public GameObject jellyParticles;
    public GameObject smokeParticles;
	
	void Awake(){
		instance = this;
	}
}
