/*
 * Holds the player's health and draws the HUD. Start sets the label font size and sets health to
 * 100 plus 50 per Game_Stats.Health level, so level 2 gives 200. Update loads "Dead_Final" once
 * health is zero or less. OnGUI shows money, score, health and the shared
 * Player_Attack.cur_ammunity, or "Reload" while it is zero. Both stop while Player_Move.isPause is
 * set.
 */
using UnityEngine;

public class Player_Stats : MonoBehaviour {

	public GUISkin label_Player;
	public Texture2D health_texture, ammo_texture;

	[HideInInspector]
	public float health;
	[HideInInspector]
	public int point;

	void Start () {
		label_Player.label.fontSize = Screen.height / 25;

		health = 100 + Game_Stats.Health * 50;
	}

	void Update () {
		if(Player_Move.isPause){
			return;
		}

	    if(health <= 0){
			// This static outlives the scene load, so it is cleared first.
			Player_Move.isFacingRight = false;
			Application.LoadLevel("Dead_Final");
		}
	}
	
	void OnGUI(){
		if(Player_Move.isPause){
			return;
		}

		GUI.Label (new Rect(0, 0, Screen.height, Screen.height / 9), "Money: " + Game_Stats.money, label_Player.label);
		GUI.Label (new Rect(0, Screen.height / 9, Screen.height, Screen.height / 9), "Score: " + Game_Stats.score, label_Player.label);

		GUI.Label (new Rect(Screen.height / 9 * 2, Screen.height - Screen.height / 12f, Screen.height / 15, Screen.height / 15), health_texture);
		GUI.Label (new Rect(Screen.height / 9 * 2.6f, Screen.height - Screen.height / 9f, Screen.height, Screen.height / 9), health.ToString(), label_Player.label);

		GUI.Label (new Rect(Screen.height / 9 * 5, Screen.height - Screen.height / 12f, Screen.height / 15, Screen.height / 15), ammo_texture);
		if(Player_Attack.cur_ammunity != 0){
			GUI.Label (new Rect(Screen.height / 9 * 5.6f, Screen.height - Screen.height / 9f, Screen.height, Screen.height / 9), Player_Attack.cur_ammunity.ToString(), label_Player.label);
		}else{
			GUI.Label (new Rect(Screen.height / 9 * 5.6f, Screen.height - Screen.height / 9f, Screen.height, Screen.height / 9), "Reload", label_Player.label);
		}
	}
}
