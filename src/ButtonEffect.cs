using UnityEngine;

/// <summary>
/// The idle pulse of a menu button once it is shown: a looping scale tween on its own object.
/// </summary>
public class ButtonEffect : MonoBehaviour {

	void Start () {
		iTween.ScaleTo (gameObject, iTween.Hash ("x", 1.05f, "y", 1.05f, "time", 1f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.loop));
	}
}
