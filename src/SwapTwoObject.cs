using UnityEngine;

/// <summary>
/// During play, a press on a piece selects it and a press on one of its four neighbours swaps the
/// two. A swap that makes a run costs a move and starts the clearing; one that makes none is taken
/// back and costs nothing.
/// </summary>
public class SwapTwoObject : MonoBehaviour {

	public static SwapTwoObject instance;
	private ColumnScript selectedColumn;
	private int selectedRow;

	void Awake () {
		instance = this;
	}

	void Update () {
		if (GameStates.currentState != GAME_STATE.INGAME || GameManager.instance.isBusy || !Input.GetMouseButtonDown(0)) {
			return;
		}
		Vector3 point = Camera.main.ScreenToWorldPoint(Input.mousePosition);
		float half = GameManager.instance.gapBetweenObjects / 2;
		foreach (ColumnScript column in ColumnManager.instance.gameColumns) {
			for (int row = 0; row < column.pieces.Length; row++) {
				Vector3 cell = column.pieces[row].transform.position;
				if (Mathf.Abs(cell.x - point.x) < half && Mathf.Abs(cell.y - point.y) < half) {
					pressPiece(column, row);
					return;
				}
			}
		}
	}

	void pressPiece (ColumnScript column, int row) {
		if (selectedColumn == null || Mathf.Abs(selectedColumn.columnIndex - column.columnIndex) + Mathf.Abs(selectedRow - row) != 1) {
			selectedColumn = column;
			selectedRow = row;
			return;
		}
		swap(selectedColumn, selectedRow, column, row);
		if (GameOperations.instance.findRuns() != null) {
			GameManager1.SharedInstance.noofMoves--;
			GameOperations.instance.startDestroying();
		} else {
			swap(selectedColumn, selectedRow, column, row);
		}
		selectedColumn = null;
	}

	void swap (ColumnScript first, int firstRow, ColumnScript second, int secondRow) {
		GameObject piece = first.pieces[firstRow];
		first.pieces[firstRow] = second.pieces[secondRow];
		second.pieces[secondRow] = piece;
		first.pieces[firstRow].transform.parent = first.transform;
		second.pieces[secondRow].transform.parent = second.transform;
		first.placePiece(firstRow);
		second.placePiece(secondRow);
	}
}
