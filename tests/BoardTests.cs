/*
 * Plays levels through the Play helpers and checks the board's layout, clearing, swapping, winning
 * and losing. A test reaches a level from its level-selection button. It then taps pieces at their
 * screen points, or sets names, jelly, score or moves directly, and runs frames for the game to
 * react.
 */
using UnityEngine;
using Xunit;

public class BoardTests
{
	// A board with no run: along a row the kinds differ, up a column they step by two.
	static ColumnScript[] SetBoard()
	{
		ColumnScript[] columns = ColumnManager.instance.gameColumns;
		for (int c = 0; c < columns.Length; c++)
			for (int r = 0; r < columns[c].pieces.Length; r++)
				columns[c].pieces[r].name = ColumnScript.pieceKinds[(c + 2 * r) % 5];
		return columns;
	}

	/// <summary>
	/// Screen points count y up from the bottom, while Tap takes y down from the top, as the button
	/// coordinates do, so y is flipped.
	/// </summary>
	static void TapPiece(GameObject piece)
	{
		Vector3 at = Camera.main.WorldToScreenPoint(piece.transform.position);
		Play.Tap(at.x, Screen.height - at.y);
	}

	[Fact]
	public void LevelBoardHoldsSevenColumnsInViewWithTheLevelsJelly()
	{
		Play.StartLevel(4, 140, 410);
		ColumnScript[] columns = ColumnManager.instance.gameColumns;
		Assert.Equal(7, columns.Length);
		int jelly = 0;
		foreach (ColumnScript column in columns)
		{
			Assert.Equal(7, column.pieces.Length);
			foreach (GameObject piece in column.pieces)
			{
				Vector3 at = Camera.main.WorldToScreenPoint(piece.transform.position);
				Assert.InRange(at.x, 0, Screen.width);
				Assert.InRange(Screen.height - at.y, 100, 760);
			}
			foreach (int layers in column.structure.jelly) jelly += layers;
		}
		Assert.Equal(GameManager.instance.totalNoOfJellies, jelly);
		Assert.InRange(jelly, 1, 51);
	}

	[Fact]
	public void ARunIsClearedScoredAndTakesJellyOff()
	{
		Play.StartLevel(4, 140, 410);
		ColumnScript[] columns = SetBoard();
		GameObject above = columns[0].pieces[3];
		for (int r = 0; r < 3; r++)
		{
			columns[0].pieces[r].name = "RUN";
			columns[0].structure.jelly[r] = 1;
		}
		// The run's jelly is 1, 0, 1, so two layers come off and the total drops by 2.
		columns[0].structure.jelly[1] = 0;
		int score = GameManager.instance.score, jelly = GameManager.instance.totalNoOfJellies;
		GameOperations.instance.startDestroying();
		Assert.True(GameManager.instance.isBusy);
		Assert.Equal(score + 300, GameManager.instance.score);
		Assert.Equal(jelly - 2, GameManager.instance.totalNoOfJellies);
		Assert.Equal(new[] { 0, 0, 0 }, columns[0].structure.jelly[0..3]);
		// No frame runs before these checks, so the row 3 piece is already at index 0 of the array
		// while its position is still three gaps from the column's y.
		Assert.Same(above, columns[0].pieces[0]);
		Assert.Equal(columns[0].transform.position.y - 3 * GameManager.instance.gapBetweenObjects, above.transform.position.y, 3);
		Engine.Seconds(10);
		Assert.False(GameManager.instance.isBusy);
		Assert.Null(GameOperations.instance.findRuns());
	}

	[Fact]
	public void ASwapThatMakesARunCostsAMoveAndOneThatMakesNoneIsTakenBack()
	{
		Play.StartLevel(1, 140, 260);
		ColumnScript[] columns = SetBoard();
		int moves = GameManager1.SharedInstance.noofMoves, score = GameManager.instance.score;
		// On SetBoard this swaps kinds 4 and 0 at row 3, and neither makes three in a line, so the
		// swap is undone with moves and score unchanged.
		GameObject first = columns[3].pieces[3], second = columns[4].pieces[3];
		TapPiece(first);
		TapPiece(second);
		Assert.Same(first, columns[3].pieces[3]);
		Assert.Equal(moves, GameManager1.SharedInstance.noofMoves);
		Assert.Equal(score, GameManager.instance.score);

		// Moving column 1's RUN into column 0 row 2 completes three RUNs, and cascades may add
		// more score.
		columns[0].pieces[0].name = columns[0].pieces[1].name = columns[1].pieces[2].name = "RUN";
		TapPiece(columns[0].pieces[2]);
		TapPiece(columns[1].pieces[2]);
		Assert.Equal(moves - 1, GameManager1.SharedInstance.noofMoves);
		Assert.True(GameManager.instance.score >= score + 300);
	}

	[Fact]
	public void ReachingTheTargetWinsAndSavesTheProgress()
	{
		Play.StartLevel(1, 140, 260);
		GameManager.instance.score = 4000;
		Engine.Frames(2);
		Assert.Equal(GAME_STATE.LEVELCOMPLETE, GameStates.currentState);
		Assert.True(Play.Logged("sound: WinPopup"));
		Assert.True(Play.Drew("TEXT_LEVELWIN"));
		Assert.Equal(1, PlayerPrefs.GetInt("levelfinishedArcade"));
		// This is the win popup's next button, and 12.5 seconds cover Loading.
		Play.Tap(477, 650);
		Engine.Seconds(12.5f);
		Assert.True(Play.Logged("scene: Level 2"));
		Assert.Equal(GAME_STATE.INGAME, GameStates.currentState);

		// Next on the last level returns to the main menu, whose buttons move back in.
		Play.StartLevel(15, 496, 871);
		GameManager.instance.score = 100000;
		GameManager.instance.totalNoOfJellies = 0;
		Engine.Frames(2);
		Play.Tap(477, 650);
		Engine.Seconds(2.5f);
		Assert.Equal(GAME_STATE.MAINMENU, GameStates.currentState);
		Assert.Equal(460, MenuTests.PlayButtonY());
	}

	[Fact]
	public void RunningOutOfMovesLosesAndJellyLeftLosesAtTheTarget()
	{
		Play.StartLevel(4, 140, 410);
		// With jelly left on level 4, a score of 10000 does not end the level.
		GameManager.instance.score = 10000;
		Engine.Frames(2);
		Assert.Equal(GAME_STATE.INGAME, GameStates.currentState);
		GameManager1.SharedInstance.noofMoves = 0;
		Engine.Frames(2);
		Assert.Equal(GAME_STATE.LEVELCOMPLETE, GameStates.currentState);
		Assert.True(Play.Drew("TEXT_LEVELFAILED"));
		Assert.Equal(3, PlayerPrefs.GetInt("levelfinishedArcade"));
		Play.Tap(204, 650);
		Assert.Equal(GAME_STATE.LOADING, GameStates.currentState);
		Engine.Seconds(12.5f);
		GameManager1.SharedInstance.noofMoves = 0;
		Engine.Frames(2);
		Play.Tap(424, 650);
		Engine.Frame();
		Assert.True(Play.Logged("scene: MainMenu"));
		Assert.Equal(GAME_STATE.LEVELSELECTION, GameStates.currentState);
	}
}
