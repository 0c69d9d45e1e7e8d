using UnityEngine;
using System;

/// <summary>
/// Sets a barricade's sprite and health from saved upgrade values, and draws a health bar that
/// shrinks and shifts from green to red.
/// </summary>
public class Game_Barricade : MonoBehaviour
{
	#region Variable declaration
	//Public
	public Transform Bar; //Полоска
	public Sprite[] Barricade_Level_Sprite = new Sprite[4]; //Массив развикий баррикад

	[HideInInspector]
	public float health; //Здоровье

	//Private
	private int this_Barricade; //Какая баррикада 
	private float maxHealth; //Максимальное здоровье
	#endregion

	#region Monobehaviour methods
	private void Start()
	{
		// The object's name selects left or right; any other name leaves health at 0 and the
		// barricade is destroyed below.
		for (int i = 0; i < 4; i++) //Цикл 4 раза
		{
			if (gameObject.name == "Left_Barricade") //Если левая
			{
				// Sprite names are read as a number after their first 10 characters; that number
				// minus 1 must equal the upgrade level, and a name without a number there throws.
				if (Convert.ToInt32 (Barricade_Level_Sprite [i].name.Remove (0, 10)) - 1 == Other_Global_Stats.Barricade_Left_Upgrade) //Если номер спрайта соответствует уровню улучшения
				{
					gameObject.GetComponent<SpriteRenderer> ().sprite = Barricade_Level_Sprite [i];
				}

				health = Other_Global_Stats.Barricade_Left_Health;
			}

			if (gameObject.name == "Right_Barricade") //То же самое
			{
				if (Convert.ToInt32 (Barricade_Level_Sprite [i].name.Remove (0, 10)) - 1 == Other_Global_Stats.Barricade_Right_Upgrade) //То же самое
				{
					gameObject.GetComponent<SpriteRenderer> ().sprite = Barricade_Level_Sprite [i];
				}

				health = Other_Global_Stats.Barricade_Right_Health;
			}
		}

		// maxHealth is the full health at load, the bar's denominator; a barricade loaded damaged
		// shows a full bar.
		maxHealth = health; //Текущее равно максимальному здоровью

		if (health <= 0) //Если здоровье меньше или равно 0
		{
			Destroy (gameObject); //То уничтожить
		}
	}

	private void Update()
	{
		if (health <= 0) //Если здоровье меньше или равно 0
		{
			// Clamped to 0 so the saved value does not go negative.
			health = 0; //То обнулить

			if (gameObject.name == "Left_Barricade") //Если левая
			{
				Other_Global_Stats.Barricade_Left_Health = 0; //То сбросить значения
			}

			if (gameObject.name == "Right_Barricade") //То же самое
			{
				Other_Global_Stats.Barricade_Right_Health = 0; //То же самое
			}

			Destroy (gameObject); //Уничтожить
		}

		// Fraction 0.5 gives half width and a colour halfway between red and green.
		Bar.renderer.material.color = Color.Lerp(Color.red, Color.green, health/maxHealth); //Градиент менжду текущим и максимальным
		Bar.localScale = new Vector2 (health / maxHealth, 1); //Установка полоски в зависимости от состояния здоровья
	}

	private void FixedUpdate()
	{
		if (gameObject.name == "Left_Barricade") //Если левая
		{
			// Copying every physics step keeps the global value current so Enemy_Stats.Save
			// keeps the damaged health.
			Other_Global_Stats.Barricade_Left_Health = Convert.ToInt32 (health); //Сохранение здоровья
		}

		if (gameObject.name == "Right_Barricade") //То же самое
		{
			Other_Global_Stats.Barricade_Right_Health = Convert.ToInt32 (health); //То же самое
		}
	}
	#endregion
}
