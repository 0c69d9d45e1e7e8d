/*
 * Runs a four-page screen between rounds, drawn with Unity's immediate-mode GUI. The pages let the
 * player spend ability points, buy weapon upgrades with money, repair and level two barricades,
 * and choose a weapon before starting the next level. OnGUI draws whichever page flag is set, and
 * its buttons flip those flags to go forward or back, or set load and load another scene. Every
 * purchase writes straight into static fields on Game_Stats, Other_Global_Stats and Player_Attack.
 * ResetWeapon clears the weapon choice on each pass through the first page and when leaving the
 * weapon page backwards, so Play only appears after a fresh Select.
 */
using UnityEngine;

public class The_Stats_Scene : MonoBehaviour 
{
	/// <summary>
	/// Every control uses this skin's box, button and label styles plus the named styles LOADING, +
	/// and l looked up through FindStyle. Start resizes their fonts.
	/// </summary>
	public GUISkin Skin;
	/// <summary>
	/// Filled indicator, drawn for a level already earned in both the ability rows and the weapon
	/// upgrade rows.
	/// </summary>
	public Texture2D up_yes;
	/// <summary>
	/// Empty indicator, drawn for a level not yet earned.
	/// </summary>
	public Texture2D up_no;
	/// <summary>
	/// Selects the ability-points page. Being static, it keeps its value when the scene is loaded
	/// again, and the Menu button on that page sets it false.
	/// </summary>
	public static bool first = true;
	/// <summary>
	/// Flags for the weapon shop, barricade and weapon-choice pages. Starting from first, the
	/// buttons keep at most one page flag true at a time.
	/// </summary>
	bool second = false, third = false, checkWeapon = false;
	/// <summary>
	/// Weapon icons in a fixed order. Indices 0, 1 and 5 are the pistol, Glock and Uzi rows that
	/// can be upgraded and selected; the others only get Lock buttons or plain boxes.
	/// </summary>
	public Texture2D[] gun = new Texture2D[9];
	public AudioClip click;
	/// <summary>
	/// Static flag set just before each scene load. While it is true, OnGUI draws the LOADING label
	/// across the whole screen.
	/// </summary>
	public static bool load = false;
	/// <summary>
	/// Name shown in the Select weapon label. It stays empty until a Select button is pressed.
	/// </summary>
	string weapon = "";
	/// <summary>
	/// Layout units, computed once in Start from the screen size.
	/// </summary>
	float buttonHeight, offsetX_Rect;
	
	/// <summary>
	/// Scales every font to the screen height so text keeps its proportion at any resolution. On a
	/// 1080-pixel screen, boxes and buttons get 43, labels 54 and the loading text 108.
	/// </summary>
	void Start ()
	{
		Skin.box.fontSize = Screen.height / 25;
		Skin.button.fontSize = Screen.height / 25;
		Skin.label.fontSize = Screen.height / 20;
		Skin.FindStyle("LOADING").fontSize = Screen.height / 10;
		// The + style used by the Upgrade buttons copies the label size, so button text matches
		// the row names.
		Skin.FindStyle("+").fontSize = Skin.label.fontSize;
		
		// Screen.height / 8 is integer division done before the float conversion: 1080 gives 135.
		// Bottom-row buttons are this tall and three times as wide.
		buttonHeight = Screen.height / 8;
		// Left edge that centres a button 3 * buttonHeight wide. On 1920x1080 this is 960 - 405 /
		// 2 = 757.5.
		offsetX_Rect = Screen.width / 2 - buttonHeight * 3 / 2;
	}
		
