/*
 * Pulls the left hand to cOppGun's position and rotation on each IK pass.
 */
using UnityEngine;

public class Kidnaper : MonoBehaviour {
    public GameObject cOppGun;

    private Animator anim;

    void OnAnimatorIK(int layerIndex)
    {
        anim = GetComponent<Animator>();
        // The Animator is fetched on every pass; nothing is set when it or cOppGun is missing.
        if (cOppGun != null && anim != null){
			anim.SetIKPositionWeight(AvatarIKGoal.LeftHand,10);
			anim.SetIKRotationWeight(AvatarIKGoal.LeftHand,10);
			anim.SetIKPosition(AvatarIKGoal.LeftHand,cOppGun.transform.position);
			anim.SetIKRotation(AvatarIKGoal.LeftHand,cOppGun.transform.rotation);
        }
    }
}
