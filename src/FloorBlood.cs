/*
 * Hidden at a tenth scale on Start; once reactivated, after 50 steps it grows and tracks 3 units
 * above mPosition.
 */
using UnityEngine;

public class FloorBlood : MonoBehaviour {

	public Transform mPosition ;
	private int counter ;
	// Use this for initialization
	void Start () {

		transform.localScale = new Vector3(.1f, .1f, .1f);
		gameObject.SetActive(false) ;
	}
	
	void FixedUpdate () {

		if(counter > 50)
		{
			if (transform.localScale.x < 1) {
			
				// At 0.001 per step, growing from 0.1 to 1 takes about 900 steps.
				transform.localScale += new Vector3(.001f, .001f, .001f);
		
			}

			if(mPosition != null){
				transform.position = new Vector3(mPosition.position.x, mPosition.position.y +3, mPosition.position.z);
			}
		}
		counter++;
	} 
}