	/// <summary>
	/// Runs for each GUI event, layout and input alike. Each page block draws its controls and acts
	/// on a click in the same call, because GUI.Button returns true on the event where the click
	/// lands. The page checks are separate ifs, so a page switched on by a button higher up is also
	/// drawn in that same pass.
	/// </summary>
	void OnGUI()
	{
		if (first == true)
		{
			// Clears any earlier weapon choice every time this page is drawn. Damage, reload and
			// capacity go back to zero, which keeps Play hidden until a new Select.
			ResetWeapon();
			// Five ability rows, each Screen.height / 6 lower than the last. Ability is read at
			// indices 0 to 4, so it must hold at least five names.
			for (int i = 0; i < 5; i++)
			{
				float up = i * Screen.height / 6f;
				// Six indicator slots per row. Slot j sits at width / 4.5 plus j times height /
				// 12.
				for (int j = 0; j < 6; j++)
				{
					float left = Screen.width / 4.5f + j * (Screen.height / 12);
					GUI.Label(new Rect(5, 5 + up, Screen.width, Screen.height),Game_Stats.Ability[i], Skin.label);
					// Each row name is compared with a fixed string. A name that matches none of
					// them gets its label but no indicators or button.
					if (Game_Stats.Ability[i] == "Health")
					{
						// Slot j is filled when j <= Health. A value of 2 fills slots 0, 1 and 2
						// and leaves 3 to 5 empty, and the top value of 5 fills all six.
						if(j <= Game_Stats.Health)
							GUI.Box(new Rect(left, 3 + up, Screen.height / 12, Screen.height / 12), up_yes, Skin.FindStyle("l"));
						else
							GUI.Box(new Rect(left, 3 + up, Screen.height / 12, Screen.height / 12), up_no, Skin.FindStyle("l"));
						
						// Upgrade is offered only below level 5 and only while a point remains.
						// Each click moves one point into the ability, so on this page point plus
						// the five levels never changes.
						if (Game_Stats.Health < 5 && Game_Stats.point > 0)
							if(GUI.Button(new Rect(Screen.width / 4.5f + 6 * (Screen.height / 12), up, buttonHeight * 3, Screen.height / 10), "Upgrade", Skin.FindStyle("+")))
							{
								audio.PlayOneShot(click);
								--Game_Stats.point;
								++Game_Stats.Health;
							}
					}
					
					// Same indicator and upgrade rule as Health, applied to Educate.
					if (Game_Stats.Ability[i] == "Educate")
					{
						if(j <= Game_Stats.Educate)
							GUI.Box(new Rect(left, 3 + up, Screen.height / 12, Screen.height / 12), up_yes, Skin.FindStyle("l"));
						else
							GUI.Box(new Rect(left, 3 + up, Screen.height / 12, Screen.height / 12), up_no, Skin.FindStyle("l"));
						if (Game_Stats.Educate < 5 && Game_Stats.point > 0)
							if(GUI.Button(new Rect(Screen.width / 4.5f + 6 * (Screen.height / 12), up, buttonHeight * 3, Screen.height / 10), "Upgrade", Skin.FindStyle("+")))
							{
								audio.PlayOneShot(click);
								--Game_Stats.point;
								++Game_Stats.Educate;
							}
					}
					
					// Same rule, applied to Accuracy.
					if (Game_Stats.Ability[i] == "Accuracy")
					{
						if(j <= Game_Stats.Accuracy)
							GUI.Box(new Rect(left, 3 + up, Screen.height / 12, Screen.height / 12), up_yes, Skin.FindStyle("l"));
						else
							GUI.Box(new Rect(left, 3 + up, Screen.height / 12, Screen.height / 12), up_no, Skin.FindStyle("l"));
						if (Game_Stats.Accuracy < 5 && Game_Stats.point > 0)
							if(GUI.Button(new Rect(Screen.width / 4.5f + 6 * (Screen.height / 12), up, buttonHeight * 3, Screen.height / 10), "Upgrade", Skin.FindStyle("+")))
							{
								audio.PlayOneShot(click);
								--Game_Stats.point;
								++Game_Stats.Accuracy;
							}
					}
					
					// Same rule, applied to Speed.
					if (Game_Stats.Ability[i] == "Speed")
					{
						if(j <= Game_Stats.Speed)
							GUI.Box(new Rect(left, 3 + up, Screen.height / 12, Screen.height / 12), up_yes, Skin.FindStyle("l"));
						else
							GUI.Box(new Rect(left, 3 + up, Screen.height / 12, Screen.height / 12), up_no, Skin.FindStyle("l"));
						if (Game_Stats.Speed < 5 && Game_Stats.point > 0)
							if(GUI.Button(new Rect(Screen.width / 4.5f + 6 * (Screen.height / 12), up, buttonHeight * 3, Screen.height / 10), "Upgrade", Skin.FindStyle("+")))
							{
								audio.PlayOneShot(click);
								--Game_Stats.point;
								++Game_Stats.Speed;
							}
					}
					
					// Same rule, applied to Damage.
					if (Game_Stats.Ability[i] == "Damage")
					{
						if(j <= Game_Stats.Damage)
							GUI.Box(new Rect(left, 3 + up, Screen.height / 12, Screen.height / 12), up_yes, Skin.FindStyle("l"));
						else
							GUI.Box(new Rect(left, 3 + up, Screen.height / 12, Screen.height / 12), up_no, Skin.FindStyle("l"));
						if (Game_Stats.Damage < 5 && Game_Stats.point > 0)
							if(GUI.Button(new Rect(Screen.width / 4.5f + 6 * (Screen.height / 12), up, buttonHeight * 3, Screen.height / 10), "Upgrade", Skin.FindStyle("+")))
							{
								audio.PlayOneShot(click);
								--Game_Stats.point;
								++Game_Stats.Damage;
							}
					}
				}
			}
			// Remaining ability points, shown near the bottom left.
			GUI.Label(new Rect(5, Screen.height - Screen.height / 9, Screen.width, Screen.height), "Point: " + Game_Stats.point, Skin.label);
			
			// Loads scene index 0. Setting load puts the loading overlay on screen while the scene
			// loads, and clearing first stops this page from drawing.
			if (GUI.Button(new Rect(offsetX_Rect, Screen.height - buttonHeight, buttonHeight * 3, buttonHeight), "Menu", Skin.button))
			{
				audio.PlayOneShot(click);
				first = false;
				load = true;
				Application.LoadLevel(0);
			}
			
			// Moves on to the weapon shop page.
			if (GUI.Button(new Rect(Screen.width - buttonHeight * 3 - 10, Screen.height - buttonHeight, buttonHeight * 3, buttonHeight), "Next", Skin.button))
			{
				audio.PlayOneShot(click);
				first = false;
				second = true;
			}
		}
		if (second == true)
		{
			// Pistol row of the shop. Slot i is filled when i + 1 <= Upgrade_Pistol, so level 2
			// fills the first two of the three slots.
			GUI.Box(new Rect(5, 0, Screen.height / 12, Screen.height/12), gun[0], Skin.FindStyle("l"));
			for(int i = 0; i < 3; ++i)
			{
				float left = Screen.height / 12 + i * Screen.height/12 + 10;
				if(i+1 <= Game_Stats.Upgrade_Pistol)
					GUI.Box(new Rect(left, 0, Screen.height / 12, Screen.height/12), up_yes, Skin.FindStyle("l"));
				else
					GUI.Box(new Rect(left, 0, Screen.height / 12, Screen.height/12), up_no, Skin.FindStyle("l"));
			}
			
			
			// The price grows with the level already bought: 100 + 100 * level gives 100, 200 and
			// 300, or 600 in all. The same expression is used for the check, the button text and
			// the deduction, so all three agree. The button appears only when money covers the
			// price.
			if(Game_Stats.Upgrade_Pistol < 3 && Game_Stats.money >= 100 + 100 * Game_Stats.Upgrade_Pistol)
			{
				if(GUI.Button(new Rect(Screen.height / 12 * 4 + 10, 0, Screen.height / 12 * 3, Screen.height / 12), (100 + 100 * Game_Stats.Upgrade_Pistol).ToString(), Skin.button))
				{
					audio.PlayOneShot(click);
					Game_Stats.money -= (100 + 100 * Game_Stats.Upgrade_Pistol);
					++Game_Stats.Upgrade_Pistol;
				}
			}
			
			GUI.Box(new Rect(5, Screen.height / 6f, Screen.height / 12, Screen.height/12), gun[1], Skin.FindStyle("l"));
			for(int i = 0; i < 3; ++i)
			{
				float left = Screen.height / 12 + i * Screen.height/12 + 10;
				if(i+1 <= Game_Stats.Upgrade_Glock)
					GUI.Box(new Rect(left, Screen.height / 6f, Screen.height / 12, Screen.height/12), up_yes, Skin.FindStyle("l"));
				else
					GUI.Box(new Rect(left, Screen.height / 6f, Screen.height / 12, Screen.height/12), up_no, Skin.FindStyle("l"));
			}
			
			// The Glock row uses the same rule with 150 + 150 * level, so the prices are 150, 300
			// and 450.
			if(Game_Stats.Upgrade_Glock < 3 && Game_Stats.money >= 150 + 150 * Game_Stats.Upgrade_Glock)
			{
				if(GUI.Button(new Rect(Screen.height / 12 * 4 + 10, Screen.height / 6f, Screen.height / 12 * 3, Screen.height / 12), (150 + 150 * Game_Stats.Upgrade_Glock).ToString(), Skin.button))
				{
					audio.PlayOneShot(click);
					Game_Stats.money -= (150 + 150 * Game_Stats.Upgrade_Glock);
					++Game_Stats.Upgrade_Glock;
				}
			}
			
			GUI.Box(new Rect(5, 2 * Screen.height / 6f, Screen.height / 12, Screen.height/12), gun[2], Skin.FindStyle("l"));
			// Pressing Lock plays the click sound and changes no state. The same holds for the
			// other Lock buttons below.
			if(GUI.Button(new Rect(Screen.height / 12 + 10, 2 * Screen.height / 6f, Screen.height / 12 * 3, Screen.height / 12), "Lock", Skin.button))
			{
				audio.PlayOneShot(click);
			}
			
			GUI.Box(new Rect(5, 3 * Screen.height / 6f, Screen.height / 12, Screen.height/12), gun[3], Skin.FindStyle("l"));
			if(GUI.Button(new Rect(Screen.height / 12 + 10, 3 * Screen.height / 6f, Screen.height / 12 * 3, Screen.height / 12), "Lock", Skin.button))
			{
				audio.PlayOneShot(click);
			}
			
			GUI.Box(new Rect(5, 4 * Screen.height / 6f, Screen.height / 12, Screen.height/12), gun[4], Skin.FindStyle("l"));
			if(GUI.Button(new Rect(Screen.height / 12 + 10, 4 * Screen.height / 6f, Screen.height / 12 * 3, Screen.height / 12), "Lock", Skin.button))
			{
				audio.PlayOneShot(click);
			}
			
			// Uzi row, shifted into the right half by Screen.width / 2. Its prices are 1000 + 1000
			// * level, so 1000, 2000 and 3000.
			GUI.Box(new Rect(Screen.width / 2, 0, Screen.height / 12, Screen.height/12), gun[5], Skin.FindStyle("l"));
			for(int i = 0; i < 3; ++i)
			{
				float left = Screen.height / 12 + i * Screen.height/12 + 10;
				if(i+1 <= Game_Stats.Upgrade_Uzi)
					GUI.Box(new Rect(Screen.width / 2 + left, 0, Screen.height / 12, Screen.height/12), up_yes, Skin.FindStyle("l"));
				else
					GUI.Box(new Rect(Screen.width / 2 + left, 0, Screen.height / 12, Screen.height/12), up_no, Skin.FindStyle("l"));
			}
			
			if(Game_Stats.Upgrade_Uzi < 3 && Game_Stats.money >= 1000 + 1000 * Game_Stats.Upgrade_Uzi)
			{
				if(GUI.Button(new Rect(Screen.width / 2 + Screen.height / 12 * 4 + 10, 0, Screen.height / 12 * 3, Screen.height / 12), (1000 + 1000 * Game_Stats.Upgrade_Uzi).ToString(), Skin.button))
				{
					audio.PlayOneShot(click);
					Game_Stats.money -= (1000 + 1000 * Game_Stats.Upgrade_Uzi);
					++Game_Stats.Upgrade_Uzi;
				}
			}
			
			GUI.Box(new Rect(Screen.width / 2, Screen.height / 6f, Screen.height / 12, Screen.height/12), gun[6], Skin.FindStyle("l"));
			if(GUI.Button(new Rect(Screen.width / 2 + Screen.height / 12 + 10, Screen.height / 6f, Screen.height / 12 * 3, Screen.height / 12), "Lock", Skin.button))
			{
				audio.PlayOneShot(click);
			}
			
			GUI.Box(new Rect(Screen.width / 2, 2 * Screen.height / 6f, Screen.height / 12, Screen.height/12), gun[7], Skin.FindStyle("l"));
			if(GUI.Button(new Rect(Screen.width / 2 + Screen.height / 12 + 10, 2 * Screen.height / 6f, Screen.height / 12 * 3, Screen.height / 12), "Lock", Skin.button))
			{
				audio.PlayOneShot(click);
			}
			
			GUI.Box(new Rect(Screen.width / 2, 3 * Screen.height / 6f, Screen.height / 12, Screen.height/12), gun[8], Skin.FindStyle("l"));
			if(GUI.Button(new Rect(Screen.width / 2 + Screen.height / 12 + 10, 3 * Screen.height / 6f, Screen.height / 12 * 3, Screen.height / 12), "Lock", Skin.button))
			{
				audio.PlayOneShot(click);
			}
			
			// Returns to the ability page, which clears the weapon choice again.
			if (GUI.Button(new Rect(0, Screen.height - buttonHeight, buttonHeight * 3, buttonHeight), "Back", Skin.button))
			{
				audio.PlayOneShot(click);
				second = false;
				first = true;
			}
								
			// Same scene load as the Menu button on the ability page.
			if (GUI.Button(new Rect(offsetX_Rect, Screen.height - buttonHeight, buttonHeight * 3, buttonHeight), "Menu", Skin.button))
			{
				audio.PlayOneShot(click);
				second = false;
				load = true;
				Application.LoadLevel(0);
			}
			
			// Moves on to the barricade page.
			if (GUI.Button(new Rect(Screen.width - buttonHeight * 3 - 10, Screen.height - buttonHeight, buttonHeight * 3, buttonHeight), "Next", Skin.button))
			{
				audio.PlayOneShot(click);
				second = false;
				third = true;
			}
				
			// Current money, shown at the lower right of the shop page.
			GUI.Label(new Rect(Screen.width / 2, 4 *Screen.height / 6f, Screen.width / 2, Screen.height - 4 *Screen.height / 6f),"Money: " + Game_Stats.money, Skin.label);
		}
		
		if (third == true)
		{
			// Barricade page. Each barricade's health cap is 100 plus 100 per barricade level. The
			// +1 button costs 10 and is shown while health is below the cap.
			GUI.Label(new Rect(5,5, Screen.width - 5, Screen.height), "Health left barricade:  " + Other_Global_Stats.Barricade_Left_Health, Skin.label);
			if(Other_Global_Stats.Barricade_Left_Health < 100 + Other_Global_Stats.Barricade_Left_Upgrade * 100 && Game_Stats.money >= 10)
				if (GUI.Button(new Rect(Screen.width - Screen.height / 18 * 3 * 3, 5, Screen.height / 18 * 3, Screen.height / 12), "+1", Skin.button))
				{
					audio.PlayOneShot(click);
					Game_Stats.money -= 10;
					++Other_Global_Stats.Barricade_Left_Health;
				}
			// The +10 button costs 100 and is shown only while health is at least 10 below the
			// cap, so it cannot push health past the cap. At level 1 the cap is 200, and +10 is
			// offered up to a health of 190.
			if(Other_Global_Stats.Barricade_Left_Health <= 90 + Other_Global_Stats.Barricade_Left_Upgrade * 100 && Game_Stats.money >= 100)
				if (GUI.Button(new Rect(Screen.width - Screen.height / 18 * 3 * 2, 5, Screen.height / 18 * 3, Screen.height / 12), "+10", Skin.button))
				{
					audio.PlayOneShot(click);
					Game_Stats.money -= 100;
					Other_Global_Stats.Barricade_Left_Health += 10;
				}
			// The +100 button costs 1000 and is shown while health is at most 100 times the level.
			// At level 1 that means a health of 100 or less; at level 0 it needs a health of 0 or
			// less.
			if(Other_Global_Stats.Barricade_Left_Health <= Other_Global_Stats.Barricade_Left_Upgrade * 100 && Game_Stats.money >= 1000)
				if (GUI.Button(new Rect(Screen.width - Screen.height / 18 * 3, 5, Screen.height / 18 * 3, Screen.height / 12), "+100", Skin.button))
				{
					audio.PlayOneShot(click);
					Game_Stats.money -= 1000;
					Other_Global_Stats.Barricade_Left_Health += 100;
				}
						
			GUI.Label(new Rect(5, Screen.height / 9, Screen.width - 5, Screen.height - Screen.height / 9), "Health rigth barricade: " + Other_Global_Stats.Barricade_Right_Health, Skin.label);
			// The right barricade uses the same caps and prices as the left one.
			if(Other_Global_Stats.Barricade_Right_Health < 100 + Other_Global_Stats.Barricade_Right_Upgrade * 100 && Game_Stats.money >= 10)
				if (GUI.Button(new Rect(Screen.width - Screen.height / 18 * 3 * 3, Screen.height / 9, Screen.height / 18 * 3, Screen.height / 12), "+1", Skin.button))
				{
					audio.PlayOneShot(click);
					Game_Stats.money -= 10;
					++Other_Global_Stats.Barricade_Right_Health;
				}
			if(Other_Global_Stats.Barricade_Right_Health <= 90 + Other_Global_Stats.Barricade_Right_Upgrade * 100 && Game_Stats.money >= 100)
				if (GUI.Button(new Rect(Screen.width - Screen.height / 18 * 3 * 2, Screen.height / 9, Screen.height / 18 * 3, Screen.height / 12), "+10", Skin.button))
				{
					audio.PlayOneShot(click);
					Game_Stats.money -= 100;
					Other_Global_Stats.Barricade_Right_Health += 10;
				}
			if(Other_Global_Stats.Barricade_Right_Health <= Other_Global_Stats.Barricade_Right_Upgrade * 100 && Game_Stats.money >= 1000)
				if (GUI.Button(new Rect(Screen.width - Screen.height / 18 * 3, Screen.height / 9, Screen.height / 18 * 3, Screen.height / 12), "+100", Skin.button))
				{
					audio.PlayOneShot(click);
					Game_Stats.money -= 1000;
					Other_Global_Stats.Barricade_Right_Health += 100;
				}
				
			GUI.Label(new Rect(5, Screen.height / 9 * 3, Screen.width - 5, Screen.height - Screen.height / 9 * 3), "Level left barricade: " + Other_Global_Stats.Barricade_Left_Upgrade, Skin.label);
			// A barricade level costs 500 + 1000 * level (500, 1500, then 2500), up to level 3.
			// Each level also adds 100 health, the same amount the cap rises by.
			if(Other_Global_Stats.Barricade_Left_Upgrade < 3 && Game_Stats.money >= 500 + 1000 * Other_Global_Stats.Barricade_Left_Upgrade)
			{
				if(GUI.Button(new Rect(Screen.width - Screen.height / 12 * 3, Screen.height / 9 * 3, Screen.height / 12 * 3, Screen.height / 12), (500 + 1000 * Other_Global_Stats.Barricade_Left_Upgrade).ToString(), Skin.button))
				{
					audio.PlayOneShot(click);
					Game_Stats.money -= (500 + 1000 * Other_Global_Stats.Barricade_Left_Upgrade);
					++Other_Global_Stats.Barricade_Left_Upgrade;
					Other_Global_Stats.Barricade_Left_Health += 100;
				}
			}
			
			GUI.Label(new Rect(5, Screen.height / 9 * 4, Screen.width - 5, Screen.height - Screen.height / 9 * 4), "Level rigth barricade: " + Other_Global_Stats.Barricade_Right_Upgrade, Skin.label);
			// Same level rule for the right barricade.
			if(Other_Global_Stats.Barricade_Right_Upgrade < 3 && Game_Stats.money >= 500 + 1000 * Other_Global_Stats.Barricade_Right_Upgrade)
			{
				if(GUI.Button(new Rect(Screen.width - Screen.height / 12 * 3, Screen.height / 9 * 4, Screen.height / 12 * 3, Screen.height / 12), (500 + 1000 * Other_Global_Stats.Barricade_Right_Upgrade).ToString(), Skin.button))
				{
					audio.PlayOneShot(click);
					Game_Stats.money -= (500 + 1000 * Other_Global_Stats.Barricade_Right_Upgrade);
					++Other_Global_Stats.Barricade_Right_Upgrade;
					Other_Global_Stats.Barricade_Right_Health += 100;
				}
			}
			
			// Returns to the weapon shop page.
			if (GUI.Button(new Rect(0, Screen.height - buttonHeight, buttonHeight * 3, buttonHeight), "Back", Skin.button))
			{
				audio.PlayOneShot(click);
				third = false;
				second = true;
			}
								
			if (GUI.Button(new Rect(offsetX_Rect, Screen.height - buttonHeight, buttonHeight * 3, buttonHeight), "Menu", Skin.button))
			{
				audio.PlayOneShot(click);
				third = false;
				load = true;
				Application.LoadLevel(0);
			}
			
			// Opens the weapon choice page.
			if (GUI.Button(new Rect(Screen.width - buttonHeight * 3 - 10, Screen.height - buttonHeight, buttonHeight * 3, buttonHeight), "Next", Skin.button))
			{
				audio.PlayOneShot(click);
				third = false;
				checkWeapon = true;
			}
			
			// Current money, shown near the bottom of the barricade page.
			GUI.Label(new Rect(5, Screen.height - Screen.height/10*2, Screen.width - 5, Screen.height/10*2), "Money: " + Game_Stats.money, Skin.label);
		}
		
		if (checkWeapon == true)
		{
			// Weapon choice page. A weapon can be selected only after it is bought (level above 0)
			// and while it is not already the chosen one.
			GUI.Box(new Rect(0,0,Screen.height/9,Screen.height/9), gun[0],Skin.FindStyle("l"));
			if (Game_Stats.Upgrade_Pistol > 0 && Game_Stats.isPistol == false)
				if(GUI.Button(new Rect(10 + Screen.height / 9,0,Screen.height/8*3,Screen.height/8), "Select", Skin.button))
				{
					audio.PlayOneShot(click);
					// Stats depend on the upgrade level. Level 1 gives 10 rounds, 1 damage and
					// reload 4; level 3 gives 20 rounds, 2 damage and reload 5.
					if(Game_Stats.Upgrade_Pistol == 1)
					{
						Player_Attack.ammunity = 10f;
						Game_Stats.damage = 1;
						Player_Attack.reload = 4f;
					}
					if(Game_Stats.Upgrade_Pistol == 2)
					{
						Player_Attack.ammunity = 15f;
						Game_Stats.damage = 1;
						Player_Attack.reload = 4f;
					}
					if(Game_Stats.Upgrade_Pistol == 3)
					{
						Player_Attack.ammunity = 20f;
						Game_Stats.damage = 2;
						Player_Attack.reload = 5f;
					}
					// Leaves exactly one weapon flag true, so this choice replaces any earlier
					// one.
					Game_Stats.isColt = false;
					Game_Stats.isDesertEagle = false;
					Game_Stats.isDSR = false;
					Game_Stats.isGlock = false;
					Game_Stats.isM_16 = false;
					Game_Stats.isPistol = true;
					Game_Stats.isSteyrAUG = false;
					Game_Stats.isStorm = false;
					Game_Stats.isUzi = false;
					weapon = "Pistol";
				}
			
			GUI.Box(new Rect(0,Screen.height/8f,Screen.height/9,Screen.height/9), gun[1],Skin.FindStyle("l"));
			if (Game_Stats.Upgrade_Glock > 0 && Game_Stats.isGlock == false)
				if(GUI.Button(new Rect(10 + Screen.height / 9,Screen.height/8,Screen.height/8*3,Screen.height/8), "Select", Skin.button))
				{
					audio.PlayOneShot(click);
					// Glock capacity grows 12, 16, 20 with its level, and damage reaches 3 at
					// level 3.
					if(Game_Stats.Upgrade_Glock == 1)
					{
						Player_Attack.ammunity = 12f;
						Game_Stats.damage = 2;
						Player_Attack.reload = 4f;
					}
					if(Game_Stats.Upgrade_Glock == 2)
					{
						Player_Attack.ammunity = 16f;
						Game_Stats.damage = 2;
						Player_Attack.reload = 5f;
					}
					if(Game_Stats.Upgrade_Glock == 3)
					{
						Player_Attack.ammunity = 20f;
						Game_Stats.damage = 3;
						Player_Attack.reload = 5f;
					}
					Game_Stats.isColt = false;
					Game_Stats.isDesertEagle = false;
					Game_Stats.isDSR = false;
					Game_Stats.isGlock = true;
					Game_Stats.isM_16 = false;
					Game_Stats.isPistol = false;
					Game_Stats.isSteyrAUG = false;
					Game_Stats.isStorm = false;
					Game_Stats.isUzi = false;
					weapon = "Glock";
				}
						
			// These icons have no Select button and are drawn for display only.
			GUI.Box(new Rect(0,2 * Screen.height/8f,Screen.height/9,Screen.height/9), gun[2],Skin.FindStyle("l"));
			GUI.Box(new Rect(0,3 * Screen.height/8f,Screen.height/9,Screen.height/9), gun[3],Skin.FindStyle("l"));
			GUI.Box(new Rect(0,4 * Screen.height/8f,Screen.height/9,Screen.height/9), gun[4],Skin.FindStyle("l"));
			GUI.Box(new Rect(Screen.width / 2,0,Screen.height/9,Screen.height/9), gun[5],Skin.FindStyle("l"));
			if (Game_Stats.Upgrade_Uzi > 0 && Game_Stats.isUzi == false)
				if(GUI.Button(new Rect(Screen.width / 2 + 10 + Screen.height / 9,0,Screen.height/8*3,Screen.height/8), "Select", Skin.button))
				{
					audio.PlayOneShot(click);
					// Uzi capacity grows 25, 30, 35 with its level, and reload grows 3, 4, 5.
					if(Game_Stats.Upgrade_Uzi == 1)
					{
						Player_Attack.ammunity = 25f;
						Game_Stats.damage = 1;
						Player_Attack.reload = 3f;
					}
					if(Game_Stats.Upgrade_Uzi == 2)
					{
						Player_Attack.ammunity = 30f;
						Game_Stats.damage = 1;
						Player_Attack.reload = 4f;
					}
					if(Game_Stats.Upgrade_Uzi == 3)
					{
						Player_Attack.ammunity = 35f;
						Game_Stats.damage = 2;
						Player_Attack.reload = 5f;
					}
					Game_Stats.isColt = false;
					Game_Stats.isDesertEagle = false;
					Game_Stats.isDSR = false;
					Game_Stats.isGlock = false;
					Game_Stats.isM_16 = false;
					Game_Stats.isPistol = false;
					Game_Stats.isSteyrAUG = false;
					Game_Stats.isStorm = false;
					Game_Stats.isUzi = true;
					weapon = "Uzi";
				}
			
			GUI.Box(new Rect(Screen.width / 2,Screen.height / 8,Screen.height/9,Screen.height/9), gun[6],Skin.FindStyle("l"));
			GUI.Box(new Rect(Screen.width / 2,2 * Screen.height/8,Screen.height/9,Screen.height/9), gun[7],Skin.FindStyle("l"));
			GUI.Box(new Rect(Screen.width / 2,3 * Screen.height/8,Screen.height/9,Screen.height/9), gun[8],Skin.FindStyle("l"));
			
			// Shows the chosen weapon's name and the capacity, damage and reload its Select wrote.
			GUI.Label(new Rect(0,5 * Screen.height/8, Screen.width, Screen.height - 5 * Screen.height/8), "Select weapon: " + weapon, Skin.label);
			// Day shows loadLevel, which is also the scene that Play loads.
			GUI.Label(new Rect(Screen.width / 2,5 * Screen.height/8, Screen.width / 2, Screen.height - 5 * Screen.height/8), "Day: " + Other_Global_Stats.loadLevel, Skin.label);
			GUI.Label(new Rect(0,6 * Screen.height/8, Screen.width, Screen.height - 6 * Screen.height/8), "Capacity: " + Player_Attack.ammunity, Skin.label);
			GUI.Label(new Rect(Screen.width / 3,6 * Screen.height/8, Screen.width * 2 / 3, Screen.height - 6 * Screen.height/8), "Damage: " + Game_Stats.damage, Skin.label);
			GUI.Label(new Rect(Screen.width / 3 * 2,6 * Screen.height/8, Screen.width / 3, Screen.height - 6 * Screen.height/8), "Reload: " + Player_Attack.reload, Skin.label);
				
			if (GUI.Button(new Rect(0, Screen.height - buttonHeight, buttonHeight * 3, buttonHeight), "Back", Skin.button))
			{
				audio.PlayOneShot(click);
				// Going back clears the choice, so Play stays hidden until the next Select.
				ResetWeapon();
				checkWeapon = false;
				third = true;
			}
								
			if (GUI.Button(new Rect(offsetX_Rect, Screen.height - buttonHeight, buttonHeight * 3, buttonHeight), "Menu", Skin.button))
			{
				audio.PlayOneShot(click);
				checkWeapon = false;
				load = true;
				// This button loads the scene by the name Menu, where the other Menu buttons load
				// scene index 0.
				Application.LoadLevel("Menu");
			}
			
			// Play appears once damage, reload or capacity is non-zero. After ResetWeapon, only a
			// Select in this class sets them.
			if(Game_Stats.damage != 0 || Player_Attack.reload != 0 || Player_Attack.ammunity != 0)
				if (GUI.Button(new Rect(Screen.width - buttonHeight * 3 - 10, Screen.height - buttonHeight, buttonHeight * 3, buttonHeight), "Play", Skin.button))
				{
					// The enemy count of 40 is written before the load so the next level reads it.
					Other_Global_Stats.enemy_Count = 40;
					audio.PlayOneShot(click);
					checkWeapon = false;
					load = true;
					Application.LoadLevel(Other_Global_Stats.loadLevel);
				}
		}
		
		// Drawn after all the page controls, so the loading text sits above anything drawn earlier
		// in this pass.
		if (load)
			GUI.Label(new Rect(0, 0, Screen.width, Screen.height), "Loading...", Skin.FindStyle("LOADING"));
	}
	
	/// <summary>
	/// Clears all nine weapon flags, zeroes capacity, damage and reload, and empties the shown
	/// name. The zeroed stats are what hide the Play button.
	/// </summary>
	void ResetWeapon () 
	{
		Game_Stats.isColt = false;
		Game_Stats.isDesertEagle = false;
		Game_Stats.isDSR = false;
		Game_Stats.isGlock = false;
		Game_Stats.isM_16 = false;
		Game_Stats.isPistol = false;
		Game_Stats.isSteyrAUG = false;
		Game_Stats.isStorm = false;
		Game_Stats.isUzi = false;
		Player_Attack.ammunity = 0f;
		Game_Stats.damage = 0;
		Player_Attack.reload = 0f;
		weapon = "";
	}
}
