/*
 * Changes the HealthBar object's x scale by a health amount through ManageHealthBar, which runs
 * every frame and from both bullet handlers.
 */
using UnityEngine;

public class HealthBarManager : MonoBehaviour {

	public GameObject HealthBar;
	Renderer renderer;

	// Use this for initialization
	void Start () {

		renderer = HealthBar.GetComponent<Renderer> ();
	
	}
	
	// Update is called once per frame
	void Update () {

		ManageHealthBar ();
	
	}

	void ManageHealthBarSoldierBullet() {

		ManageHealthBar ();
	}

	void ManageHealthBarHeliBullet() {

		ManageHealthBar ();
	}

	public void ManageHealthBar() {

		float health = 0.0f;
		
		// Unity objects test false when unassigned or destroyed, so scaling is skipped then.
		if (HealthBar) {
			
			// Subtracting health along x narrows the bar; y and z are untouched.
			HealthBar.transform.localScale += new Vector3 (-health, 0.0f, 0.0f);
			
		}
		
	}
}
