/*
 * Exposes a missile speed and two prefab references in the Inspector; Start is empty, so it adds
 * no behaviour.
 */
using UnityEngine;

public class moveTowords : MonoBehaviour
{
    public float missileSpeed;
    GameObject closestTarget;
    Vector3 distanceDifference;
    Vector3 playerPosition;
    float currentDistance;
    float oldDistance;

    public GameObject respawnPrefab;

    public GameObject hazards;

	// Use this for initialization
	void Start () {
	
	}

}
