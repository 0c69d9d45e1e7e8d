/*
 * Moves the player with on-screen pads, turns it toward the pointer, plays footsteps and draws the
 * pause menu and door buttons. Update uses a linecast to the child "isGround" to tell whether
 * grass is underfoot. FixedUpdate reads the pads, sets the horizontal velocity, flips facing by
 * the pointer's screen half and feeds the animator's Speed. OnGUI draws the pads and a pause
 * button that sets Time.timeScale to 0 and the static isPause read by other player scripts. The
 * trigger callbacks record the door tag being touched so OnGUI can offer a move of 3 units up or
 * down.
 */
using UnityEngine;

public class Player_Move : MonoBehaviour {

	public static bool isPause;
	public GUISkin Skin;
	public AudioClip[] Grass_Sound = new AudioClip[2];
	public AudioClip[] Wood_Sound = new AudioClip[4];
	public AudioClip Door_Sound;

	public static bool isFacingRight;

	private float maxSpeed = 5;

	private Animator anim;
	private int moving = 0;
	private Transform ground;
	private bool isGround_Grass;
	private bool[] isDoor = new bool[4];
	private float soundDelay;

	void Awake(){
		ground = transform.Find("isGround");
		anim = GetComponent<Animator>();
		// With a base of 5 and Game_Stats.Speed 2 the player moves at 7 units/s, and footsteps
		// space out to 0.7 s.
		maxSpeed += Game_Stats.Speed;

		Skin.button.fontSize = Screen.height / 25;
		Skin.FindStyle("OTHER").fontSize = Skin.button.fontSize;
	}

	void Update () {
		if(Other_Global_Stats.enemy_Count == 0){
			isFacingRight = false;
		}

		// Only colliders on the Ground_Grass layer count, so any other ground plays the wood
		// steps.
		isGround_Grass = Physics2D.Linecast(transform.position, ground.position, 1 << LayerMask.NameToLayer("Ground_Grass"));
	}

	void FixedUpdate () {
		float Pad_Size = Screen.height / 9;

		float X = Input.mousePosition.x;
		float Z = Screen.height - Input.mousePosition.y;

		// The left pad is a square of side height/9 in the bottom-left corner; the right pad
		// mirrors it on the right.
		if(X <= Pad_Size && Z >= Screen.height - Pad_Size && Input.GetMouseButton(0)){
			moving = -1;
			PlayAudioClip();
		}
		
		if(X >= Screen.width - Pad_Size && Z >= Screen.height - Pad_Size && Input.GetMouseButton(0)){
			moving = 1;
			PlayAudioClip();
		}

		// The player turns to face whichever half of the screen the pointer is on.
		if(!isFacingRight && X > Screen.width / 2 + 1){
			Flip();
		}else if(isFacingRight && X < Screen.width / 2 + 1){
			Flip();
		}

		//Move Player
		rigidbody2D.velocity = new Vector2(maxSpeed * moving, rigidbody2D.velocity.y);
		// Reset each step, so the player stops as soon as no pad is held.
		moving = 0;
		
		anim.SetFloat("Speed", Mathf.Abs(rigidbody2D.velocity.x));
	}

	void OnGUI(){
		float Size = Screen.height / 8;

		GUI.Label(new Rect(0, 10, Screen.width, Screen.height),"Day: " + Other_Global_Stats.loadLevel, Skin.FindStyle("OTHER"));

		if(!isPause){
			//Player Move
			GUI.Box (new Rect(0, Screen.height - Size, Size, Size), string.Empty, Skin.FindStyle("left"));
			GUI.Box (new Rect(Screen.width - Size, Screen.height - Size, Size, Size), string.Empty, Skin.FindStyle("rigth"));

			//Pause Button

			if(GUI.Button (new Rect(Screen.width - Size, 0, Size, Size), string.Empty, Skin.FindStyle("MENU"))){
				Time.timeScale = 0;
				isPause = true;
			}

			//Use Door
			if(isDoor[0] || isDoor[2]){
				if(GUI.Button (new Rect(Screen.width - (Size * 3), Screen.height - Size, Size, Size), string.Empty, Skin.FindStyle("inDoor"))){
					audio.PlayOneShot(Door_Sound);
					transform.position = new Vector3(transform.position.x, transform.position.y + 3,transform.position.z);
				}
			}

			if(isDoor[1] || isDoor[3]){
				if(GUI.Button (new Rect(Screen.width - (Size * 3), Screen.height - Size, Size, Size), string.Empty, Skin.FindStyle("inDoor"))){
					audio.PlayOneShot(Door_Sound);
					transform.position = new Vector3(transform.position.x, transform.position.y - 3,transform.position.z);
				}
			}
		}else{
			//Pause
			float GUI_X = Screen.width / 2 - Size * 3/2;

			if(GUI.Button (new Rect(GUI_X, Screen.height / 2 - Size, Size * 3, Size), "Resume",Skin.button)){
				Time.timeScale = 1;
				isPause = false;
			}

			if(GUI.Button (new Rect(GUI_X, Screen.height / 2 + Size, Size * 3, Size), "Menu",Skin.button)){
				isPause = false;
				Time.timeScale = 1;
				Application.LoadLevel("Menu");
				// isFacingRight is static and survives the scene change, so it is reset here.
				isFacingRight = false;
				Destroy(gameObject);
			}
		}
	}

	void OnTriggerEnter2D(Collider2D other){
		//Is Door
		for(int i = 0; i < 4; i++){
			if(other.tag == "Door_" + (i + 1)){
				isDoor[i] = true;
			}
		}
	}
	
	void OnTriggerExit2D(Collider2D other){
		// Leaving any door clears all four flags at once.
		if(other.tag == "Door_1" || other.tag == "Door_2" || other.tag == "Door_3" || other.tag == "Door_4"){
			isDoor[0] = false;
			isDoor[1] = false;
			isDoor[2] = false;
			isDoor[3] = false;
		}
	}
	
	public void Flip(){
		isFacingRight = !isFacingRight;
		
		Vector3 theScale = transform.localScale;
		theScale.x *= -1;
		transform.localScale = theScale;
	}

	void PlayAudioClip(){
		// Called from FixedUpdate, so Time.deltaTime is the physics step and the delay only
		// advances while a pad is held; with maxSpeed 5 a step sounds every 0.5 s.
		if(soundDelay > maxSpeed / 10){
			if(isGround_Grass){
				int soundIndex = Random.Range(0, Grass_Sound.Length);
				audio.PlayOneShot(Grass_Sound[soundIndex]);
				soundDelay = 0;
			}else{
				int soundIndex = Random.Range(0, Wood_Sound.Length);
				audio.PlayOneShot(Wood_Sound[soundIndex]);
				soundDelay = 0;
			}
		}else{
			soundDelay += Time.deltaTime;
		}
	}
}
