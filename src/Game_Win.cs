/*
 * Shows the trial-end screen with immediate-mode GUI: rows of text labels, a button that opens an
 * external link, and a Menu button that plays a click and loads the Menu scene.
 */
using UnityEngine;

public class Game_Win : MonoBehaviour {
	public GUISkin Skin;
	public AudioClip Click;
	float buttonHeight;
	float offsetX_Rect;

	void Start()
	{
		// Font sizes and button height come from integer division of the screen height; at 1080
		// pixels that gives button text 43, labels 72, the OTHER style 36 and buttonHeight 135.
		Skin.button.fontSize = (Screen.height / 25);
		Skin.label.fontSize = (Screen.height / 15);

		Skin.FindStyle("OTHER").fontSize = (Screen.height / 30);

		buttonHeight = Screen.height / 8;
		
		// Left edge that centers a button three heights wide; at width 1920 and height 135 this is
		// 960 - 202.5 = 757.5.
		offsetX_Rect = Screen.width / 2 - buttonHeight * 3f / 2f;
	}

	void OnGUI()
	{
		// Rows step down by one fifteenth of the screen height each, and every label spans the
		// full screen width.
		GUI.Label(new Rect (0, Screen.height / 15, Screen.width, Screen.height),"Thanks for playing this trial game. Infection: Defense is home", Skin.FindStyle("OTHER"));
		GUI.Label(new Rect (0, 2 * Screen.height / 15, Screen.width, Screen.height),"Full version of the game, you can download this link.", Skin.FindStyle("OTHER"));
		// This button is five heights wide, centered, on the third row.
		if(GUI.Button(new Rect(Screen.width / 2 - buttonHeight * 5f / 2f, 3 * Screen.height / 15, buttonHeight * 5f, buttonHeight), "DOWNLOAD FULL VERSION", Skin.button)){
			Application.OpenURL("https://play.google.com/store/apps/details?id=com.ZenroVel.InfectionDefenderHome.FULL");
		}
		GUI.Label(new Rect (0, 6 * Screen.height / 15, Screen.width, Screen.height),"What you will see in the full version:", Skin.FindStyle("OTHER"));
		GUI.Label(new Rect (0, 7 * Screen.height / 15, Screen.width, Screen.height),"-: 9 weapons", Skin.FindStyle("OTHER"));
		GUI.Label(new Rect (0, 8 * Screen.height / 15, Screen.width, Screen.height),"-: 25 days of survival", Skin.FindStyle("OTHER"));
		GUI.Label(new Rect (0, 9 * Screen.height / 15, Screen.width, Screen.height),"-: 3-level home", Skin.FindStyle("OTHER"));
		GUI.Label(new Rect (0, 10 * Screen.height / 15, Screen.width, Screen.height),"-: More features", Skin.FindStyle("OTHER"));
		GUI.Label(new Rect (0, 11 * Screen.height / 15, Screen.width, Screen.height),"-: More zombie", Skin.FindStyle("OTHER"));
		GUI.Label(new Rect (0, 12 * Screen.height / 15, Screen.width, Screen.height),"-: And much more in the full game", Skin.FindStyle("OTHER"));

		if(GUI.Button(new Rect(offsetX_Rect, Screen.height - buttonHeight, buttonHeight * 3f, buttonHeight), "Menu", Skin.button)){
			audio.PlayOneShot(Click);
			Application.LoadLevel("Menu");
		}
	}
}
