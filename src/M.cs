/// <summary>
/// The game's shared state and settings, read and written by every script.
/// </summary>
public class M {

	public static int MissionTYPE = 0;
	public static int PRIMARYMISSION = 0;
	public static int SECOPTMISSION = 0;
	public static int MULTIKILL = 0;
	public static int WANTED = 0;
	public static int DAILYMISSION = 0;

	// 4 is playing, 7 paused.
	public static int GameScreen = 0;

	public static int KillOpponet = 0;
	// Primary and wanted missions count their own; multi-kill reads it as it stands.
	public static int NombureOfOpponetKill = 5;

	public static int PLAYERLIFE = 4000;
	public static int PLAYERLIFEDEC = 1;
	public static int DamegeMul = 10;

	// [gun type, gun number, stat]: stat 0 damage, 2 steadiness, 5 reload time in tens of frames.
	public static int[,,] CurGunPower = {
		{
			{ 60, 0, 5, 0, 0, 5 },
			{ 80, 0, 5, 0, 0, 4 },
		},
	};
	public static int GunType = 0;
	public static int GunNumber = 0;

	// How far, in degrees, the aim may turn from where it starts.
	public static int ROTVAL = 45;

	public static int noBullates = 5;
	public static int remBullate = 5;

	public static bool setAudio = true;
	public static bool setBlood = true;
}
