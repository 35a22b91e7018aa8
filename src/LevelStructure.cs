using UnityEngine;

/// <summary>
/// The board's size: 7 columns of 7 rows.
/// </summary>
public class LevelStructure : MonoBehaviour {

	public static LevelStructure instance;
	public int numberOfColumns = 7;
	public int numberOfRows = 7;

	void Awake () {
		instance = this;
	}
}
