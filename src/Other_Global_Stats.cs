/*
 * Static values shared between scenes: enemy count, level to load, barricade health and upgrades,
 * and whether music has started.
 */
using UnityEngine;

public class Other_Global_Stats : MonoBehaviour {
	
	/*---------------DELIVERING---------------*/

	public static int enemy_Count;
	public static int loadLevel;
	public static int Barricade_Left_Health;
	public static int Barricade_Right_Health;
	public static int Barricade_Left_Upgrade;
	public static int Barricade_Right_Upgrade;
	public static bool playSound = false;
}
