/*
 * Handles the collisions of a child object under the Gorrila controller. Each contact first adds
 * 20 to the saved "scoreValue", then branches on the collider's tag or name. Gangsters are stopped
 * and killed, bike gangsters are tipped over and destroyed after four seconds, and destination
 * markers get messages. Hurdles shrink the health bar and can end the game, and enemies hand
 * control to a second camera for four seconds. The floating score text uses the score field, which
 * gorrilaCollidedWithObjectType sets from the collided object's parent tag.
 */
using UnityEngine;
using System.Collections;

public class GorrilaCollisionScript : MonoBehaviour {

	int score;
	public GameObject scoreObject; 

	GameObject lastHitObject;
	Gorrila gorrilaScript;
    public static int col_chek;
	public GameObject blood;
    /// <summary>
    /// Raised with the collided object for bike gangsters, game-ending hurdles and newly hit
    /// enemies; subscribers run synchronously inside OnCollisionEnter.
    /// </summary>
    public static event System.Action<GameObject> GorrilaCollisionWithObjectType;
    public Camera cam1;
    public Camera cam2;
    public GameObject healthBar;
    public TextMesh Health_Increasing_Animals_text;
    public GameObject Blinking_Button;
    /// <summary>
    /// Width of the health bar; starts at 1 and loses 0.1 per Hurdle contact.
    /// </summary>
    float healthVal;
	void Start () {
        gorrilaScript = transform.GetComponentInParent<Gorrila>();
        healthVal = 1;
	}
	
