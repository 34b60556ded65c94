using UnityEngine;

public class bullet : MonoBehaviour
{

    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        // Moves one unit forward every frame, so speed depends on frame rate.
        transform.Translate(Vector3.forward * 1f);
    }

    void OnCollisionEnter(Collision col)
    {
        if(col.gameObject.name == "ArabianHorseJockey")
        {
            print("ArabianHorseJockey");
            Destroy(gameObject);
        }
    }
}
