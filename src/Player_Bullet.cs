using UnityEngine;

public class Player_Bullet : MonoBehaviour {

	public GameObject Blood;

	private bool isHit;

	void Start () {
		// A bullet that hits nothing removes itself after a second, well off the screen.
		Destroy(gameObject, 1f);
	}

	void OnTriggerEnter2D(Collider2D other){
		Enemy_Stats enemy = other.GetComponent<Enemy_Stats>();

		// Anything that is not a zombie is passed, and a bullet hits one zombie once.
		if(enemy == null || isHit){
			return;
		}

		isHit = true;
		// The weapon's damage plus the Damage attribute.
		enemy.health -= Game_Stats.damage + Game_Stats.Damage;

		Instantiate(Blood, transform.position, Quaternion.identity);
		Destroy(gameObject);
	}
}
