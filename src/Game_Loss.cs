/*
 * Shows an end screen of text rows and two buttons: one opens an external store page, the other
 * loads the menu scene. Start works out font sizes, button height and the menu button's x position
 * from the screen size once, and OnGUI reuses them on every GUI event.
 */
using UnityEngine;

public class Game_Loss : MonoBehaviour
{
	#region Private variable declaration
	private float buttonHeight; //Высота кнопок
	private float offsetX_Rect; //Смещение кнопок по X
	#endregion

	#region Public variable declaration
	public GUISkin Skin; //Ссылки на GUISkin
	public AudioClip Click; //Ссылка на звук
	#endregion

	#region Monobehaviour methods
	void Start()
	{
		// The sizes are written into the referenced skin itself and scale with screen height; at
		// 1080 pixels, integer division gives 43 for buttons.
		Skin.button.fontSize = Screen.height / 25; //Размер шрифта кнопок
		Skin.label.fontSize = Screen.height / 10; //Размер шрифта лейблов
		Skin.FindStyle("OTHER").fontSize = Screen.height / 30; //Размер шрифта Описание

		// Integer division happens before the float is stored, so 1080 gives 135. The offset
		// centres a button three heights wide: a width of 1920 gives 960 - 202.5 = 757.5.
		buttonHeight = Screen.height / 8; //Высота кнопок
		offsetX_Rect = (Screen.width / 2) - buttonHeight * 3f / 2f; //Расположение кнопок
	}

	void OnGUI()
	{
		// Each row moves down by a fifteenth of the screen height, an integer step.
		GUI.Label (new Rect (0, Screen.height / 15, Screen.width, Screen.height), "Thanks for playing this trial game. Infection: Defense is home", Skin.FindStyle("OTHER")); //Лейбл описания
		GUI.Label (new Rect (0, 2 * Screen.height / 15, Screen.width, Screen.height), "Full version of the game, you can download this link.", Skin.FindStyle("OTHER")); //Второй лейбл

		// Five button heights wide, and centred by the same half-width arithmetic.
		if (GUI.Button (new Rect (Screen.width / 2 - (buttonHeight * 5f) / 2f, 3 * Screen.height / 15, buttonHeight * 5f, buttonHeight), "DOWNLOAD FULL VERSION", Skin.button)) //Кнопка для скачивания
		{
			Application.OpenURL ("https://play.google.com/store/apps/details?id=com.ZenroVel.InfectionDefenderHome.FULL"); //Скачивания
		}

		GUI.Label (new Rect (0, 6 * Screen.height / 15, Screen.width, Screen.height), "What you will see in the full version:", Skin.FindStyle("OTHER")); //Лейбл
		GUI.Label (new Rect (0, 7 * Screen.height / 15, Screen.width, Screen.height), "-: 9 weapons", Skin.FindStyle("OTHER")); //Лейбл
		GUI.Label (new Rect (0, 8 * Screen.height / 15, Screen.width, Screen.height), "-: 25 days of survival", Skin.FindStyle("OTHER")); //Лейбл
		GUI.Label (new Rect (0, 9 * Screen.height / 15, Screen.width, Screen.height), "-: 3-level home", Skin.FindStyle("OTHER")); //Лейбл
		GUI.Label (new Rect (0, 10 * Screen.height / 15, Screen.width, Screen.height), "-: More features", Skin.FindStyle("OTHER")); //Лейбл
		GUI.Label (new Rect (0, 11 * Screen.height / 15, Screen.width, Screen.height), "-: More zombie", Skin.FindStyle("OTHER")); //Лейбл
		GUI.Label (new Rect (0, 12 * Screen.height / 15, Screen.width, Screen.height), "-: And much more in the full game", Skin.FindStyle("OTHER")); //Лейбл

		// Uses the offset from Start, so a resize after Start doesn't re-centre this button.
		if (GUI.Button (new Rect (offsetX_Rect, Screen.height - buttonHeight, buttonHeight * 3, buttonHeight), "Menu", Skin.button)) //Кнопка возврата
		{
			audio.PlayOneShot (Click); //Звук

			Application.LoadLevel ("Menu"); //Загрузка меню
		}
	}
	#endregion
}
