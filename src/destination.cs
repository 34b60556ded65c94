/*
 * Either records level completion and loads the Game Over scene, or swaps which of two objects is
 * active.
 */
using UnityEngine;

public class destination : MonoBehaviour
{

    public GameObject enable, disable;
    public bool LastObjective;

    // Use this for initialization
    void Start()
    {

    }

    void Last_Objective()
    {
        // Save flushes the value to storage before the scene changes.
        PlayerPrefs.SetString("GameOver", "LevelComplete");
        PlayerPrefs.Save();
        Application.LoadLevel("Game Over");
    }

    void Enable_Disable()
    {
        enable.SetActive(true);
        disable.SetActive(false);
    }

}
