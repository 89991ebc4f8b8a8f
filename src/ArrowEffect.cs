using UnityEngine;

/// <summary>
/// The idle bob of the title once it has dropped in: a looping move tween a little above where it
/// rests.
/// </summary>
public class ArrowEffect : MonoBehaviour {

	void Start () {
		iTween.MoveTo (gameObject, iTween.Hash ("y", transform.position.y + 0.1f, "time", 1f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.loop));
	}
}
