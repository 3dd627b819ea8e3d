/*
 * Eases the camera each physics step toward a fixed rig point, or toward a followed transform once
 * one is set. A zoom slider drives the field of view of this camera and of the one named
 * PlayerCamera. Start finds its objects by name and applies the slider's starting zoom. SouundZoom
 * arms a one-shot sound that the next changeZoom call plays and clears.
 */
using UnityEngine;
using UnityEngine.UI;

public class ThirdPersonCamera : MonoBehaviour {
	public Transform standardPos;
	public Transform lookAtPos;
    public Slider mSlider;
    public Transform mTF_Zoom;

	private AudioSource AudioZoom;
	private bool zoomsound;

    public float smooth = 3;
	int FrameRate = 60;

    public float height = 1.0f;
    public float rotationDamping = 50.0f;
    public float heightDamping = 5.0f;
    public float distance = 2.0f;

	// Use this for initialization
	void Start () {
		// Replaces any inspector value; without an object named CamPos, Find returns null and this
		// line throws NullReferenceException.
		standardPos = GameObject.Find("CamPos").transform;
        mSlider.value = 1;
        changeZoom();
		if (M.setAudio){
			AudioZoom = gameObject.AddComponent<AudioSource>();
			AudioZoom.clip = (AudioClip)Resources.Load("Sound/zoom");
        }
        QualitySettings.vSyncCount = 0;  // VSync must be disabled
	}

	void FixedUpdate () {
		if (Application.targetFrameRate != FrameRate){
			Application.targetFrameRate = FrameRate;
		}
		
		if(lookAtPos){
			GetComponent<Camera>().fieldOfView = 60;
			// Slerp clamps t at 1. With a 0.02 s fixed step and smooth 3, t is 0.3 here against
			// 0.06 below, so following is five times faster. The early return skips the rig follow
			// while lookAtPos exists.
			transform.position = Vector3.Slerp(transform.position, lookAtPos.position, Time.deltaTime * smooth * 5);
			transform.forward = Vector3.Slerp(transform.forward, lookAtPos.forward , Time.deltaTime * smooth *5);
			return;
		}

		transform.position = Vector3.Slerp(transform.position, standardPos.position , Time.deltaTime * smooth);
		transform.forward = Vector3.Slerp(transform.forward, standardPos.forward , Time.deltaTime * smooth);
	}

    public void changeZoom()
    {
        // A slider value of 1 gives 65 degrees and 0 gives 5. Above 0.95, the Player's second
        // child and mTF_Zoom's first child are shown; otherwise mTF_Zoom's second child is shown.
        GetComponent<Camera>().fieldOfView = 5 + mSlider.value * 60;
        Camera PlayerCam = GameObject.Find("PlayerCamera").transform.GetComponent<Camera>() as Camera;
        PlayerCam.fieldOfView = 5 + mSlider.value * 60;
        Transform target = GameObject.Find("Player").transform;
        if (target.childCount > 1)
        {
            target.GetChild(1).gameObject.SetActive(mSlider.value > 0.95f);
        }
        mTF_Zoom.GetChild(0).gameObject.SetActive(mSlider.value > 0.95f);
        mTF_Zoom.GetChild(1).gameObject.SetActive(mSlider.value <= 0.95f);

		//Sound
		if (M.setAudio && AudioZoom != null && zoomsound && !AudioZoom.isPlaying){
			AudioZoom.Play();
		}
        // Cleared on every call, so a sound plays only if SouundZoom ran since the previous
        // changeZoom.
        zoomsound = false;
    }

	public void setLookAtPos(Transform bullet){
		lookAtPos = bullet;
		mSlider.value = 1;
		// Uses value*60 rather than 5 + value*60, so this sets 60 degrees instead of the 65
		// changeZoom would give.
		GetComponent<Camera>().fieldOfView = mSlider.value * 60;
	}

	public void SouundZoom(){ zoomsound = true; }
}
