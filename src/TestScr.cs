/*
 * Moves the object along world z by mv each physics step, reversing once z passes ±500, and logs
 * every step.
 */
using UnityEngine;

public class TestScr : MonoBehaviour {
	float mv = 1;
	
	// Use this for initialization
	void Start () {
	
	}
	
	void FixedUpdate () {
        transform.position += Vector3.forward * mv;
        Debug.Log("!!!");
        if (transform.position.z < -500.0f) mv = 1;
        if (transform.position.z > 500.0f) mv = -1;
	}
}
