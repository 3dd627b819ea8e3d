/*
 * Each frame eases the camera toward the ThirdPersonCamera's lookAtPos at 60° field of view when
 * one is set, such as a bullet's camera mount, and otherwise back to its standardPos.
 */
using UnityEngine;
using UnityEngine.UI;
public class PlayerCamera : MonoBehaviour {
	public ThirdPersonCamera mTPCSamera;
	// Update is called once per frame
	void Update () {
		// A Unity object tests false once destroyed, so when the followed bullet is removed the
		// camera returns to standardPos.
		if ((bool)mTPCSamera.lookAtPos) {
			GetComponent<Camera>().fieldOfView=60;
			transform.position=Vector3.Slerp(transform.position,mTPCSamera.lookAtPos.position,Time.deltaTime*mTPCSamera.smooth*5f);
			transform.forward=Vector3.Slerp(transform.forward,mTPCSamera.lookAtPos.forward,Time.deltaTime*mTPCSamera.smooth*5f);
		} else {
			transform.position=Vector3.Slerp(transform.position,mTPCSamera.standardPos.position,Time.deltaTime*mTPCSamera.smooth*5f);
			transform.forward=Vector3.Slerp(transform.forward,mTPCSamera.standardPos.forward,Time.deltaTime*mTPCSamera.smooth*5f);
		}
	}
}
