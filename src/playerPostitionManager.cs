/*
 * Places this object at a level's spawn marker from playerPosition.
 */
using UnityEngine;

public class playerPostitionManager : MonoBehaviour {

    public GameObject[] playerPosition;
    private int level;
	// Use this for initialization
	void Start () {

        level = PlayerPrefs.GetInt("Level");
        // At start, only level 6 moves, and it uses marker 0.
        if(level == 6)
        {
            gameObject.transform.position = playerPosition[0].transform.position;
        }
	}

    void ActivateCurrentLevelPosition()
    {
        // Level defaults to 1, so level N uses marker N-1.
        playerPosition[(PlayerPrefs.GetInt("Level", 1))-1].SetActive(true);
        gameObject.transform.position = playerPosition[(PlayerPrefs.GetInt("Level", 1))-1].transform.position;
    }
}
