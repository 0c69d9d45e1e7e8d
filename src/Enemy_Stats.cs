using UnityEngine;
using System;

/// <summary>
/// Holds a zombie's health and, on death, pays rewards and ends the wave when it was the last
/// zombie.
/// </summary>
public class Enemy_Stats : MonoBehaviour 
{
	#region Variable declaration
	//Public

	[HideInInspector]
	public int health; //Здоровье
	[HideInInspector]
	public bool die; //Отслеживание умер или нет
	public AudioClip[] Dead_Sound = new AudioClip[10]; //Массив звуков смерти

	//Private
	private int getGold; //Количество денег после убийства
	private int getScore; //Очки после уийства
	#endregion

	#region Monobehaviour methods
	private void Start()
	{
		// At level 2 a zombie has 8 health, gives 12 money and 13 points more than at level 1,
		// i.e. 26 score.
		health = Other_Global_Stats.loadLevel * 4; //Здоровье = текущий уровень * 4
		getGold = Other_Global_Stats.loadLevel * 6; //Денег = текущйи уровень * 6
		getScore = Other_Global_Stats.loadLevel * 13; //Очки = текущий уровень * 13
	}

	private void FixedUpdate()
	{
		// The die flag keeps the rewards and counter decrement from repeating during the one
		// second before destroy.
		if (die) //Если умер
		{
			return; //Не обрабатывать
		}
		else //Иначе
		{
			if(health <= 0) //Здоровье меньше или равно 0
			{
				// Each Educate point adds 3 to both money and score per kill.
				Game_Stats.money += (getGold + Game_Stats.Educate * 3); //Прибавить деньги
				Game_Stats.score += (getScore + Game_Stats.Educate * 3); //Прибавить очки

				Other_Global_Stats.enemy_Count--; //Зомби в игре -1
				Game_Stats.killedZombie++; //Убитых зомби +1

				die = true; //Установка, что умер

				int val = UnityEngine.Random.Range(0, Dead_Sound.Length); //Случайный номер для звука

				Camera.main.audio.PlayOneShot(Dead_Sound[val]); //Воспроизведения звука

				// enemy_Count must equal the total of zombies for the wave, or the wave ends early
				// or never.
				if(Other_Global_Stats.enemy_Count == 0) //Если нет зомби
				{
					// Level is raised before Save so the saved level is the next day.
					Other_Global_Stats.loadLevel++; //Переключить на уровень выше
					Game_Stats.point++; //Добавить очки

					Save (); //Сохранение

					The_Stats_Scene.load = false; //Статистика не готова
					The_Stats_Scene.first = true; //Это первый день

					// Level 6 is the last; finishing level 5 loads the win scene.
					if(Other_Global_Stats.loadLevel == 6) //Если уровень = 6
					{
						Application.LoadLevel("Win_Final"); //То закончить игру
					}
					else
					{
						Application.LoadLevel("Up_Stats"); //Иначе обновить уровень
					}
				}

				Destroy(gameObject, 1); //Уничтожить через 1 сек
			}
		}
	}

	/// <summary>
	/// Writes all progress to PlayerPrefs; it is only called here, when a wave is cleared.
	/// </summary>
	private void Save()
	{
		//Сохранение всех параметров, чтобы они не сбрасывались

		PlayerPrefs.SetInt ("Pistol", Game_Stats.Upgrade_Pistol);
		PlayerPrefs.SetInt ("Glock", Game_Stats.Upgrade_Glock);
		PlayerPrefs.SetInt ("Uzi", Game_Stats.Upgrade_Uzi);
		PlayerPrefs.SetInt ("Barricade_Left_Upgrade", Other_Global_Stats.Barricade_Left_Upgrade);
		PlayerPrefs.SetInt ("Barricade_Right_Upgrade", Other_Global_Stats.Barricade_Right_Upgrade);
		PlayerPrefs.SetInt ("level", Other_Global_Stats.loadLevel);
		PlayerPrefs.SetInt ("Barricade_Left_Health", Other_Global_Stats.Barricade_Left_Health);
		PlayerPrefs.SetInt ("Barricade_Right_Health", Other_Global_Stats.Barricade_Right_Health);
		PlayerPrefs.SetInt ("Health", Game_Stats.Health);
		PlayerPrefs.SetInt ("Educate", Game_Stats.Educate);
		PlayerPrefs.SetInt ("Accuracy", Game_Stats.Accuracy);
		PlayerPrefs.SetInt ("Speed", Game_Stats.Speed);
		PlayerPrefs.SetInt ("Damage", Game_Stats.Damage);
		PlayerPrefs.SetInt ("Score", Game_Stats.score);
		PlayerPrefs.SetInt ("Point", Game_Stats.point);
		PlayerPrefs.SetInt ("Money", Game_Stats.money);
		PlayerPrefs.SetInt ("Killed", Game_Stats.killedZombie);
	}
	#endregion
}
