using UnityEngine;

public class RayCast : MonoBehaviour {
}
