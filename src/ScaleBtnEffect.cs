using UnityEngine;

/// <summary>
/// The idle pulse of an item whose turn has come: a looping scale tween on its own object. Drag
/// pauses it on pick-up and resumes it on a miss.
/// </summary>
public class ScaleBtnEffect : MonoBehaviour {

	void Start () {
		iTween.ScaleTo (gameObject, iTween.Hash ("x", 1.1f, "y", 1.1f, "time", 0.5f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.loop));
	}
}
