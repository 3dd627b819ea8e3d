/*
 * Spins a projectile and eases one child toward another every physics step, destroys it on first
 * collision, and on destruction copies M.NombureOfOpponetKill into M.KillOpponet when tagged
 * "bullate".
 */
using UnityEngine;

public class Bullate : MonoBehaviour {

	void FixedUpdate () {
		// Child 1 closes a Time.deltaTime fraction of its gap to child 2 each step, so it eases in
		// rather than snapping.
		transform.GetChild (1).transform.position = Vector3.Lerp(transform.GetChild(1).transform.position, transform.GetChild(2).transform.position, Time.deltaTime) ;
		transform.GetChild(1).transform.forward = Vector3.Lerp(transform.GetChild(1).transform.forward, transform.GetChild(2).transform.forward, Time.deltaTime) ;
		transform.Rotate(Vector3.back,20*Time.deltaTime) ; 
		transform.GetChild(0).transform.Rotate(Vector3.back,200*Time.deltaTime) ;
	}
	
	void OnCollisionEnter(Collision collision) {
		Destroy(gameObject) ;
	}

	void OnDestroy() {
		if(tag == "bullate")
			M.KillOpponet = M.NombureOfOpponetKill ;
	}
}
