using UnityEngine;

public class enabledisable : MonoBehaviour
{

    public GameObject enable, disable;
    public GameObject enablecamera, disablecamera;
    public bool LastObjective;

    // Use this for initialization
    void Start()
    {

    }


	/*
	* @FunctionName:  OnCollisionEnter
	* @Parameter(s):  Collision
	* @Accepts:  ---
	* @Return:  Void
	* 
	* This Function is for handling all collision events.
	*/
    void OnCollisionEnter(Collision collision)
    {

		// Checking for Last Objective , If yes then redirect Game to Level Complete
        if (LastObjective)
        {
			// Setting Game over to Level Complete
            PlayerPrefs.SetString("GameOver", "LevelComplete");
            // Saved before the scene load so the "LevelComplete" value persists.
            PlayerPrefs.Save();
			// Loading Game_Over level
            Application.LoadLevel("Game Over");
        }
		// Checking tag of object with gangster, if yes then take action upon it.
        if (collision.collider.gameObject.tag == "gangster" && gameObject.name == "Body")
        {
			// Stop that gangster from running after destination collision
            collision.collider.gameObject.GetComponent<Way_Points>().enabled = false;
			// Make it play "Idle animation"
            collision.collider.gameObject.animation.Play("Idle");

			// Disabling the destinations after collision
            enable.GetComponent<Way_Points>().enabled = false;
            // Both targets must carry Way_Points, otherwise GetComponent returns null and this
            // throws.
            disable.GetComponent<Way_Points>().enabled = false;
            enable.SetActive(false);
            disable.SetActive(false);

			
            // Switches the view so only enablecamera of the pair stays active.
            enablecamera.SetActive(true);
            disablecamera.SetActive(false);
			// Inactivating the gangster
            collision.collider.gameObject.SetActive(false);
            // Resumes waypoint movement on this object or its nearest parent holding Way_Points,
            // now that the gangster has been stopped.
            gameObject.GetComponentInParent<Way_Points>().enabled = true;


			// Inactivating enabledisable script
            gameObject.GetComponent<enabledisable>().enabled = false;
        }
		// If the collision is with Playable PoliceCar, then Redirect the player to Level Complete
        if (collision.collider.gameObject.tag == "PoliceCar")
        {
			// if LastObjective then redirect directly Level Complete
            if (LastObjective)
            {
				// Setting Game over to Level Complete
                PlayerPrefs.SetString("GameOver", "LevelComplete");
                PlayerPrefs.Save();
				// Loading Game_Over level
                Application.LoadLevel("Game Over");
            }
			// if not last Objective then activate second destination
            else
            {
				// Disabling 1st destination
                enable.SetActive(true);
                // The next destination is shown before the current one is hidden.
                disable.SetActive(false);
            }
        }

		// Checking collision with sheriff and 1st Destination
        if (gameObject.name == "Destination" && collision.collider.gameObject.name == "Player")
        {
            print("in destination section");
			
			// Disabling 1st destination
            enable.SetActive(true);
            // Runs only when this object is named "Destination" and the other object is named
            // "Player". Both name checks are exact and case-sensitive.
            disable.SetActive(false);
        }


    }

    // Update is called once per frame
    void Update()
    {
    }
}
