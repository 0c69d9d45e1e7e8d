using System;
using UnityEngine;

/// <summary>
/// Spawns count zombies from this point, one every delayTime seconds, then destroys itself.
/// </summary>
public class Enemy_Create : MonoBehaviour
{
    #region Variable declaration
    //Public
    public int count; //Количество зомби
    public int delayTime; //Время спавна
    public Rigidbody2D[] Zombie = new Rigidbody2D[5]; //Массив зомби

    //Private
    private int spawned;//Количество выпущенных зомби
    private float delay; //Задержка спавна
    #endregion

    #region Monobehaviour methods
	private void Update()
	{
		if (delay >= delayTime) //Если задержка больше или равно время спавна
		{
				// The spawner removes itself only after a further full delay once the last zombie
				// is out; a count below one never matches and spawns forever.
				if (spawned != count) //Если выпущенное кол-во != общему количеству
				{
						int val = UnityEngine.Random.Range(0, Zombie.Length); //То рандомный зомби
						Instantiate(Zombie[val], gameObject.transform.position, gameObject.transform.rotation); //Его спавн

						spawned++; //Кол-во +1

						// Resetting here means the first spawn waits a full delayTime from scene
						// start.
						delay = 0; //Обнуление задержки
				}
		else //Иначе
				{
						Destroy(gameObject); //Уничтожить 
				}
		}
		else //Иначе
		{
			delay += Time.deltaTime; //Увеличение задержки
		}
	}
	#endregion
}
