/*
 * Builds the board's columns and starts play. In Awake the class registers itself as the static
 * instance and starts a coroutine; after 0.2 seconds it turns on score display and calls
 * startDestroying. In Start it reads the column count from LevelStructure and creates one child
 * ColumnScript per column. It then spaces those columns evenly around its own origin. LTEvent is a
 * small holder pairing an integer id with an untyped payload.
 */
using UnityEngine;
using System.Collections;

public class LTEvent {
    public int id;
    public object data;

    public LTEvent( int id, object data ) {
        this.id = id;
        this.data = data;
    }
}

public class ColumnManager : MonoBehaviour {


    public static ColumnManager instance;
	
	internal ColumnScript[] gameColumns;
	internal int numberOfColumns;
	public bool ispopuphelp;
	private float width ;
	private float height ;
	private float multiply ;
	private int typeint = 1;
	 void Awake () {
		instance = this;
		StartMoving ();
	}

	public void StartMoving () {
		StartCoroutine(startGameOperations());
	}
	IEnumerator startGameOperations() {
		yield return new WaitForSeconds(0.2f);
		GameManager1.SharedInstance.isDisplayscore = true;
		GameOperations.instance.startDestroying ();
	}
	void Start () {
		float width = Screen.width;
		float height = Screen.height;
		multiply = width/height;
			transform.localScale = new Vector3 (
				1,1,1
			);
		numberOfColumns = LevelStructure.instance.numberOfColumns;
		gameColumns = new ColumnScript[numberOfColumns];
		for (int d = 0;d < gameColumns.Length;d++) {
			GameObject columnHolder = new GameObject (); 
			gameColumns [d] = columnHolder.AddComponent<ColumnScript> ();
			columnHolder.transform.parent = transform;
			columnHolder.name = "Column " + d.ToString ();

			}

		float start = 2.5f;
		// Centres the row on this object. With 5 columns and gap g, integer division gives start =
		// 2g, so the columns sit at x = 2g, g, 0, -g, -2g. With 4 columns, start = 1.5g, giving
		// 1.5g, 0.5g, -0.5g, -1.5g. Index 0 always takes the largest x.
		if (numberOfColumns % 2 == 1) {
			start = numberOfColumns / 2 * GameManager.instance.gapBetweenObjects;
		} else {
			start = numberOfColumns / 2 * GameManager.instance.gapBetweenObjects -GameManager.instance.gapBetweenObjects*0.5f;
		}
		for(int c=0; c<gameColumns.Length; c++){
			if (c < numberOfColumns) {
				gameColumns [c].columnIndex = c;
				gameColumns [c].transform.localPosition = new Vector3(start-(c * GameManager.instance.gapBetweenObjects),0,0);
			
					
			} else {
				Destroy (gameColumns [c].gameObject);
			}
		}
		ColumnScript[] cloneColumns = gameColumns;
		gameColumns = new ColumnScript[numberOfColumns];
		for (int c = 0; c < numberOfColumns; c++) {
			gameColumns [c] = cloneColumns [c];
		}
		}
			
}
