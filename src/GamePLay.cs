/*
 * Writes a string into the Text that Scene.Build wires to mTXT_Target, the HUD.
 */
using UnityEngine;
using UnityEngine.UI;

public class GamePLay : MonoBehaviour {

	public Text mTXT_Target;

	public void setString(string str) {
		mTXT_Target.text = str;
	}
}
