using UnityEngine;

/// <summary>
/// Names the game's screens and phases, from main menu to failure.
/// </summary>
public enum GameState {
	MainMenu,
	SelectLevel,
	Shop,
	Playing,
	Pause,
	Finish,
	Failed
}
