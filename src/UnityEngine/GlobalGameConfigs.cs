/*
 * Declares shared game settings: 640 by 960 size values, a shot count of 11, and enums naming
 * images, game screens, in-game phases, sound clips and object orientations. The delegate and most
 * enums sit inside the UnityEngine namespace, while Constants and ObjectType stay global.
 */
using UnityEngine;

public static class Constants {
	public const float customWidth = 640;
	public const float customHeight = 960;
	public const int totalNumberOfShots = 11;
}
namespace UnityEngine {
/// <summary>
/// Callback type for any method that takes no arguments and returns nothing.
/// </summary>
public delegate void CurrentState();
/// <summary>
/// Members take integer values from zero in declaration order, so inserting one shifts every later
/// value.
/// </summary>
public enum IMAGE_TYPE{
	TEXT_LEVELTEXT,
	TEXT_MOVETEXT,
	TEXT_LEVELSTIT,
	TEX_LOADING_TEXT,
	TEX_YELLOW_BAR,
	TEX_BLACK_BAR,
	TEX_POPUP,
	TEXT_HELP,
	TEX_BACKGROUND,
	TEXT_LEVELCOMPLETE,
	TEXT_LEVELFAILED,
	TEX_PAUSEMENU,
	TEX_BLACK,
	TEX_CREDITS,
	TEX_EXIT_POPUP,
	TEXT_LOADING,
	TEX_LOADINGBG,
	TEXT_GAMEPAUSED,
	BTN_MENU_NORMAL,
	BTN_MENU_ACTIVE,
	BTN_YES_NORMAL,
	BTN_YES_ACTIVE,
	BTN_NO_NORMAL,
	BTN_NO_ACTIVE,
	BTN_EXIT_ACTIVE,
	BTN_EXIT_NORMAL,	
	BTN_PLAY_ACTIVE,
	BTN_PLAY_NORMAL,
	BTN_PAUSE_NORMAL,
	BTN_PAUSE_ACTIVE,
	BTN_HOWTOPLAY_NORMAL,
	BTN_HOWTOPLAY_ACTIVE,
	BTN_BACK_NORMAL,
	BTN_BACK_ACTIVE,
	BTN_SOUND_OFF,
	BTN_SOUND_ON,
	TEX_LOADINGBG_PRE,
	COMMON_POPUP,
	GAME_PAUSE_POPUP,
	TEXT_INFO,
	BTN_FACEBOOK_NORMAL,
	BTN_FACEBOOK_ACTIVE,
	MENU_BG,
	LEVEL_WIN_POPUP,
	LEVEL_FAILED_POPUP,
	TEXT_TITLE_NEW01,
	TEXT_TITLE_NEW02,
	TEXT_TITLE_NEW03,
	TEX_LOGO,
	LEVEL_NORMAL,
	LEVEL_ACTIVE,
	BTN_NEXT_NORMAL,
	BTN_NEXT_ACTIVE,
	TEXT_LEVELWIN,
	MAINMENUBG,
	LEVELSBG,
	TEXT_EXIT,
	TEXT_NINEGAME
}

public enum GAME_STATE{
	SPLASH,
	MAINMENU,
	SETTINGS,
	GAMEMODE,
	ABOUT_US,
	INGAME,
	LEVELSELECTION,
	LEVELCOMPLETE,
	PAUSEMENU,
	TEXTPOPUP,
	LOADING,
	HELP,
	INFO
}
public enum INGAME_STATE{
	NONE,
	GAMEPLAY
}
public enum SOUND_CLIP{
	BUTTON_CLICK,
	GUN,
	BG,
	WinPopup,
	LightningEffect,
	LineDestroyer,
	OBJ_CLICK,
	BLUE_BLOB
}
}

public enum ObjectType{
	None,
	Horizontal,
	Vertical,
	Universal
}
