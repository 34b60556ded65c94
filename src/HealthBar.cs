/*
 * Turns this object's x scale into a countdown bar over mytime seconds, starting at 100. Each
 * gameCalculation call subtracts deltaTime and rescales the bar, and Update loads the Game Over
 * scene once the scale reaches 0. Early in the run it picks a health item once, by the saved
 * Level, shows Blinking_Button and publishes the item's tag through static fields.
 */
using UnityEngine;

public class HealthBar : MonoBehaviour {

	public static float mytime=100.0f;
	public float timeBarValue;
	public float totalTime;
	GameObject lifeAndTimeBar;
	bool consumeLifeFlag;
	float timebarOffsetx;

    public GameObject Blinking_Button;
    public TextMesh Blink;
    GameObject[] Health_Increasing_Animals;
    public static bool Health_Increasing_Animals_bool;
    public static string Health_Increasing_Animals_name;
    public int i;
	void Start () {
        Health_Increasing_Animals_name = string.Empty;
		mytime = 100.0f;
		totalTime = mytime;
		
		timeBarValue = gameObject.transform.localScale.x;
        Health_Increasing_Animals_bool = false;
		
		lifeAndTimeBar=GameObject.Find("life and time");
        // There are four slots, but the last three hold the same first "guns"-tagged object, so
        // only indices 0 and 1 can differ.
        Health_Increasing_Animals = new GameObject[4];
        Health_Increasing_Animals[0] = GameObject.FindWithTag("bomb_parent");
        Health_Increasing_Animals[1] = GameObject.FindWithTag("guns");
        Health_Increasing_Animals[2] = GameObject.FindWithTag("guns");
        Health_Increasing_Animals[3] = GameObject.FindWithTag("guns");
        
		i = 0;
        
    }
	// Update is called once per frame
	void Update ()
    {
        if(gameObject.transform.localScale.x<=0)
        {
        
            PlayerPrefs.SetString ("GameOver","over");
		PlayerPrefs.Save ();
		Application.LoadLevel ("Game Over");

        }
		
	}
	public void gameCalculation()
	{
        if (gameObject.transform.localScale.x >= 0)
        {
            mytime -= Time.deltaTime;
            // Fraction of time left: after 2 seconds of calls, 98 / 100 gives 0.98, inside the
            // 0.97 to 0.99 window tested below, which matches mytime between 97 and 99.
            timeBarValue = mytime / totalTime;
            gameObject.transform.localScale = new Vector3(timeBarValue, 1, 1);
            if (gameObject.transform.localScale.x > 0.97f)
            {
                if (gameObject.transform.localScale.x < 0.99f && !Health_Increasing_Animals_bool && i < Health_Increasing_Animals.Length)
                {
                    int level = PlayerPrefs.GetInt("Level");
                    
                    // Levels 2, 3, 6 and 8 pick index 0, levels 1, 5, 7 and 10 pick index 1, and
                    // levels 4 and 9 pick index 2; any other level keeps the current i. The flag
                    // set below stops a repeat while it stays true.
                    if (level == 2 || level == 3 || level == 6 || level == 8)
                        i = 0;
                    else if (level == 1 || level == 5 || level == 7 || level == 10)
                        i = 1;
                    else if (level == 4 || level == 9)
                        i = 2;


                    Health_Increasing_Animals_name = Health_Increasing_Animals[i].tag;
                    Blinking_Button.SetActive(true);
                    Health_Increasing_Animals_bool = true;
                    Debug.Log("inside life");
                }

            }
        }
        else
        {
            PlayerPrefs.SetString("GameOver", "over");
            PlayerPrefs.Save();
            Application.LoadLevel("Game Over");
        }
        if(i == 4)
        {
            i = 0;
            Health_Increasing_Animals_name = string.Empty;
        }
        
	}

    
}
