using UnityEngine;

/// <summary>
/// Saved values live under these exact strings, so renaming one leaves anything already stored
/// under the old string unread.
/// </summary>
public class Vars
{
	public const string SHOWING_HOW_TO_PLAY_ON_LEVELS = "SHOWING_HOW_TO_PLAY_ON_LEVELS";
	public const string RATEUS_LATER = "rateUsLater";
	public const string FIRST_START_APP = "isFirstStartApp";

	 // score every player has
	public const string PLAYER_SCORE = "playerScore";

	public const string SELECTED_LEVEL = "selectedLevel";

	// decor player selected for play
	public const string SELECTED_DECOR = "selectedDecor";

	// decor which will be replace last selected
	public const string ACTIVE_DECOR = "activeDecor";

	// levels: level completed / unlocked / locked
	public const string LEVEL_INFO_PREFIX = "levelInfo_";

	// decors: unlocked / locked
	public const string DECOR_INFO_PREFIX = "decorInfo_";

	public const string MUSIC_ON = "musicOn";
	public const string SOUND_ON = "soundOn";

	public const string FINISH_GAME_LATER = "finishGameLater";

}
