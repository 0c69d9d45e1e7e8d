/*
 * Plays a random storm clip on every frame while the sprite's alpha is fully opaque.
 */
using UnityEngine;

public class Menu_Storm : MonoBehaviour {
	public AudioClip[] Storm = new AudioClip[2];

	void Update ()
	{
		if (GetComponent<SpriteRenderer>().color.a >= 1)
		{
			int soundIndex = Random.Range(0, Storm.Length);
			audio.PlayOneShot(Storm[soundIndex]);
		}
	}
}
