/*
 * Holds game-wide weapon, upgrade, ability and progress values as static fields, so any script
 * reads and writes the same shared state without needing an instance.
 */
using UnityEngine;

public class Game_Stats : MonoBehaviour {
	public static bool isPistol;
	public static bool isGlock;
	public static bool isStorm;
	public static bool isColt;
	public static bool isDesertEagle;
	public static bool isUzi;
	public static bool isSteyrAUG;
	public static bool isM_16;
	public static bool isDSR;
	public static float ammunity;
	public static float cur_ammunity;
	public static int   damage;
	public static float reload;
	public static float cur_reload;

	/// <summary>
	/// Upgrade level for each weapon, one counter per weapon flag above.
	/// </summary>
	public static int Upgrade_Pistol;
	public static int Upgrade_Glock;
	public static int Upgrade_Storm;
	public static int Upgrade_Colt;
	public static int Upgrade_DesertEagle;
	public static int Upgrade_Uzi;
	public static int Upgrade_SteyrAUG;
	public static int Upgrade_M_16;
	public static int Upgrade_DSR;

	/// <summary>
	/// Names of the five ability stats, in the same order as the int fields below.
	/// </summary>
	public static string[] Ability = {"Health", "Educate", "Accuracy", "Speed", "Damage"};

	public static int Health;
	public static int Educate;
	public static int Accuracy;
	public static int Speed;
	public static int Damage;

	public static int point;
	public static int money;
	public static int score;
	public static int killedZombie;
}
