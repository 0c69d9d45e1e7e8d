/*
 * Spawns one copy of the assigned player prefab when this object wakes.
 */
using UnityEngine;

public class Instantiate_Player_in_Level : MonoBehaviour
{
	public GameObject PlayerPrefab;

	void Awake()
	{
		Instantiate(PlayerPrefab);
	}
}
