/*
 * Holds one opponent's life. It is set on waking from the current mission's level and cut by the
 * current gun's damage on each setLifeFire call, which returns what is left.
 */
using UnityEngine;

public class Oppo : MonoBehaviour {

	public static int walkFState = Animator.StringToHash("Base Layer.Walk");
	public static int DeathC = Animator.StringToHash("Base Layer.Death");

	public byte charNo;
	public Transform mTF_Gun;
	private int oppLife;

	void Awake () {
		// Life grows with mission level, as Car.Reset gives it to cars.
		int[] level = { M.PRIMARYMISSION, M.SECOPTMISSION, M.MULTIKILL, M.WANTED, M.DAILYMISSION };
		// For example, multi-kill at level 2 gives (2 + 1) * 10 + 80 = 110.
		oppLife = (level[M.MissionTYPE] + 1) * M.DamegeMul + 80;
	}

	public void setAnimContoroller(RuntimeAnimatorController controller) {
		GetComponent<Animator>().runtimeAnimatorController = controller;
	}

	public int setLifeFire() {
		oppLife -= M.CurGunPower[M.GunType, M.GunNumber, 0];
		return oppLife;
	}
}
