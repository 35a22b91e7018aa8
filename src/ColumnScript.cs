using UnityEngine;

/// <summary>
/// One column of the board: a piece per row, row 0 at the bottom, and under each cell the jelly
/// layers that its ColumnStructure counts.
/// </summary>
public class ColumnScript : MonoBehaviour {

	public static string[] pieceKinds = {"RED", "GREEN", "BLUE", "YELLOW", "PURPLE"};
	public int columnIndex;
	public GameObject[] pieces;
	public ColumnStructure structure;

	void Start () {
		int rows = LevelStructure.instance.numberOfRows;
		int cells = LevelStructure.instance.numberOfColumns * rows;
		int jellies = GameManager.instance.totalNoOfJellies;
		structure = gameObject.AddComponent<ColumnStructure>();
		structure.jelly = new int[rows];
		pieces = new GameObject[rows];
		for (int row = 0; row < rows; row++) {
			// The jellies are spread one layer a cell each pass, so the cells that come first get
			// one more from the last, partial pass.
			int cell = columnIndex * rows + row;
			structure.jelly[row] = jellies / cells + (cell < jellies % cells ? 1 : 0);
			newPiece(row);
		}
	}

	/// <summary>
	/// A piece of a random kind, a quad named after its kind and textured from TEXTURES/<kind>.
	/// </summary>
	public GameObject newPiece (int row) {
		GameObject piece = GameObject.CreatePrimitive(PrimitiveType.Quad);
		piece.name = pieceKinds[Random.Range(0, pieceKinds.Length)];
		piece.renderer.material.mainTexture = Resources.Load("TEXTURES/" + piece.name) as Texture2D;
		piece.transform.parent = transform;
		float size = GameManager.instance.gapBetweenObjects * 0.9f;
		piece.transform.localScale = new Vector3(size, size, 1);
		pieces[row] = piece;
		placePiece(row);
		return piece;
	}

	/// <summary>
	/// Moves the row's piece to its cell, with the rows centred on the column.
	/// </summary>
	public void placePiece (int row) {
		float gap = GameManager.instance.gapBetweenObjects;
		pieces[row].transform.localPosition = new Vector3(0, (row - (pieces.Length - 1) / 2f) * gap, 0);
	}
}
