/*
 * Holds game-wide mutable state as public static fields of one static class, so any script reads
 * and writes the same values without needing a reference to an object. Nothing here enforces call
 * order or synchronizes access, so whichever script writes last wins.
 */
using UnityEngine;

public static class GlobalScripts{

	public enum GameState
	{
		GameReady,
		GamePlaying
	}

	public static bool autoFalg = true;
	public static bool weelOpenflag = true;
	public static int LevelTargetCount =0;
	public static int initEnemyCount = 0;
	public static int currEnemyHealth =0;
	public static int Mode = 0;
	/// <summary>
	/// Left uninitialized, so it starts as GameReady, the enum's zero value.
	/// </summary>
	public static GameState gameState;
	/// <summary>
	/// Starts as null until some script assigns a message.
	/// </summary>
	public static string failedText;
	public static bool playerOnTriggerGround = false;
	public static bool playerOnLand = false;
	public static bool landdingfindFlag = false;
	public static bool landdingfindFlagExit = false;
	public static bool LanddingSuccesFlag = false;
	public static bool Gv_riluckflag = false;
	public static int CurrLevelIndex = 0;
	public static bool Denstorny_flag = false;
	public static bool AirPlane_flag = false;
	public static bool LandTarget_flag = false;
	public static bool playerdeadflag = false;
	public static bool Levelsuccesflag = false;
	public static bool Levelfaildflag = false;
	public static bool brokenflag = false;
	public static bool tarshanwater_Flag = false;
	public static bool timebombflag =false;
	public static bool island_flag = false;
	public static bool ussflag = false;
	public static bool weapOkLocked = false;
	public static bool changGGFlag = false;
	public static bool timeBBfalg = false;
	public static bool focusShowflag = false;
	public static bool gloval_levelTargetOk = false;
	public static bool camera_change_flag = false;
	public static float ruler_rot_Z = 0;
	public static float damage_player = 0;
	public static bool playerFind = false;
	/// <summary>
	/// From here down the flags start true, unlike most above, so code that resets state must set
	/// them back to true rather than to their type defaults.
	/// </summary>
	public static bool useMissile = true;
	public static bool isReadyArea = true;
	public static bool isRunway = true;
	public static bool landingBoxFlag = true;
	public static bool soundBool = true;
	public static bool inShowFlag = true;
	public static bool Start_splash = true;
}
