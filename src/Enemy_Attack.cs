using UnityEngine;
using System;

/// <summary>
/// Deals damage to a barricade or the player it stays in contact with, at most once per second of
/// accumulated physics time.
/// </summary>
public class Enemy_Attack : MonoBehaviour
{
    #region Variable declaration
    //Private
    private float Attack_Delay = 0; //Задержка действий между атаками
    private int damage = 0; //Урон зомби

	//Public
	public AudioClip[] Player_Attack_Sounds = new AudioClip[3]; //Масив звуков
	public AudioClip[] Barricade_Attack_Sounds = new AudioClip[5]; //Массив звуков
	#endregion

	#region Monobehaviour methods
	private void Start()
	{
		// Damage equals the current level number, so level 3 zombies take 3 health per hit.
		damage = Other_Global_Stats.loadLevel; //Урон, равный уровню
	}

    private void OnTriggerStay2D(Collider2D other)
    {
        // The delay only grows while a target stays in the trigger; it carries over between
        // contacts because nothing resets it on exit.
        if (Attack_Delay >= 1) //Если задержка больше или равно единицы
        {
            if (other.tag == "Barricade") //Если баррикада
            {
                other.GetComponent<Game_Barricade>().health -= damage; //Урон по баррикаде
                // Random.Range with int arguments excludes the upper bound, so any index into the
                // array is valid; an empty array would throw.
                int val = UnityEngine.Random.Range(0, Barricade_Attack_Sounds.Length); //То случайный звук

                audio.PlayOneShot(Barricade_Attack_Sounds[val]); //То отиграть звук

                Attack_Delay = 0; //Обнуление задержки
            }

            if(other.tag == "Player") //То же самое с игроком
            {
                other.GetComponent<Player_Stats>().health -= damage; //Урон по игроку
                int val = UnityEngine.Random.Range(0, Player_Attack_Sounds.Length); //То случайный звук

                audio.PlayOneShot(Player_Attack_Sounds[val]); //Отиграть звук

                Attack_Delay = 0; //Обнуоение задержки
            }
        }
        else if (other.tag == "Barricade" || other.tag == "Player") //Иначе, если цель
        {
            // fixedDeltaTime is used because trigger callbacks run on the physics step, not per
            // frame; only a target's callback counts, so doors and bullets don't speed it up.
            Attack_Delay += Time.fixedDeltaTime; //Временая задержка
        }
    }
	#endregion
}
