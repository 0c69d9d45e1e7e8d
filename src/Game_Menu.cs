/*
 * Draws the title screen with Unity's immediate-mode GUI and switches between a main menu, three
 * help pages and a loading banner. OnGUI checks MenuStatus and HelpStatus on each GUI pass and
 * draws whichever screen they select, and the buttons only change those fields. Start sizes the
 * skin's fonts and the button geometry from the screen height, and OnGUI and GoMenu reuse those
 * values. Starting a new game first calls Reset to put the shared stat fields and their
 * PlayerPrefs copies back to starting values, then loads a scene and raises the static LOADING
 * flag.
 */
using UnityEngine;

public class Game_Menu : MonoBehaviour {
	public GUISkin Skin;
	/// <summary>
	/// Static flag; while it is true, OnGUI hides the menu and help screens and draws only the
	/// loading banner. Start clears it, so each fresh load of this scene shows the menu again.
	/// </summary>
	public static bool LOADING = false;
	public AudioClip Sound_Two_Show;

	public Texture2D heath_texture;
	public Texture2D ammo_texture;
	public Texture2D door_texture;
	public Texture2D left_texture;
	public Texture2D rigth_texture;
	public AudioClip click;

	private float buttonHeight;
	private float offsetX_Rect;
	public static bool isTrial = false;

	//======================
	private float delaySecond_Show;
	private enum status {menu, help};
	private enum helpStatus {attributes, standarts, trialInfo};
	private status MenuStatus = status.menu;
	/// <summary>
	/// Help opens on standarts, the first page, and GoMenu sets it back there so help always
	/// reopens on that page.
	/// </summary>
	private helpStatus HelpStatus = helpStatus.standarts;

	// Use this for initialization
	void Start () {
		LOADING = false;
		audio.PlayOneShot (Sound_Two_Show);
		// Sizes come from Screen.height with integer division before any float math: at 1280x720
		// the font is 28, buttonHeight is 90, and offsetX_Rect is 640-135=505, which centers a
		// 270-wide button.
		Skin.button.fontSize = Screen.height/25;
		buttonHeight = Screen.height/8;
		offsetX_Rect = Screen.width/2-buttonHeight*3/2;
		Skin.FindStyle ("help").fontSize = Screen.height/25;
		Skin.FindStyle ("LOADING").fontSize = Screen.height/10;
		// The plain label style takes the large loading font size and is used for the two title
		// lines.
		Skin.label.fontSize = Skin.FindStyle ("LOADING").fontSize;
	}

