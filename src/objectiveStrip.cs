/*
 * Types the current level's objective into a TextMesh one character at a time, then shows the play
 * button. Start reads the level from PlayerPrefs, picks the matching sentence from a fixed
 * ten-entry table, and starts a coroutine that restarts itself once per character.
 */
using UnityEngine;
using System.Collections;

public class objectiveStrip : MonoBehaviour {

    public GameObject ObjectiveTextt,PlayButton;
    private int currentTextIndex = 0;
    string[] textString; 
    private int levelNo = 1;

	// Use this for initialization
	void Start () {
        // Stored levels are counted from 1 and the table from 0, so level 1 shows entry 0 and only
        // levels 1 to 10 have an entry.
        levelNo = PlayerPrefs.GetInt("Level")-1;
        textString = new string[10];

        textString[0] = "Ride horse to the crime scene to arrest the gangsters on the site.";
        textString[1] = "Ride horse to the car accident site.";
        textString[2] = "Reach the police station by riding the horse to the police station.";
        textString[3] = "Reach to the 1st crime scene to arrest the gangsters and then \nride horse again to the second site to arrest gangsters.";
        textString[4] = " Ride to the police station.\nRide Horse to the accident site.";
        textString[5] = "Collect three evidences by picking guns or bombs from the environment and \narrest the gangsters from the crime scene. ";
        textString[6] = "Ride horse to the police station. Then ride again to the accident site. ";
        textString[7] = "Ride to the police station. Then collect 2 evidences against gangsters \nand then ride to the site to arrest gangsters. ";
        textString[8] = "Ride to the accident site. Then ride to the police station. \nThen ride to the crime scene to arrest gangsters";
        textString[9] = "Collect three evidences from site to arrest the gangsters.\n Then go to the accident site. Then ride again to the police station.";

        
        StartCoroutine(typeText(ObjectiveTextt.GetComponent<TextMesh>(), textString[levelNo], currentTextIndex));
	}
	
	// Update is called once per frame
	void Update () {
	
	}

    IEnumerator typeText(TextMesh textMesh,string text,int currentIndex)
    {
        // Each character waits 0.03 seconds, so a 60-character objective takes about 1.8 seconds
        // to appear.
        yield return new WaitForSeconds(0.03f);

        if (currentIndex < text.Length)
        {
            textMesh.text += text[currentIndex++];
            // Rather than looping, each step starts a new coroutine with the advanced index; the
            // play button appears once the index reaches the text length.
            StartCoroutine(typeText(textMesh, text, currentIndex));
        }
        else
        {
            PlayButton.SetActive(true);
        }
    }
}
