using UnityEngine;

/// <summary>
/// Shows or hides, on GorrilaCollisionScript's messages, the arrest animation, the gangsters and
/// the player.
/// </summary>
public class GangsterObjects : MonoBehaviour {

	public GameObject arrestAnimation;
	public GameObject gangsters;
	public GameObject player;

	void gangster_anim(bool show) { arrestAnimation.SetActive(show); }

	void gangster_Object(bool show) { gangsters.SetActive(show); }

	void Player_Object(bool show) { player.SetActive(show); }
}
