using UnityEngine;

/// <summary>
/// The level's board state: score, jellies left, and whether the board is busy clearing.
/// </summary>
public class GameManager : MonoBehaviour {

	public static GameManager instance;
	public bool isBusy;
	public int score;
	public int totalNoOfJellies;
	// Seven columns at this gap fit Cameral1's view, x from -3.015 to 3.015.
	public float gapBetweenObjects = 0.85f;

	void Awake () {
		instance = this;
		totalNoOfJellies = GameManager1.SharedInstance.noofjellysperlevelArray[GameManager1.SharedInstance.selectedlevelno];
	}
}
