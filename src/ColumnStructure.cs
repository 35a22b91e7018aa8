/*
 * Per-column data: integer arrays for item availability and jelly, with availability hidden from
 * the Inspector.
 */
using UnityEngine;

public class ColumnStructure : MonoBehaviour {
	
	[HideInInspector]
	public int[] itemAvailability;
	public int[] jelly;
}