	void OnCollisionEnter(Collision collision)
	{
		// Runs for every contact before any tag check, so a hurdle still adds 20. Branches below
		// can add another 20: a bike gangster raises the saved value by 40 in total.
		int scor = PlayerPrefs.GetInt ("scoreValue");
		scor = scor + 20;
		PlayerPrefs.SetInt ("scoreValue", scor);
		PlayerPrefs.Save ();
		Debug.Log("colision detected :"+collision.gameObject.name);
		if(collision.collider.gameObject.tag == "gangster")
        {
              // The score key is the parent's tag, so the collided object needs a parent.
              gorrilaCollidedWithObjectType(collision.gameObject.transform.parent.tag);
       
            Debug.Log("collided with gangster anim");

            collision.collider.gameObject.GetComponent<Way_Points>().enabled = false;
            collision.collider.gameObject.GetComponent<DistanceCalculation>().enabled = false;
            collision.collider.gameObject.GetComponent<RayCast>().enabled = false;

            collision.collider.gameObject.animation.Play("Death");
            
            // Retagging stops this branch from firing again on later contacts with the same
            // gangster.
            collision.collider.gameObject.tag = "Untagged";
           
			StartCoroutine (Arrested ());

        }
        if(collision.collider.gameObject.tag == "bikegangster")
        {
			int scor2 = PlayerPrefs.GetInt ("scoreValue");
			scor2 = scor2 + 20;
			PlayerPrefs.SetInt ("scoreValue", scor2);
			PlayerPrefs.Save ();

			Debug.Log("collided with gangster anim");

			gorrilaCollidedWithObjectType(collision.gameObject.transform.parent.tag);

            collision.collider.gameObject.GetComponent<Way_Points>().enabled = false;
            collision.collider.gameObject.GetComponent<DistanceCalculation>().enabled = false;

            // Tips the bike 68 degrees about z and makes its body kinematic so physics no longer
            // moves it until it is destroyed four seconds later.
            collision.collider.gameObject.transform.Rotate(0, 0, 68f);
            collision.collider.gameObject.GetComponent<Rigidbody>().isKinematic = true;

            collision.collider.gameObject.tag = "Untagged";
            

           GameObject.Find("Gangsters").GetComponent<GangsterObjects>().SendMessage("gangster_anim",true);

            StartCoroutine(Destroy_Arrested(collision.collider.gameObject));
            GorrilaCollisionWithObjectType(collision.gameObject);
            // Needs at least five children; the two hidden children are picked by position, not by
            // name.
            collision.collider.gameObject.transform.GetChild(4).gameObject.SetActive(false);
            collision.collider.gameObject.transform.GetChild(3).gameObject.SetActive(false);

           

        }

        if (collision.collider.gameObject.name=="Destination1")
		{
            gorrilaCollidedWithObjectType(collision.gameObject.transform.parent.tag);
		  int scor6 = PlayerPrefs.GetInt ("scoreValue");
		 //Here starts the Score Updation Process...

		 scor6 = scor6 + 20;
		PlayerPrefs.SetInt ("scoreValue", scor6);
		PlayerPrefs.Save ();
			// The destination reacts through SendMessage by method name: Destination1 gets
			// Enable_Disable and DestinationF gets Last_Objective.
			collision.collider.gameObject.GetComponent <destination>().SendMessage("Enable_Disable");

       }
       if (collision.collider.gameObject.name == "DestinationF")
        {
			int scor7 = PlayerPrefs.GetInt ("scoreValue");
			scor7 = scor7 + 20;
			PlayerPrefs.SetInt ("scoreValue", scor7);
			PlayerPrefs.Save ();
			gorrilaCollidedWithObjectType(collision.gameObject.transform.parent.tag);
            collision.collider.gameObject.GetComponent<destination>().SendMessage("Last_Objective");
        }
		if(collision.collider.gameObject.tag == "death")
		{
		Debug.Log("horse is collided with deathAreas :::");	
		}
        
		if (collision.collider.gameObject.tag == "Hurdle")
		{
            Debug.Log("hurdel area");
            // This check reads the bar before this hit's decrement. From 1, eight hits leave about
            // 0.2, so the ninth sees a value below 0.25 and loads the Game Over scene; the lines
            // after it still run in that frame.
            if (healthBar.transform.localScale.x < 0.25f)
            {
                PlayerPrefs.SetString("GameOver", "over");
                PlayerPrefs.Save();
                Application.LoadLevel("Game Over");
                GorrilaCollisionWithObjectType(collision.gameObject);
            }
            healthVal = healthVal - 0.1f;
            healthBar.transform.localScale = new Vector3(healthVal, 2, 1);
            gorrilaCollidedWithObjectType(collision.gameObject.transform.parent.tag);
		}
       if(collision.collider.gameObject.tag=="guns" || collision.collider.gameObject.tag=="bomb")
       {
          Debug.Log("going to turn off red sigh");
           collision.collider.gameObject.transform.FindChild("red").gameObject.SetActive(false);
   }
        if(collision.collider.gameObject.name.Equals("FinalPoint"))
        {
            collision.collider.gameObject.SetActive(false);
        }

            // Only these six tags reach this handling. Enemy and gorila_Enemy also freeze the
            // player by disabling the Gorrila script and jump button and switching to cam2, which
            // Collision_Cam_Delay undoes after four seconds.
            if (collision.collider.tag == "Enemy" || collision.collider.tag == "guns" || collision.collider.tag == "hunt" || collision.collider.tag == "bomb" || collision.collider.tag == "robber" || collision.collider.tag == "gorila_Enemy")
            {
                Debug.Log("ParentOfCollionedOnbject :" + collision.transform.parent.name);
               if(collision.collider.tag == "Enemy" || collision.collider.tag == "gorila_Enemy")
                {
                    gameObject.transform.LookAt(collision.collider.gameObject.transform);
                    gameObject.GetComponentInParent<Gorrila>().enabled = false;
                    cam1.enabled = false;
                    cam2.enabled = true;
					GameObject.Find("JumpButton").GetComponent<DialogButton>().enabled=false;
                    StartCoroutine(Collision_Cam_Delay());

                }

                // Only the last object is remembered, so repeated contacts give one floating text
                // and one event. Hitting A, A gives one; A, B, A gives three.
                if (collision.collider.gameObject != lastHitObject) //checking if it is not the same objet as last hit.
                {
                    lastHitObject = collision.collider.gameObject;
                   
                    gorrilaCollidedWithObjectType(collision.gameObject.transform.parent.tag);
                    DisplayTextOnCollision();
                    GorrilaCollisionWithObjectType(collision.gameObject); //sending the collided gameObject back
                }
                if (collision.collider.gameObject.name.Equals("FinalPoint"))
                {
                    collision.collider.gameObject.SetActive(false);
                }
                // The wolf's patrol stops, it plays Death at once and then the queued loop clip,
                // while this object plays its own attack clip.
                if (collision.collider.gameObject.name.Equals("Wolf"))
                {
                    gameObject.animation.Play("attack");
                    collision.collider.gameObject.GetComponent<Way_Points>().enabled = false;
                    collision.collider.gameObject.animation.Stop();
                    collision.collider.gameObject.animation.PlayQueued("Death",QueueMode.PlayNow);
                    collision.collider.gameObject.animation.PlayQueued("lopp Sleep");
                }
            }
	
	}

