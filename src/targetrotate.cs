using UnityEngine;

public class targetrotate : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	void FixedUpdate () {
        // Half a degree about Y per physics step, so 0.02 s steps give 25 degrees per second.
        transform.Rotate(0,0.5f,0);
	}
}
