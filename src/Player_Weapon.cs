/*
 * Sets the weapon sprite from the Game_Stats flags at start; if several flags are set the last
 * check wins, so Uzi beats Glock and Pistol.
 */
using UnityEngine;

public class Player_Weapon : MonoBehaviour {

	public Sprite[] weapons = new Sprite[3];

	void Start () {
		if(Game_Stats.isPistol){
			GetComponent<SpriteRenderer>().sprite = weapons[0];
		}

		if(Game_Stats.isGlock){
			GetComponent<SpriteRenderer>().sprite = weapons[1];
		}

		if(Game_Stats.isUzi){
			GetComponent<SpriteRenderer>().sprite = weapons[2];
		}
	}
}
