/*
 * Runs a timed fruit-washing sequence in which each step enables only the control for the next
 * one, so the player moves through it in a fixed order. Start hides and disables every control. A
 * dialogue then brings in three baskets in turn, and each one tips its fruit out. After that the
 * wheel fills the tank, the wash button starts and stops the scrubbing, and the second wheel
 * drains the tank. The steps are chained through Invoke, coroutines and button enabling, and count
 * is the only state kept between calls. When the tank is drained, the next button appears and
 * loads build scene 3.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class WashFruits : MonoBehaviour {
	
	/// <summary>
	/// Number of washButton presses: 1 starts the wash, 2 ends it, and any later press matches
	/// neither branch and does nothing.
	/// </summary>
	private int count;

	// Use this for initialization
	void Start () {
		// Every control is disabled and every hint sprite is set to alpha 0 rather than
		// deactivated, because GameObject.Find only returns active objects and later steps look
		// all of them up again by name.
		GameObject.Find ("nextButton").GetComponent<tk2dButton> ().enabled = false;
		GameObject.Find ("wheelButton2").GetComponent<tk2dButton> ().enabled = false;
		GameObject.Find ("nextButton").GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, 0f);
		GameObject.Find ("basketApple").GetComponent<tk2dButton> ().enabled = false;
		GameObject.Find ("basketOrange").GetComponent<tk2dButton> ().enabled = false;
		GameObject.Find ("basketStrawbery").GetComponent<tk2dButton> ().enabled = false;
		GameObject.Find ("wheelButton").GetComponent<tk2dButton> ().enabled = false;
		GameObject.Find ("washButton").GetComponent<tk2dButton> ().enabled = false;
		GameObject.Find ("indication1").GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, 0f);
		GameObject.Find ("indication2").GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, 0f);
		GameObject.Find ("indication3").GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, 0f);
		GameObject.Find ("indication4").GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, 0f);
		GameObject.Find ("waterAnimation").GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, 0f);
		GameObject.Find ("bubbleAnimation").GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, 0f);
		// The dialogue drops to y 1.27 over 1 s, its sound plays when it lands, and after another
		// 1 s removeMsgDialouge sends it back up.
		iTween.MoveTo (GameObject.Find ("msgDialouge"), iTween.Hash ("y", 1.27f, "time", 1f, "easetype", iTween.EaseType.easeOutElastic));
		Invoke ("playDialougeSound", 1f);
	}

	void playDialougeSound () {
		GameObject.Find ("washFruits").GetComponent<AudioSource> ().Play ();
		Invoke ("removeMsgDialouge", 1f);
	}

	void removeMsgDialouge () {
		// The dialogue leaves by moving back to y 3.73, and the first basket is started in the
		// same call, so the basket enters 1 s later while the dialogue is still going away.
		iTween.MoveTo (GameObject.Find ("msgDialouge"), iTween.Hash ("y", 3.73f, "time", 1f, "easetype", iTween.EaseType.easeInElastic));
		StartCoroutine (showBasketApple ());
	}

	IEnumerator showBasketApple () {
		yield return new WaitForSeconds (1f);
		// The basket takes 1 s to reach x -0.5. The arrival sound plays halfway, at 0.5 s, and the
		// button is enabled only at 1 s, once the basket has stopped.
		iTween.MoveTo (GameObject.Find ("basketApple"), iTween.Hash ("x", -0.5f, "time", 1f, "easetype", iTween.EaseType.linear));
		yield return new WaitForSeconds (0.5f);
		GameObject.Find ("arrivalSound").GetComponent<AudioSource> ().Play ();
		yield return new WaitForSeconds (0.5f);
		GameObject.Find ("basketApple").AddComponent<ScaleBtnEffect> ();
		GameObject.Find ("basketApple").GetComponent<tk2dButton> ().enabled = true;
	}

	void basketApple () {
		// Any tween still running on the basket is stopped and its button is disabled, so a second
		// press cannot start another pour on top of this one.
		iTween.Stop (GameObject.Find ("basketApple"));
		GameObject.Find ("basketApple").GetComponent<tk2dButton> ().enabled = false;
		StartCoroutine (basketAppleAction ());
	}

	IEnumerator basketAppleAction () {
		// Timeline: the basket tilts to -75 degrees over 0.5 s, then one fruit gets a Rigidbody2D
		// every 0.5 s (at 0.5, 1.0, 1.5 and 2.0 s) so gravity pulls it down. At 3.0 s the basket
		// turns upright and leaves to x -6.15.
		iTween.RotateTo (GameObject.Find ("basketApple"), iTween.Hash ("z", -75f, "time", 0.5f, "easetype", iTween.EaseType.linear));
		yield return new WaitForSeconds (0.5f);
		GameObject.Find ("apple1").AddComponent<Rigidbody2D> ();
		yield return new WaitForSeconds (0.5f);
		GameObject.Find ("apple2").AddComponent<Rigidbody2D> ();
		yield return new WaitForSeconds (0.5f);
		GameObject.Find ("apple3").AddComponent<Rigidbody2D> ();
		yield return new WaitForSeconds (0.5f);
		GameObject.Find ("apple4").AddComponent<Rigidbody2D> ();
		yield return new WaitForSeconds (1f);
		iTween.RotateTo (GameObject.Find ("basketApple"), iTween.Hash ("z", 0f, "time", 0.5f, "easetype", iTween.EaseType.linear));
		iTween.MoveTo (GameObject.Find ("basketApple"), iTween.Hash ("x", -6.15f, "time", 1.5f, "easetype", iTween.EaseType.linear));
		// The celebration fires as the empty basket leaves. Two seconds later the orange basket
		// enters over 1.5 s, and its button is enabled at 0.5 + 1 = 1.5 s, when it arrives.
		finalCelebrations ();
		yield return new WaitForSeconds (2f);
		iTween.MoveTo (GameObject.Find ("basketOrange"), iTween.Hash ("x", -0.5f, "time", 1.5f, "easetype", iTween.EaseType.linear));
		yield return new WaitForSeconds (0.5f);
		GameObject.Find ("arrivalSound").GetComponent<AudioSource> ().Play ();
		yield return new WaitForSeconds (1f);
		GameObject.Find ("basketOrange").AddComponent<ScaleBtnEffect> ();
		GameObject.Find ("basketOrange").GetComponent<tk2dButton> ().enabled = true;
	}

	void basketOrange () {
		iTween.Stop (GameObject.Find ("basketOrange"));
		GameObject.Find ("basketOrange").GetComponent<tk2dButton> ().enabled = false;
		StartCoroutine (basketOrangeAction ());
	}

	IEnumerator basketOrangeAction () {
		// The same pour timeline as the apple basket, except that the basket it brings in next is
		// the strawberry one.
		iTween.RotateTo (GameObject.Find ("basketOrange"), iTween.Hash ("z", -75f, "time", 0.5f, "easetype", iTween.EaseType.linear));
		yield return new WaitForSeconds (0.5f);
		GameObject.Find ("orange1").AddComponent<Rigidbody2D> ();
		yield return new WaitForSeconds (0.5f);
		GameObject.Find ("orange2").AddComponent<Rigidbody2D> ();
		yield return new WaitForSeconds (0.5f);
		GameObject.Find ("orange3").AddComponent<Rigidbody2D> ();
		yield return new WaitForSeconds (0.5f);
		GameObject.Find ("orange4").AddComponent<Rigidbody2D> ();
		yield return new WaitForSeconds (1f);
		iTween.RotateTo (GameObject.Find ("basketOrange"), iTween.Hash ("z", 0f, "time", 0.5f, "easetype", iTween.EaseType.linear));
		iTween.MoveTo (GameObject.Find ("basketOrange"), iTween.Hash ("x", -6.15f, "time", 1.5f, "easetype", iTween.EaseType.linear));
		finalCelebrations ();
		yield return new WaitForSeconds (2f);
		iTween.MoveTo (GameObject.Find ("basketStrawbery"), iTween.Hash ("x", -0.5f, "time", 1.5f, "easetype", iTween.EaseType.linear));
		yield return new WaitForSeconds (0.5f);
		GameObject.Find ("arrivalSound").GetComponent<AudioSource> ().Play ();
		yield return new WaitForSeconds (1f);
		GameObject.Find ("basketStrawbery").AddComponent<ScaleBtnEffect> ();
		GameObject.Find ("basketStrawbery").GetComponent<tk2dButton> ().enabled = true;
	}

	void basketStrawbery () {
		iTween.Stop (GameObject.Find ("basketStrawbery"));
		GameObject.Find ("basketStrawbery").GetComponent<tk2dButton> ().enabled = false;
		StartCoroutine (basketStrawberyAction ());
	}

	IEnumerator basketStrawberyAction () {
		// The same pour timeline again, but as the last basket it ends by showing the first wheel
		// hint instead of bringing in another basket.
		iTween.RotateTo (GameObject.Find ("basketStrawbery"), iTween.Hash ("z", -75f, "time", 0.5f, "easetype", iTween.EaseType.linear));
		yield return new WaitForSeconds (0.5f);
		GameObject.Find ("strawbery1").AddComponent<Rigidbody2D> ();
		yield return new WaitForSeconds (0.5f);
		GameObject.Find ("strawbery2").AddComponent<Rigidbody2D> ();
		yield return new WaitForSeconds (0.5f);
		GameObject.Find ("strawbery3").AddComponent<Rigidbody2D> ();
		yield return new WaitForSeconds (0.5f);
		GameObject.Find ("strawbery4").AddComponent<Rigidbody2D> ();
		yield return new WaitForSeconds (1f);
		iTween.RotateTo (GameObject.Find ("basketStrawbery"), iTween.Hash ("z", 0f, "time", 0.5f, "easetype", iTween.EaseType.linear));
		iTween.MoveTo (GameObject.Find ("basketStrawbery"), iTween.Hash ("x", -6.15f, "time", 1.5f, "easetype", iTween.EaseType.linear));
		finalCelebrations ();
		yield return new WaitForSeconds (2f);
		indication1 ();
	}

	void indication1 () {
		// The hint appears at the same moment the wheel becomes usable, so the player is pointed
		// to the only active control.
		GameObject.Find ("indication1").GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, 1f);
		GameObject.Find ("wheelButton").GetComponent<tk2dButton> ().enabled = true;
	}

	void wheelButton () {
		GameObject.Find ("indication1").GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, 0f);
		// The wheel is sent spinning toward -1500 degrees, but pauseWheelButton freezes it 1 s
		// later, so only the first second of the spin is seen.
		iTween.RotateTo (GameObject.Find ("wheelButton"), iTween.Hash ("z", -1500f, "speed", 20f, "islocal", true));
		GameObject.Find ("wheelButton").GetComponent<tk2dButton> ().enabled = false;
		Invoke ("pauseWheelButton", 1f);
	}

	void pauseWheelButton () {
		// DepthMask is destroyed before the water starts. The sound and particles run during the
		// fill, and fillTank stops them.
		Destroy (GameObject.Find ("DepthMask"));
		iTween.Pause (GameObject.Find ("wheelButton"));
		GameObject.Find ("waterSound").GetComponent<AudioSource>().Play ();
		GameObject.Find ("waterParticles").GetComponent<ParticleSystem>().Play ();
		StartCoroutine (fillTank ());
	}

	IEnumerator fillTank () {
		yield return new WaitForSeconds (1f);
		// All four layers grow to full scale together over 5 s. The wait after them is also 5 s,
		// so the water effects stop just as the growth finishes, and the wash hint appears 1 s
		// later.
		iTween.ScaleTo (GameObject.Find ("waterLayer"), iTween.Hash ("x", 1f, "y", 1f, "time", 5f, "easetype", iTween.EaseType.linear));
		iTween.ScaleTo (GameObject.Find ("layerApple"), iTween.Hash ("x", 1f, "y", 1f, "time", 5f, "easetype", iTween.EaseType.linear));
		iTween.ScaleTo (GameObject.Find ("layerOrange"), iTween.Hash ("x", 1f, "y", 1f, "time", 5f, "easetype", iTween.EaseType.linear));
		iTween.ScaleTo (GameObject.Find ("layerStrawbery"), iTween.Hash ("x", 1f, "y", 1f, "time", 5f, "easetype", iTween.EaseType.linear));
		yield return new WaitForSeconds (5f);
		GameObject.Find ("waterSound").GetComponent<AudioSource>().Stop();
		GameObject.Find ("waterParticles").GetComponent<ParticleSystem>().Stop();
		yield return new WaitForSeconds (1f);
		GameObject.Find ("indication2").GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, 1f);
		GameObject.Find ("washButton").GetComponent<tk2dButton> ().enabled = true;
	}

	void washButton () {
		count++;
		if (count == 1) {
			// These shakes loop with no end of their own. They keep going until the second press
			// stops them with iTween.Stop on the same three objects.
			iTween.ShakeScale (GameObject.Find ("layerApple"), iTween.Hash ("x", 0.015f, "y", 0.1f, "time", 0.25f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.loop));
			iTween.ShakeScale (GameObject.Find ("layerOrange"), iTween.Hash ("x", 0.015f, "y", 0.1f, "time", 0.25f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.loop));
			iTween.ShakeScale (GameObject.Find ("layerStrawbery"), iTween.Hash ("x", 0.015f, "y", 0.1f, "time", 0.25f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.loop));
			// Turning the button by 180 degrees marks it as pressed, and the second press sets it
			// back to 0.
			GameObject.Find ("washButton").transform.localRotation = Quaternion.Euler (0f, 0f, 180f);
			GameObject.Find ("washButton").GetComponent<tk2dButton> ().enabled = false;
			GameObject.Find ("indication2").GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, 0f);
			GameObject.Find ("waterAnimation").GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, 1f);
			GameObject.Find ("bubbleAnimation").GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, 1f);
			GameObject.Find ("waterSplash").GetComponent<AudioSource>().Play ();
			GameObject.Find ("waterAnimation").GetComponent<tk2dSpriteAnimator> ().Play ();
			GameObject.Find ("bubbleAnimation").GetComponent<tk2dSpriteAnimator> ().Play ();
			// The button stays disabled for the 4 s of washing. indication3 then enables it again
			// so the second press can end the wash.
			Invoke ("indication3", 4f);
		}

		if (count == 2) {
			// The second press stops the sound, both animations and the shakes, hides the effects
			// and hint, and disables the button for good. After 1 s it moves on to the drain step.
			finalCelebrations ();
			GameObject.Find ("waterSplash").GetComponent<AudioSource>().Stop();
			GameObject.Find ("bubbleAnimation").GetComponent<tk2dSpriteAnimator> ().Stop ();
			GameObject.Find ("bubbleAnimation").GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, 0f);
			GameObject.Find ("waterAnimation").GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, 0f);
			GameObject.Find ("indication3").GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, 0f);
			GameObject.Find ("washButton").transform.localRotation = Quaternion.Euler (0f, 0f, 0f);
			GameObject.Find ("washButton").GetComponent<tk2dButton> ().enabled = false;
			GameObject.Find ("waterAnimation").GetComponent<tk2dSpriteAnimator> ().Stop ();
			iTween.Stop (GameObject.Find ("layerApple"));
			iTween.Stop (GameObject.Find ("layerOrange"));
			iTween.Stop (GameObject.Find ("layerStrawbery"));
			Invoke ("indication4", 1f);
		}
	}

	void indication3 () {
		// The button disabled during the first press is enabled here, which is the only way count
		// can reach 2.
		GameObject.Find ("indication3").GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, 1f);
		GameObject.Find ("washButton").GetComponent<tk2dButton> ().enabled = true;
	}

	void indication4 () {
		GameObject.Find ("indication4").GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, 1f);
		GameObject.Find ("wheelButton2").GetComponent<tk2dButton> ().enabled = true;
	}

	void wheelButton2 () {
		GameObject.Find ("indication4").GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, 0f);
		GameObject.Find ("wheelButton2").GetComponent<tk2dButton> ().enabled = false;
		// The same spin as the first wheel, but wheelButton2Action ends it after 1 s with
		// iTween.Stop instead of pausing it.
		iTween.RotateTo (GameObject.Find ("wheelButton2"), iTween.Hash ("z", -1500f, "speed", 20f, "islocal", true));
		StartCoroutine ("wheelButton2Action");
	}

	IEnumerator wheelButton2Action () {
		yield return new WaitForSeconds (1f);
		iTween.Stop (GameObject.Find ("wheelButton2"));
		// The water and fruit layers shrink to zero over 4 s. The celebration starts after 3 s,
		// one second before the drain finishes.
		iTween.ScaleTo (GameObject.Find ("waterLayer"), iTween.Hash ("x", 0f, "y", 0f, "time", 4f, "easetype", iTween.EaseType.linear));
		iTween.ScaleTo (GameObject.Find ("layerApple"), iTween.Hash ("x", 0f, "y", 0f, "time", 4f, "easetype", iTween.EaseType.linear));
		iTween.ScaleTo (GameObject.Find ("layerOrange"), iTween.Hash ("x", 0f, "y", 0f, "time", 4f, "easetype", iTween.EaseType.linear));
		iTween.ScaleTo (GameObject.Find ("layerStrawbery"), iTween.Hash ("x", 0f, "y", 0f, "time", 4f, "easetype", iTween.EaseType.linear));
		yield return new WaitForSeconds (3f);
		finalCelebrations2 ();
	}

	/// <summary>
	/// The shared short celebration, used after each basket and after the second wash press, with
	/// no further step chained to it.
	/// </summary>
	void finalCelebrations () {
		GameObject.Find ("TaskParticles").GetComponent<ParticleSystem> ().Play ();
		GameObject.Find ("finalSound").GetComponent<AudioSource> ().Play ();
	}

	void finalCelebrations2 () {
		GameObject.Find ("TaskParticles").GetComponent<ParticleSystem> ().Play ();
		GameObject.Find ("finalSound").GetComponent<AudioSource> ().Play ();
		// The same effects as finalCelebrations, plus the next button, which appears 2 s later as
		// the final step.
		Invoke ("shownextButton", 2f);
	}

	void shownextButton () {
		GameObject.Find ("nextButton").GetComponent<tk2dButton> ().enabled = true;
		GameObject.Find ("nextButton").GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, 1f);
	}


	/// <summary>
	/// nextButton and next are not called anywhere in this class; next carries out the scene
	/// change.
	/// </summary>
	void nextButton () {
		next ();
	}

	//Navigation
	void next () {
		// The next scene is loaded by its build index, 3, not by name, so it depends on the order
		// of scenes in the build settings.
		Application.LoadLevel (3);
	}

	// Update is called once per frame
	void Update () {
	
	}
}