	void OnGUI(){
		if (MenuStatus == status.menu && !LOADING) {
			GUI.Label(new Rect(0, 0, Screen.width, Screen.height), "Infection", Skin.label);
			GUI.Label(new Rect(0, Screen.height/10, Screen.width, Screen.height), "Defense is Home", Skin.label);
			// The four buttons stack up from the bottom with 5-pixel gaps: at height 720 with
			// buttonHeight 90, Exit sits at y 625, Help at 530, Continue at 435 and New game at
			// 340.
			if (GUI.Button(new Rect(offsetX_Rect, Screen.height-buttonHeight*4-20, buttonHeight*3, buttonHeight),"New game", Skin.button)){
				audio.PlayOneShot (click);
				// Reset must run before LoadLevel because it sets Other_Global_Stats.loadLevel to
				// 1, so a new game always loads scene index 1 and not a stored level.
				Reset();
				Application.LoadLevel (Other_Global_Stats.loadLevel);
				LOADING = true;
			}
			if (GUI.Button(new Rect(offsetX_Rect, Screen.height-buttonHeight*3-15, buttonHeight*3, buttonHeight),"Continue", Skin.button)){
				audio.PlayOneShot (click);
				// Continue skips Reset, keeping the current stats, and loads the scene named
				// Dead_Final.
				Application.LoadLevel ("Dead_Final");
				LOADING = true;
			}
			if (GUI.Button(new Rect(offsetX_Rect, Screen.height-buttonHeight*2-10, buttonHeight*3, buttonHeight),"Help", Skin.button)){
				audio.PlayOneShot (click);
				MenuStatus = status.help;
			}
			if (GUI.Button(new Rect(offsetX_Rect, Screen.height-buttonHeight-5, buttonHeight*3, buttonHeight),"Exit", Skin.button)){
				audio.PlayOneShot (click);
				Application.Quit();
			}
		}

		if (MenuStatus == status.help && !LOADING) {
			// The page checks are separate ifs, not else-if, so after a Next or Back click the new
			// page's block also runs in the same GUI pass.
			if(HelpStatus == helpStatus.standarts){
				// Icons are squares Screen.height/9 wide, and the text starts just to their right:
				// at height 720 that is 80, so the text begins at x 85.
				GUI.Label(new Rect(5, 5, Screen.height/9,Screen.height/9), heath_texture);
				GUI.Label(new Rect(5+Screen.height/9, 5, Screen.width-5-Screen.height/9, Screen.height), "It's your health, if his record drop to 0, then the game is over.", Skin.FindStyle("help"));

				GUI.Label(new Rect(5, 10+Screen.height/9, Screen.height/9,Screen.height/9), ammo_texture);
				GUI.Label(new Rect(5+Screen.height/9, 10+Screen.height/9, Screen.width-5-Screen.height/9, Screen.height), "This is your ammo certain weapons.", Skin.FindStyle("help"));

				// Screen.height/9 is integer-divided before the float factor is applied: at height
				// 720, 80*2.5 plus the 10 offset puts this row at y 210.
				GUI.Label(new Rect(5, 10+Screen.height/9*2.5f, Screen.width-5, Screen.height), "For each finished the day will give you the points that you can spend on improving attributes.", Skin.FindStyle("help"));

				GUI.Label(new Rect(5, 10+Screen.height/9*3.5f, Screen.width-5, Screen.height), "Kill zombies and get the money that can be spent on improving weapons or barricades.", Skin.FindStyle("help"));

				GUI.Label(new Rect(5, 10+Screen.height/9*5, Screen.height/9,Screen.height/9), door_texture);
				GUI.Label(new Rect(5+Screen.height/9, 10+Screen.height/9*5, Screen.width-5-Screen.height/9, Screen.height), "This action is only active if the door is behind you. Click here to go to the door and go to another floor.", Skin.FindStyle("help"));

				GUI.Label(new Rect(5, 10+Screen.height/9*6.5f, Screen.height/9,Screen.height/9), left_texture);
				GUI.Label(new Rect(5+Screen.height/9, 10+Screen.height/9*6.5f, Screen.height/9,Screen.height/9), rigth_texture);
				GUI.Label(new Rect(5+Screen.height/9*2, 10+Screen.height/9*6.5f, Screen.width-5-Screen.height/9*2, Screen.height), "Clicking on these buttons will move your character left or right.", Skin.FindStyle("help"));
				//First-page

				GoMenu();

				// Next sits at the bottom right, while GoMenu's Menu button takes the centered
				// bottom slot that Exit uses on the main menu.
				if (GUI.Button(new Rect(Screen.width-buttonHeight*3-5, Screen.height-buttonHeight-5, buttonHeight*3, buttonHeight),"Next", Skin.button)){
					audio.PlayOneShot (click);
					HelpStatus = helpStatus.attributes;
				}
			}

			if (HelpStatus == helpStatus.attributes) {
				GUI.Label(new Rect(5, 5, Screen.width-5, Screen.height-5), "Health - an attribute that is responsible for the maximum health of the character", Skin.FindStyle("help"));

				GUI.Label(new Rect(5, 5+Screen.height/9, Screen.width-5, Screen.height-5-Screen.height/9)  , "Education - the attribute by which each kill zimbies, you are given more money and scores", Skin.FindStyle("help"));

				GUI.Label(new Rect(5, 5+Screen.height/9*2, Screen.width-5, Screen.height-5-Screen.height/9)  , "Accuracy - improving attribute which spread from the shots becomes less", Skin.FindStyle("help"));

				GUI.Label(new Rect(5, 5+Screen.height/9*3, Screen.width-5, Screen.height-5-Screen.height/9) , "Speed ​​- affects the character's movement speed, also makes an impact on the rate of recharge", Skin.FindStyle("help"));

				GUI.Label(new Rect(5, 5+Screen.height/9*4, Screen.width-5, Screen.height-5-Screen.height/9) , "Damage - improving this attribute increases damage the weapon used for a certain amount edenits", Skin.FindStyle("help"));

				// Back at the bottom left returns to the first page.
				if (GUI.Button(new Rect(5, Screen.height-buttonHeight-5, buttonHeight*3, buttonHeight),"Back", Skin.button)){
					audio.PlayOneShot (click);
					HelpStatus = helpStatus.standarts;
				}
				GoMenu();
				if (GUI.Button(new Rect(Screen.width-buttonHeight*3-5, Screen.height-buttonHeight-5, buttonHeight*3, buttonHeight),"Next", Skin.button)){
					audio.PlayOneShot (click);
					HelpStatus = helpStatus.trialInfo;
				}
			}

			if (HelpStatus == helpStatus.trialInfo) {
				// Rows on this page step by Screen.height/15, which is 48 pixels at height 720.
				GUI.Label(new Rect(0, Screen.height/15, Screen.width, Screen.height), "This is trial game. Infection: Defense is home", Skin.FindStyle("help"));
				GUI.Label(new Rect(0, 2*Screen.height/15, Screen.width, Screen.height), "Full version of the game, you can download this link.", Skin.FindStyle("help"));

				if(GUI.Button(new Rect(Screen.width/2-buttonHeight*5/2, 3*Screen.height/15, buttonHeight*5, buttonHeight),"DOWNLOAD FULL VERSION", Skin.button)){
					// Opens the full version's store page through the system's URL handler.
					Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.InfectionDefenderHome.FULL&hl=ru");
				}

				GUI.Label(new Rect(0, 6*Screen.height/15, Screen.width, Screen.height), "What you will see in the full version:", Skin.FindStyle("help"));
				GUI.Label(new Rect(0, 7*Screen.height/15, Screen.width, Screen.height), "-: 9 weapons", Skin.FindStyle("help"));
				GUI.Label(new Rect(0, 8*Screen.height/15, Screen.width, Screen.height), "-: 25 days of survival", Skin.FindStyle("help"));
				GUI.Label(new Rect(0, 9*Screen.height/15, Screen.width, Screen.height), "-: 3-level home", Skin.FindStyle("help"));
				GUI.Label(new Rect(0, 10*Screen.height/15, Screen.width, Screen.height), "-: More features", Skin.FindStyle("help"));
				GUI.Label(new Rect(0, 11*Screen.height/15, Screen.width, Screen.height), "-: More zombie", Skin.FindStyle("help"));
				GUI.Label(new Rect(0, 12*Screen.height/15, Screen.width, Screen.height), "-: And much more in the full game", Skin.FindStyle("help"));
				if (GUI.Button(new Rect(5, Screen.height-buttonHeight-5, buttonHeight*3, buttonHeight),"Back", Skin.button)){
					audio.PlayOneShot (click);
					HelpStatus = helpStatus.attributes;
				}
				GoMenu();
			}
		}

		// This check comes after both screens, so the banner is drawn in the same pass that set
		// LOADING, while the new scene is still loading.
		if(LOADING){
			GUI.Label(new Rect(0, 0, Screen.width, Screen.height), "Loading...", Skin.FindStyle("LOADING"));
		}
		return;
	}

