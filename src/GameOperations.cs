using UnityEngine;
using System.Collections;
using System.Collections.Generic;

/// <summary>
/// Clears the board's runs, three or more pieces of one kind in a row or a column, until none is
/// left.
/// </summary>
public class GameOperations : MonoBehaviour {

	public static GameOperations instance;

	void Awake () {
		instance = this;
	}

	public void startDestroying () {
		StartCoroutine(destroyRuns());
	}

	IEnumerator destroyRuns () {
		bool[,] run = findRuns();
		while (run != null) {
			GameManager.instance.isBusy = true;
			clearRuns(run);
			// The new pieces stand a moment before the board is searched again.
			yield return new WaitForSeconds(0.3f);
			run = findRuns();
		}
		GameManager.instance.isBusy = false;
	}

	/// <summary>
	/// Marks each cell whose piece stands in a run, indexed [column, row]; null when there is none.
	/// </summary>
	public bool[,] findRuns () {
		ColumnScript[] columns = ColumnManager.instance.gameColumns;
		int rows = LevelStructure.instance.numberOfRows;
		bool[,] run = new bool[columns.Length, rows];
		bool found = false;
		for (int c = 0; c < columns.Length; c++) {
			for (int r = 0; r < rows; r++) {
				string kind = columns[c].pieces[r].name;
				if (c + 2 < columns.Length && columns[c + 1].pieces[r].name == kind && columns[c + 2].pieces[r].name == kind) {
					run[c, r] = run[c + 1, r] = run[c + 2, r] = found = true;
				}
				if (r + 2 < rows && columns[c].pieces[r + 1].name == kind && columns[c].pieces[r + 2].name == kind) {
					run[c, r] = run[c, r + 1] = run[c, r + 2] = found = true;
				}
			}
		}
		return found ? run : null;
	}

	/// <summary>
	/// Each cleared piece scores 100 and takes a jelly layer off its cell; the pieces above drop
	/// and new ones fill the column from the top.
	/// </summary>
	void clearRuns (bool[,] run) {
		ColumnScript[] columns = ColumnManager.instance.gameColumns;
		for (int c = 0; c < columns.Length; c++) {
			ColumnScript column = columns[c];
			List<GameObject> left = new List<GameObject>();
			for (int r = 0; r < column.pieces.Length; r++) {
				if (!run[c, r]) {
					left.Add(column.pieces[r]);
					continue;
				}
				GameManager.instance.score += 100;
				if (column.structure.jelly[r] > 0) {
					column.structure.jelly[r]--;
					GameManager.instance.totalNoOfJellies--;
				}
				Destroy(column.pieces[r]);
			}
			for (int r = 0; r < column.pieces.Length; r++) {
				if (r < left.Count) {
					column.pieces[r] = left[r];
					column.placePiece(r);
				} else {
					column.newPiece(r);
				}
			}
		}
	}
}
