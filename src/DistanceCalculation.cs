using UnityEngine;

public class DistanceCalculation : MonoBehaviour {
}
