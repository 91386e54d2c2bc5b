// Stand-in for the SmoothFollow camera script: it only holds the target the game hands it; no camera is rendered here.
using UnityEngine;

public class SmoothFollow : MonoBehaviour
{
    public Transform target;
}