    /// <summary>
    /// Clones scoreObject at its own pose, then scales it up, drifts it 0.1 to 0.9 units right and
    /// 1 unit up, and fades it over one second before it is destroyed at two.
    /// </summary>
    void DisplayTextOnCollision()
    {
        GameObject newObject = (GameObject)Instantiate(scoreObject, scoreObject.transform.position, scoreObject.transform.rotation); //creating a new floating text
        newObject.renderer.enabled = true;

        TextMesh tmesh = newObject.GetComponent<TextMesh>();
        // Shows the score field that gorrilaCollidedWithObjectType has just set from the parent tag.
        tmesh.text = score.ToString();

        iTween.ScaleTo(newObject, iTween.Hash("x", 0.4f, "y", 0.4f, "time", 0.3f, "easetype", iTween.EaseType.easeOutBack));

        //moving the text upwards slightly
        iTween.MoveTo(newObject, iTween.Hash("x", newObject.transform.position.x + Random.Range(1.0f, 9.0f) / 10, "y", newObject.transform.position.y + 1.0f, "time", 1.0f, "easetype", iTween.EaseType.easeOutBack));

        //destroying the object after it has faded out
        iTween.FadeTo(newObject, iTween.Hash("alpha", 0, "time", 1.0f));
        Destroy(newObject, 2); //1 extra second after the animation
    }

    /// <summary>
    /// Cases with += change the running score, cases with = replace it, and unknown tags leave it
    /// unchanged. Example: gangster, gangster, deer gives 10, 20, then 10; a Hurdle after that
    /// gives 5.
    /// </summary>
    public void gorrilaCollidedWithObjectType(string tag)
    {

        switch (tag)
        {        
            case "gangster":
                score += 10;
                break;
            case "Destination1":
                score += 20;
                break;
            case "DestinationF":
                score += 50;
                break;
            case "bikegangster":
                score += 30;
                break;
            case "Hurdle":
                score -= 5;
                break;
            case "bomb_parent":
                score += 35;
                break;

            case "deer":
                score = 10;
                break;

            case "levl2":
                score = 15;
                break;

            case "beer":
                score = 20;
                break;

            case "cheetah":
                score = 25;
                break;

            case "wolf":
                score = 15;
                break;

            case "hunter_parent":
                score = 15;
                break;

            case "gorila":
                score = 15;
                break;

            case "fox":
                score = 15;
                break;

        }

    }
	/// <summary>
	/// Waits four scaled seconds, then destroys the arrested object.
	/// </summary>
	IEnumerator Destroy_Arrested(GameObject dest)
	{
		yield return new WaitForSeconds(4.0f);
        Destroy(dest);
	}
	/// <summary>
	/// After one second, sends three messages to the object named Gangster; SendMessage calls the
	/// named method on every script attached to that object.
	/// </summary>
	IEnumerator Arrested()
	{
		yield return new WaitForSeconds(1f);
        GameObject.Find("Gangster").GetComponent<GangsterObjects>().SendMessage("gangster_anim",true);
        GameObject.Find("Gangster").GetComponent<GangsterObjects>().SendMessage("gangster_Object", false);
        GameObject.Find("Gangster").GetComponent<GangsterObjects>().SendMessage("Player_Object", false);
    }
    
    //collision activating cameras
    IEnumerator Collision_Cam_Delay()
    {
        yield return new WaitForSeconds(4);
        cam1.enabled = true;
        cam2.enabled = false;
        // Clears the local rotation left by LookAt on contact, so this child faces along its
        // parent again before the player regains control.
        gameObject.transform.localRotation = Quaternion.Euler(0,0,0);
        gameObject.GetComponentInParent<Gorrila>().enabled = true;
		GameObject.Find("JumpButton").GetComponent<DialogButton>().enabled=true;
    }

    IEnumerator overGame()
    {
        yield return new WaitForSeconds(1);
    }
	
}