	/// <summary>
	/// Restores starting values in the static fields of Game_Stats, Other_Global_Stats and
	/// Player_Attack, then writes the same values under matching PlayerPrefs keys so the stored
	/// copy agrees. The pistol upgrade and points start at 1, both barricades at 100 health, and
	/// the rest at 0.
	/// </summary>
	void Reset(){
		Game_Stats.Upgrade_Pistol = 1;
		Game_Stats.Upgrade_Glock = 0;
		Game_Stats.Upgrade_Uzi = 0;
		Other_Global_Stats.Barricade_Left_Upgrade = 0;
		Other_Global_Stats.Barricade_Right_Upgrade = 0;
		Other_Global_Stats.loadLevel = 1;
		Other_Global_Stats.Barricade_Left_Health = 100;
		Other_Global_Stats.Barricade_Right_Health = 100;
		Game_Stats.Health = 0;
		Game_Stats.Educate= 0;
		Game_Stats.Accuracy= 0;
		Game_Stats.Speed= 0;
		Game_Stats.Damage= 0;
		Game_Stats.score = 0;
		Game_Stats.point = 1;
		Game_Stats.money = 0;
		Game_Stats.killedZombie = 0;
		// Ammo, reload, the damage value and the enemy count are set only in static fields and
		// have no PlayerPrefs key below.
		Player_Attack.ammunity = 10;
		Player_Attack.reload = 4;
		Game_Stats.damage = 1;
		Other_Global_Stats.enemy_Count = 40;

		PlayerPrefs.SetInt ("Pistol", 1);
		PlayerPrefs.SetInt ("Glock", 0);
		PlayerPrefs.SetInt ("Uzi", 0);
		PlayerPrefs.SetInt ("Barricade_Left_Upgrade", 0);
		PlayerPrefs.SetInt ("Barricade_Right_Upgrade", 0);
		PlayerPrefs.SetInt ("level", 1);
		PlayerPrefs.SetInt ("Barricade_Left_Health", 100);
		PlayerPrefs.SetInt ("Barricade_Right_Health", 100);
		PlayerPrefs.SetInt ("Health", 0);
		PlayerPrefs.SetInt ("Educate", 0);
		PlayerPrefs.SetInt ("Accuracy", 0);
		PlayerPrefs.SetInt ("Speed", 0);
		PlayerPrefs.SetInt ("Damage", 0);
		PlayerPrefs.SetInt ("Score", 0);
		PlayerPrefs.SetInt ("Point", 1);
		PlayerPrefs.SetInt ("Money", 0);
		PlayerPrefs.SetInt ("Killed", 0);
	}

	/// <summary>
	/// Draws the Menu button shared by all three help pages. Clicking it returns to the main menu
	/// and rewinds help to its first page.
	/// </summary>
	void GoMenu(){
		if (GUI.Button(new Rect(offsetX_Rect, Screen.height-buttonHeight-5, buttonHeight*3, buttonHeight),"Menu", Skin.button)){
			audio.PlayOneShot (click);
			HelpStatus = helpStatus.standarts;
			MenuStatus = status.menu;
		}
	}
}
