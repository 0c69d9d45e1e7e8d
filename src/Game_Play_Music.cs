/*
 * Keeps one sound object alive across scene loads, starts its audio once per run through a shared
 * flag, and plays random zombie clips.
 */
using UnityEngine;

public class Game_Play_Music : MonoBehaviour {
	private float delay;

	public AudioClip[] Zombie_Sound = new AudioClip[10];

	void Update ()
	{
		if (delay < Time.time)
		{
			int soundIndex = Random.Range(0, Zombie_Sound.Length);
			Camera.main.audio.PlayOneShot(Zombie_Sound[soundIndex]);
			// The next zombie clip is due nine seconds after this one.
			delay = Time.time + 9f;
		}
	}

	void Start ()
	{
		GameObject [] Music_Obj = GameObject.FindGameObjectsWithTag ("Sound");
		
		if(Music_Obj.Length > 1)
		{
			Destroy(gameObject);
		}

		if (Other_Global_Stats.playSound == false)
		{
			audio.Play();
			Other_Global_Stats.playSound = true;
		}

		DontDestroyOnLoad(gameObject);
	}
}
