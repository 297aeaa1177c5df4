using UnityEngine;

public class LifeBallon : MonoBehaviour 
{

	// Use this for initialization
	void Start () 
	{
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void OnTriggerEnter2D(Collider2D collider)
	{
		if (collider.gameObject.tag == "Player") {
			// Adds a tenth of full health, clamped so it never exceeds 1.
			Health.barDisplay += 0.1f;
			if (Health.barDisplay > 1f) {
				Health.barDisplay = 1f;
			} 
			this.gameObject.SetActive (false);





		}

	}

}
