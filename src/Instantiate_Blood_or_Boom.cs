/*
 * Removes the object it is attached to 0.25 seconds after it starts.
 */
using UnityEngine;

public class Instantiate_Blood_or_Boom : MonoBehaviour {

	void Start () {
		Destroy(gameObject, 0.25f);
	}
}
