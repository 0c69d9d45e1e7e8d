/*
 * Fires bullets toward the clicked half of the screen and refills the clip after a timed reload.
 * Start clears reload progress, fills cur_ammunity from the static ammunity, and picks single-shot
 * or held-button automatic fire from the weapon flags in Game_Stats. Update spawns Bullet
 * rigidbodies and spends ammunition, while FixedUpdate counts reload time once the clip is empty.
 * The static ammo and reload values are shared with other scripts, such as the HUD in
 * Player_Stats, and both loops stop while Player_Move.isPause is set.
 */
using UnityEngine;

public class Player_Attack : MonoBehaviour {

	public AudioClip Attack_Sound, Reload_Sound, Null_Ammunity_Sound;
	public Rigidbody2D Bullet;
	public Transform GO;

	public static float ammunity, cur_ammunity, reload, cur_reload;
	public static bool isFlip;

	private bool activeAttack;
	private float delayAttack;

	void Start () {
		cur_reload = 0;
		cur_ammunity = ammunity;

		// These three weapons fire automatically: holding the button shoots every 0.1 s instead of
		// once per press.
		if (Game_Stats.isM_16 || Game_Stats.isSteyrAUG || Game_Stats.isUzi) {
			activeAttack = true;
		} else {
			activeAttack = false;
		}
	}

	void Update () {
		if(Player_Move.isPause){
			return;
		}

		float X = Input.mousePosition.x;
		// Z is measured from the top of the screen; shots only register between one ninth and
		// eight ninths of the height, so with a height of 900 Z must lie between 100 and 800.
		float Z = Screen.height - Input.mousePosition.y;

		//Player Attack
		if(!activeAttack){
			if (Input.GetMouseButtonDown(0) && Z < Screen.height - Screen.height / 9 && Z > Screen.height / 9){
				if(cur_ammunity <= 0){
					audio.PlayOneShot(Null_Ammunity_Sound);
				}

				if(cur_ammunity != 0){
					if (X < Screen.width /2){
						Rigidbody2D attack = Instantiate(Bullet, transform.position, Quaternion.identity) as Rigidbody2D;
						// Vertical spread is random in [-5 + Accuracy, 5 - Accuracy], so Accuracy
						// 2 gives ±3.
						attack.velocity = new Vector2(-30, Random.Range(-5 + Game_Stats.Accuracy, 5 - Game_Stats.Accuracy));
					}else{
						Rigidbody2D attack = Instantiate(Bullet, transform.position, Quaternion.identity) as Rigidbody2D;
						attack.velocity = new Vector2(30, Random.Range(-5 + Game_Stats.Accuracy, 5 - Game_Stats.Accuracy));
					}

					audio.PlayOneShot(Attack_Sound);

					cur_ammunity--;
				}
			}
		}else if(delayAttack >= 0.1f){
			if (Input.GetMouseButton(0) && Z < Screen.height - Screen.height / 9 && Z > Screen.height / 9){
				delayAttack = 0;

				if(cur_ammunity <= 0){
					audio.PlayOneShot(Null_Ammunity_Sound);
				}

				if(cur_ammunity != 0){
					if (X < Screen.width /2){
						Rigidbody2D attack = Instantiate(Bullet, transform.position, Quaternion.identity) as Rigidbody2D;
						attack.velocity = new Vector2(-30, Random.Range(-5 + Game_Stats.Accuracy, 5 - Game_Stats.Accuracy));
					}else{
						Rigidbody2D attack = Instantiate(Bullet, transform.position, Quaternion.identity) as Rigidbody2D;
						attack.velocity = new Vector2(30, Random.Range(-5 + Game_Stats.Accuracy, 5 - Game_Stats.Accuracy));
					}

					audio.PlayOneShot(Attack_Sound);

					cur_ammunity--;
				}
			}
		}else{
			// The delay only grows here, so after a shot about 0.1 s of frames must pass; if the
			// button is not held it stays at 0.1 or more, and the next press fires at once.
			delayAttack += Time.deltaTime;
		}
	}

	void FixedUpdate () {
		if(Player_Move.isPause){
			return;
		}

		//Reload
		if(cur_reload <= reload && cur_ammunity == 0){
			// With reload = 2, 2 seconds of physics steps pass before the clip refills.
			cur_reload += Time.fixedDeltaTime;
		}else if(cur_reload >= reload && cur_ammunity == 0){
			// Reached once cur_reload has passed reload, so the clip refills and the counter
			// restarts for the next empty clip.
			cur_ammunity = ammunity;
			cur_reload = 0;

			audio.PlayOneShot(Reload_Sound);
		}
	}
}
