using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Holds the current screen and the GUI handler registered for it. GUIManager calls the handler
/// each GUI pass; a state with no registered handler draws nothing.
/// </summary>
public static class GameStates {

	public static GAME_STATE currentState;
	public static CurrentState _currentState;
	private static Dictionary<GAME_STATE, CurrentState> handlers = new Dictionary<GAME_STATE, CurrentState>();

	public static void RegisterStates(GAME_STATE state, CurrentState handler)
	{
		handlers[state] = handler;
	}

	public static void SetCurrent_State_TO(GAME_STATE state)
	{
		currentState = state;
		handlers.TryGetValue(state, out _currentState);
	}
}
