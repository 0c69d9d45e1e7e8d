using UnityEngine;

/// <summary>
/// Walks a zombie toward its current target along x, and moves it 3 units up or down while it
/// stands in a door trigger.
/// </summary>
public class Enemy_Move : MonoBehaviour 
{
	#region Variable declaration
	//Public
	public Transform attackCheck; //Трансфорд точки проверки
	public LayerMask Barricade_Left_Mask; //Маска левой баррикады
	public LayerMask Barricade_Right_Mask; //Маска правой баррикады
	public LayerMask Player_Mask; //Маска игрока

	//Private
	private GameObject target; //Текущйи обьект на который нужно переметиться
	private float maxSpeed = 1; //Максимальная скорость зомби

	private bool isPlayerRigth; //Правее игрока
	private bool[] isDoor = new bool[4]; //Массив был ли он у двери
	private bool isConnect_Barricade_Left; //был ли он рядом с левой баррикадой
	private bool isConnect_Barricade_Right; //был ли он рядом с правой баррикадой
	private bool isConnect_Player; //Видел ли игрока

	private Animator anim; //Аниматор

	private int moving; //Направления бега

	private bool findDoor; //Нашел ли дверь
	#endregion

	#region Monobehaviour methods
	private void Start()
	{
		anim = GetComponent<Animator> (); //Получение аниматора
		target = GameObject.FindWithTag ("Player"); //Поиск игрока

		// Sprites start facing left; flipping here keeps isPlayerRigth matching the scale sign.
		if (target.transform.position.x > gameObject.transform.position.x) //Если игрок правее
		{
			Flip (); //То отзеркалить
		}
	}

	private void Update()
	{
		// Higher y is the first floor here: y 5 or more is first floor, 4 or less is second.
		if (gameObject.transform.position.y >= 5) //Если на первом этаже
		{
			// Only retargets from a door back to the player; a player target is left alone.
			if (target.transform.position.y <= 4 && target.collider2D.tag != "Player")  //А игрок на втором
			{
				target = GameObject.FindWithTag ("Player"); //Игрок выбран
				findDoor = false; //Дверь не опознана
			}
		}

		// Player counts as on the first floor only for y between 5 and 6.5.
		if (target.transform.position.y >= 5 && target.transform.position.y <= 6.5 && target.collider2D.tag == "Player") //Если игрок на первом этаже
		{
			if (gameObject.transform.position.y <= 4) //А Зомби на втором
			{
				target = GameObject.FindWithTag ("Door_1"); //Нужно выбрать первую дверь
				findDoor = true; //Дверь опознана
			}
		}
			
		// Runs every frame while inside a door trigger, so the zombie keeps moving by 3 each frame
		// until the exit trigger clears the flags.
		if (findDoor) //Если дверь опознана
		{
			if (isDoor [0] || isDoor [2]) //И дверь первая или третья
			{
				transform.position = new Vector3 (transform.position.x, transform.position.y + 3f, transform.position.z); //То перетещяемся вверх
			}
			if (isDoor [1] || isDoor [3]) //А если вторая или четвертая
			{
				transform.position = new Vector3 (transform.position.x, transform.position.y - 3f, transform.position.z); //То перемещяемся вниз
			}
		}
	}

	/// <summary>
	/// Stops movement while in range of a target and plays the death animation once health reaches
	/// zero.
	/// </summary>
	private void FixedUpdate()
	{
		if (gameObject.GetComponent<Enemy_Stats> ().health > 0) //Если здоровье больше 0
		{
			isConnect_Barricade_Left = Physics2D.OverlapCircle (attackCheck.position, 0.1f, Barricade_Left_Mask); //Провека, рядом или нет
			isConnect_Barricade_Right = Physics2D.OverlapCircle (attackCheck.position, 0.1f, Barricade_Right_Mask);//Провека, рядом или нет
			isConnect_Player = Physics2D.OverlapCircle (attackCheck.position, 0.1f, Player_Mask); //Проверка, рядом или нет

			moving = 0; //Нет бега

			// The three checks use a 0.1 radius circle at attackCheck, so contact depends on where
			// that point sits relative to the sprite.
			if (isConnect_Barricade_Left || isConnect_Barricade_Right || isConnect_Player) //Если хоть один объект рядом
			{
				anim.SetBool ("Attack", true); //То атаковать
			}
			else
			{
				anim.SetBool ("Attack", false); //Иначе не атаковать
			}

			if (anim.GetBool ("Attack")) //Если атака
			{
				rigidbody2D.velocity = new Vector2 (0, rigidbody2D.velocity.y); //Остановка
				return; //Конец обработки
			}

			if (target.transform.position.x < gameObject.transform.position.x) //Если игрок левее
			{
				if (isPlayerRigth) //А мы правее
				{
					Flip (); //То отзеркалить
				}

				// When the target has the same x, moving stays 0 and the zombie stops.
				moving = -1; //Бег на лево
			}

			if (target.transform.position.x > gameObject.transform.position.x) //Если игрок правее
			{
				if (!isPlayerRigth) //А мы не правее
				{
					Flip(); //То отзеркалить
				}

				moving = 1; //Бег на право
			}

			rigidbody2D.velocity = new Vector2 (maxSpeed * moving, rigidbody2D.velocity.y); //Перемещение
			moving = 0; //Обнуление бега

			anim.SetFloat ("Speed", Mathf.Abs (rigidbody2D.velocity.x)); //Устанавливаение скорости
		}
		else //Иначе
		{
			anim.SetBool ("Die", true); //То анимация смерти
			rigidbody2D.velocity = new Vector2 (0, rigidbody2D.velocity.y); //Остановка
		}
	}
	#endregion

	#region Private methods
	/// <summary>
	/// Must be the only place that toggles isPlayerRigth, or facing and scale drift apart.
	/// </summary>
	private void Flip()
	{
		isPlayerRigth = !isPlayerRigth; //Замена правее на противоположное
		Vector3 theScale = transform.localScale; //Получение локального масштаба
		theScale.x *= -1; //Зеркальное отражение
		transform.localScale = theScale; //Установка зеркального отражения
	}
	#endregion

	#region Trigger methods
	private void OnTriggerEnter2D(Collider2D other)
	{
		for (int i = 0; i < 4; i++) //Цикл для каждой двери
		{
			// Tags Door_1 to Door_4 map to indices 0 to 3.
			if(other.tag == ("Door_" + (i + 1))) //Тег двери
			{
				isDoor[i] = true; //Был у двери
			}
		}
	}

	private void OnTriggerExit2D(Collider2D other)
	{
		// Leaving any door clears all four flags, so overlapping doors cancel each other.
		if (other.tag == "Door_1" || other.tag == "Door_2" || other.tag == "Door_3" || other.tag == "Door_4") //Если тег дверь
		{
			isDoor [0] = false; //Вышел из двери
			isDoor [1] = false; //Вышел из двери
			isDoor [2] = false; //Вышел из двери
			isDoor [3] = false; //Вышел из двери
		}
	}
	#endregion
}
