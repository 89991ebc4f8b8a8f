/*
 * Runs a three-round fruit-cutting scene (apples, then oranges, then strawberries), in which four
 * fruits per round are dragged into a row and then cut one at a time by a machine button. Progress
 * is a chain of Invoke timers and coroutines: Start plays the intro, then enables dragging of the
 * first fruit, and each public fruit method tweens its fruit into a slot and enables the next
 * fruit one second later. After the fourth fruit, a basket slides in and indication2 enables the
 * machine button. Each press increments count, which picks one of twelve cutting coroutines; every
 * fourth cut swaps baskets, and the twelfth reveals the next button that loads build scene 5.
 * Every object is looked up by name with GameObject.Find, so the scene's object names must match
 * these strings exactly.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.Advertisements;
using UnityEngine.UI;

public class CuttingFruits : MonoBehaviour {

	/// <summary>
	/// Number of machine-button presses since Start: 1–4 cut apples, 5–8 oranges and 9–12
	/// strawberries, with no branch for any value above 12.
	/// </summary>
	int count;
	
	void Start () {

        // Requests an ad through the shared ShowAds instance before any scene set-up runs.
        ShowAds.Instance.ShowUnityAd();

		// The next button starts inert and fully transparent (alpha 0); only shownextButton, after
		// the twelfth cut, enables it and sets alpha back to 1.
		GameObject.Find ("nextButton").GetComponent<tk2dButton> ().enabled = false;
		GameObject.Find ("nextButton").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 0);

		// Orange and strawberry piece colliders stay off during the earlier rounds; cuttingApple4
		// re-enables the orange set and cuttingOrange4 the strawberry set, just before those
		// rounds begin.
		GameObject.Find ("orangePiece1").GetComponent<BoxCollider2D> ().enabled = false;
		GameObject.Find ("orangePiece2").GetComponent<BoxCollider2D> ().enabled = false;
		GameObject.Find ("orangePiece3").GetComponent<BoxCollider2D> ().enabled = false;
		GameObject.Find ("orangePiece4").GetComponent<BoxCollider2D> ().enabled = false;
		GameObject.Find ("orangePiece5").GetComponent<BoxCollider2D> ().enabled = false;
		GameObject.Find ("orangePiece6").GetComponent<BoxCollider2D> ().enabled = false;
		GameObject.Find ("orangePiece7").GetComponent<BoxCollider2D> ().enabled = false;
		GameObject.Find ("orangePiece8").GetComponent<BoxCollider2D> ().enabled = false;
		GameObject.Find ("orangePiece9").GetComponent<BoxCollider2D> ().enabled = false;
		GameObject.Find ("orangePiece10").GetComponent<BoxCollider2D> ().enabled = false;
		GameObject.Find ("orangePiece11").GetComponent<BoxCollider2D> ().enabled = false;
		GameObject.Find ("orangePiece12").GetComponent<BoxCollider2D> ().enabled = false;

		GameObject.Find ("strawberyPiece1").GetComponent<BoxCollider2D> ().enabled = false;
		GameObject.Find ("strawberyPiece2").GetComponent<BoxCollider2D> ().enabled = false;
		GameObject.Find ("strawberyPiece3").GetComponent<BoxCollider2D> ().enabled = false;
		GameObject.Find ("strawberyPiece4").GetComponent<BoxCollider2D> ().enabled = false;
		GameObject.Find ("strawberyPiece5").GetComponent<BoxCollider2D> ().enabled = false;
		GameObject.Find ("strawberyPiece6").GetComponent<BoxCollider2D> ().enabled = false;
		GameObject.Find ("strawberyPiece7").GetComponent<BoxCollider2D> ().enabled = false;
		GameObject.Find ("strawberyPiece8").GetComponent<BoxCollider2D> ().enabled = false;
		GameObject.Find ("strawberyPiece9").GetComponent<BoxCollider2D> ().enabled = false;
		GameObject.Find ("strawberyPiece10").GetComponent<BoxCollider2D> ().enabled = false;
		GameObject.Find ("strawberyPiece11").GetComponent<BoxCollider2D> ().enabled = false;
		GameObject.Find ("strawberyPiece12").GetComponent<BoxCollider2D> ().enabled = false;

		// The dispatch in machineButton relies on count starting at 0, so that the first press
		// yields 1 and cuts apple1.
		count = 0;

		// The machine stays unpressable until indication2 runs after all four apples are placed.
		GameObject.Find ("machineButton").GetComponent<tk2dButton> ().enabled = false;


		// Both hint sprites are hidden by zero alpha rather than deactivated, so GameObject.Find
		// can still locate them later.
		GameObject.Find ("indication1").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 0);
		GameObject.Find ("indication2").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 0);

		GameObject.Find ("arrivalSound").GetComponent<AudioSource> ().Play ();
		// The dialogue drops to y 1.54 over one second; the second tween waits two seconds and
		// then lifts it back to y 3.7, so it rests on screen for about one second.
		iTween.MoveTo (GameObject.Find ("msgDialouge"), iTween.Hash ("y", 1.54f, "time", 1,  "easetype", iTween.EaseType.easeOutElastic));
		iTween.MoveTo (GameObject.Find ("msgDialouge"), iTween.Hash ("y", 3.7f, "time", 1, "delay", 2,  "easetype", iTween.EaseType.easeOutElastic));
		// Invoke calls by method name, so renaming playDialougeSound (or any other Invoke or
		// string-based StartCoroutine target in this class) stops the chain without a compile
		// error.
		Invoke ("playDialougeSound", 1);
	}
	/// <summary>
	/// Plays the cutFruits clip one second into the scene and schedules the first drag three
	/// seconds later, so apple1 becomes draggable about four seconds after Start.
	/// </summary>
	void playDialougeSound() {
		GameObject.Find ("cutFruits").GetComponent<AudioSource> ().Play ();
		Invoke ("apple_1_Drag", 3);
	}
	/// <summary>
	/// Sets the shared GameManager.appleIndication flag, which each round's first drag method sets
	/// again, and adds the Drag and ScaleBtnEffect components at runtime, so the fruit cannot be
	/// dragged before this moment.
	/// </summary>
	void apple_1_Drag() {
		GameManager.Instance.appleIndication = true;
		GameObject.Find ("apple1").AddComponent<Drag> ();
		GameObject.Find ("apple1").AddComponent<ScaleBtnEffect> ();
	}
	/// <summary>
	/// Tweens apple1 to the first slot at local (4.55, 2.93) in 0.5 s, then unlocks apple2 one
	/// second later; the four slots step left by about 0.7 (4.55, 3.83, 3.1, 2.42), and every round
	/// reuses the same coordinates.
	/// </summary>
	public void apple1() {
		iTween.MoveTo (GameObject.Find ("apple1"), iTween.Hash ("x", 4.55f, "y", 2.93f, "time", .5f, "islocal", true,  "easetype", iTween.EaseType.linear));
		Invoke ("apple_2_Drag", 1);
	}
	void apple_2_Drag() {
		GameObject.Find ("apple2").AddComponent<Drag> ();
		GameObject.Find ("apple2").AddComponent<ScaleBtnEffect> ();
	}
	/// <summary>
	/// Second slot at local x 3.83; it then schedules apple3's drag components one second later.
	/// </summary>
	public void apple2() {
		iTween.MoveTo (GameObject.Find ("apple2"), iTween.Hash ("x", 3.83f, "y", 2.93f, "time", .5f, "islocal", true,  "easetype", iTween.EaseType.linear));
		Invoke ("apple_3_Drag", 1);
	}
	void apple_3_Drag() {
		GameObject.Find ("apple3").AddComponent<Drag> ();
		GameObject.Find ("apple3").AddComponent<ScaleBtnEffect> ();
	}
	/// <summary>
	/// Third slot at local x 3.1; it then unlocks apple4.
	/// </summary>
	public void apple3() {
		iTween.MoveTo (GameObject.Find ("apple3"), iTween.Hash ("x", 3.1f, "y", 2.93f, "time", .5f, "islocal", true,  "easetype", iTween.EaseType.linear));
		Invoke ("apple_4_Drag", 1);
	}
	void apple_4_Drag() {
		GameObject.Find ("apple4").AddComponent<Drag> ();
		GameObject.Find ("apple4").AddComponent<ScaleBtnEffect> ();
	}


	/// <summary>
	/// Starts the coroutine by its string name, so apple4Action must keep that exact name.
	/// </summary>
	public void apple4() {
		StartCoroutine ("apple4Action");
	}
	/// <summary>
	/// Handles the fourth apple: places it, celebrates, detaches all four apples, brings in the
	/// basket and finally enables the machine.
	/// </summary>
	IEnumerator apple4Action() {
		iTween.MoveTo (GameObject.Find ("apple4"), iTween.Hash ("x", 2.42f, "y", 2.93f, "time", .5f, "islocal", true,  "easetype", iTween.EaseType.linear));
		// Waits out the 0.5 s tween so the celebration fires after the apple has landed in its
		// slot.
		yield return new WaitForSeconds (.5f);

		finalCelebrations ();
		// Assigning transform.parent keeps each apple's world position while moving it under the
		// CuttingFruits object, so the apples stop following whatever held them before.
		GameObject.Find ("apple1").transform.parent = GameObject.Find ("CuttingFruits").transform;
		GameObject.Find ("apple2").transform.parent = GameObject.Find ("CuttingFruits").transform;
		GameObject.Find ("apple3").transform.parent = GameObject.Find ("CuttingFruits").transform;
		GameObject.Find ("apple4").transform.parent = GameObject.Find ("CuttingFruits").transform;

		yield return new WaitForSeconds (1);
		// The basket slides to local (2.33, 0) over one second; the following one-second wait
		// makes sure the machine button is enabled only once the basket is in place.
		iTween.MoveTo (GameObject.Find ("basketApple"), iTween.Hash ("x", 2.33f, "y", 0, "time", 1f, "islocal", true,  "easetype", iTween.EaseType.linear));

		yield return new WaitForSeconds (1);
		indication2 ();
	}
	
	/// <summary>
	/// This is the only place that re-enables the machine button. It runs after each round's fourth
	/// placement and after every cut except the fourth cut of each round, where the round change
	/// takes over instead.
	/// </summary>
	void indication2() {
		GameObject.Find ("indication2").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 1);
		GameObject.Find ("machineButton").GetComponent<tk2dButton> ().enabled = true;
	}
	/// <summary>
	/// Each press advances count and starts the matching coroutine. For example, the sixth press
	/// gives count 6 and runs cuttingOrange2. A press with count above 12 only hides the hint.
	/// </summary>
	void machineButton() {
		// Incremented before dispatch, so count equals the number of the fruit now being cut
		// within the 1–12 sequence.
		count += 1;
		// Hides the hint as soon as the press registers; indication2 shows it again when the cut
		// finishes.
		GameObject.Find ("indication2").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 0);
		if (count == 1) {
			StartCoroutine (cuttingApple1());
		}
		if (count == 2) {
			StartCoroutine (cuttingApple2());
		}
		if (count == 3) {
			StartCoroutine (cuttingApple3 ());
		}
		if (count == 4) {
			StartCoroutine (cuttingApple4 ());
		}
		if (count == 5) {
			StartCoroutine (cuttingOrange1());
		}
		if (count == 6) {
			StartCoroutine (cuttingOrange2());
		}
		if (count == 7) {
			StartCoroutine (cuttingOrange3 ());
		}
		if (count == 8) {
			StartCoroutine (cuttingOrange4 ());
		}
		if (count == 9) {
			StartCoroutine (cuttingStrawbery1 ());
		}
		if (count == 10) {
			StartCoroutine (cuttingStrawbery2 ());
		}
		if (count == 11) {
			StartCoroutine (cuttingStrawbery3 ());
		}
		if (count == 12) {
			StartCoroutine (cuttingStrawbery4 ());
		}
	}
	/// <summary>
	/// Cuts apple1. Disabling the button first keeps further presses from advancing count during
	/// the roughly two-second animation.
	/// </summary>
	IEnumerator cuttingApple1() {
		GameObject.Find ("cuttingSound").GetComponent<AudioSource> ().Play ();
		GameObject.Find ("machineButton").GetComponent<tk2dButton> ().enabled = false;
		// A 180° turn held for 0.5 s and then reset to 0° forms the chopping motion of the
		// machine.
		GameObject.Find ("machineButton").transform.localRotation = Quaternion.Euler (0, 0, 180);

		// Destroy takes effect at the end of the frame, so the whole apple disappears just as the
		// chop starts.
		Destroy (GameObject.Find ("apple1"));

		yield return new WaitForSeconds (.5f);

		GameObject.Find ("machineButton").transform.localRotation = Quaternion.Euler (0, 0, 0);

		yield return new WaitForSeconds (.5f);
		// Adding a Rigidbody2D one second into the cut makes the three prepared pieces fall under
		// 2D physics; the pieces for fruit k are numbers 3k−2 to 3k, so apple1 uses pieces 1–3.
		GameObject.Find ("applePiece1").AddComponent<Rigidbody2D>();
		GameObject.Find ("applePiece2").AddComponent<Rigidbody2D>();
		GameObject.Find ("applePiece3").AddComponent<Rigidbody2D>();

		// After another second the hint and button return for the next press, making each cut
		// about two seconds long.
		yield return new WaitForSeconds (1);
		indication2 ();
	}

	/// <summary>
	/// Same sequence for apple2, using pieces 4–6 (k = 2).
	/// </summary>
	IEnumerator cuttingApple2() {
		GameObject.Find ("cuttingSound").GetComponent<AudioSource> ().Play ();
		GameObject.Find ("machineButton").GetComponent<tk2dButton> ().enabled = false;
		GameObject.Find ("machineButton").transform.localRotation = Quaternion.Euler (0, 0, 180);

		Destroy (GameObject.Find ("apple2"));

		yield return new WaitForSeconds (.5f);

		GameObject.Find ("machineButton").transform.localRotation = Quaternion.Euler (0, 0, 0);

		yield return new WaitForSeconds (.5f);
		GameObject.Find ("applePiece4").AddComponent<Rigidbody2D>();
		GameObject.Find ("applePiece5").AddComponent<Rigidbody2D>();
		GameObject.Find ("applePiece6").AddComponent<Rigidbody2D>();

		yield return new WaitForSeconds (1);
		indication2 ();
	}
	/// <summary>
	/// Same sequence for apple3, using pieces 7–9.
	/// </summary>
	IEnumerator cuttingApple3() {
		GameObject.Find ("cuttingSound").GetComponent<AudioSource> ().Play ();
		GameObject.Find ("machineButton").GetComponent<tk2dButton> ().enabled = false;
		GameObject.Find ("machineButton").transform.localRotation = Quaternion.Euler (0, 0, 180);

		Destroy (GameObject.Find ("apple3"));

		yield return new WaitForSeconds (.5f);

		GameObject.Find ("machineButton").transform.localRotation = Quaternion.Euler (0, 0, 0);

		yield return new WaitForSeconds (.5f);

		GameObject.Find ("applePiece7").AddComponent<Rigidbody2D>();
		GameObject.Find ("applePiece8").AddComponent<Rigidbody2D>();
		GameObject.Find ("applePiece9").AddComponent<Rigidbody2D>();

		yield return new WaitForSeconds (1f);
		indication2 ();
	}
	/// <summary>
	/// Cuts apple4 (pieces 10–12), then hands over to the orange round instead of calling
	/// indication2. From the press onward: pieces fall at 1 s, celebration at 1.5 s, basket swap at
	/// 2.5 s, and orange dragging begins at 4.5 s.
	/// </summary>
	IEnumerator cuttingApple4() {
		GameObject.Find ("cuttingSound").GetComponent<AudioSource> ().Play ();
		GameObject.Find ("machineButton").GetComponent<tk2dButton> ().enabled = false;
		GameObject.Find ("machineButton").transform.localRotation = Quaternion.Euler (0, 0, 180);

		Destroy (GameObject.Find ("apple4"));

		yield return new WaitForSeconds (.5f);

		GameObject.Find ("machineButton").transform.localRotation = Quaternion.Euler (0, 0, 0);

		yield return new WaitForSeconds (.5f);

		GameObject.Find ("applePiece10").AddComponent<Rigidbody2D>();
		GameObject.Find ("applePiece11").AddComponent<Rigidbody2D>();
		GameObject.Find ("applePiece12").AddComponent<Rigidbody2D>();

		yield return new WaitForSeconds (.5f);

		finalCelebrations ();

		yield return new WaitForSeconds (1f);
		// Parenting ApplePieces to basketApple makes the pieces slide out with the basket and be
		// destroyed along with it two seconds later.
		GameObject.Find ("ApplePieces").transform.parent = GameObject.Find ("basketApple").transform;

		// The apple basket exits to local x 6.25 while the orange basket enters to x −1.11; both
		// take two seconds and run together.
		iTween.MoveTo (GameObject.Find ("basketApple"), iTween.Hash ("x", 6.25f, "time", 2f, "islocal", true,  "easetype", iTween.EaseType.linear));

		iTween.MoveTo (GameObject.Find ("basketOrange"), iTween.Hash ("x", -1.11f, "time", 2f, "islocal", true,  "easetype", iTween.EaseType.linear));


		yield return new WaitForSeconds (2);

		// Destroying the basket also removes its children, including the fallen apple pieces
		// attached above.
		Destroy (GameObject.Find ("basketApple"));

		// Orange piece colliders come back on only now, for the round whose pieces they are.
		GameObject.Find ("orangePiece1").GetComponent<BoxCollider2D> ().enabled = true;
		GameObject.Find ("orangePiece2").GetComponent<BoxCollider2D> ().enabled = true;
		GameObject.Find ("orangePiece3").GetComponent<BoxCollider2D> ().enabled = true;
		GameObject.Find ("orangePiece4").GetComponent<BoxCollider2D> ().enabled = true;
		GameObject.Find ("orangePiece5").GetComponent<BoxCollider2D> ().enabled = true;
		GameObject.Find ("orangePiece6").GetComponent<BoxCollider2D> ().enabled = true;
		GameObject.Find ("orangePiece7").GetComponent<BoxCollider2D> ().enabled = true;
		GameObject.Find ("orangePiece8").GetComponent<BoxCollider2D> ().enabled = true;
		GameObject.Find ("orangePiece9").GetComponent<BoxCollider2D> ().enabled = true;
		GameObject.Find ("orangePiece10").GetComponent<BoxCollider2D> ().enabled = true;
		GameObject.Find ("orangePiece11").GetComponent<BoxCollider2D> ().enabled = true;
		GameObject.Find ("orangePiece12").GetComponent<BoxCollider2D> ().enabled = true;
		orange_1_Drag();
	}
	/// <summary>
	/// Starts the orange round with the same flag and drag set-up as apple_1_Drag.
	/// </summary>
	void orange_1_Drag() {
		GameManager.Instance.appleIndication = true;
		GameObject.Find ("orange1").AddComponent<Drag> ();
		GameObject.Find ("orange1").AddComponent<ScaleBtnEffect> ();
	}
	/// <summary>
	/// Orange placements use the same four slot coordinates and one-second unlock delay as the
	/// apples.
	/// </summary>
	public void orange1() {
		iTween.MoveTo (GameObject.Find ("orange1"), iTween.Hash ("x", 4.55f, "y", 2.93f, "time", .5f, "islocal", true,  "easetype", iTween.EaseType.linear));
		Invoke ("orange_2_Drag", 1);
	}
	void orange_2_Drag() {
		GameObject.Find ("orange2").AddComponent<Drag> ();
		GameObject.Find ("orange2").AddComponent<ScaleBtnEffect> ();
	}
	public void orange2() {
		iTween.MoveTo (GameObject.Find ("orange2"), iTween.Hash ("x", 3.83f, "y", 2.93f, "time", .5f, "islocal", true,  "easetype", iTween.EaseType.linear));
		Invoke ("orange_3_Drag", 1);
	}
	void orange_3_Drag() {
		GameObject.Find ("orange3").AddComponent<Drag> ();
		GameObject.Find ("orange3").AddComponent<ScaleBtnEffect> ();
	}
	public void orange3() {
		iTween.MoveTo (GameObject.Find ("orange3"), iTween.Hash ("x", 3.1f, "y", 2.93f, "time", .5f, "islocal", true,  "easetype", iTween.EaseType.linear));
		Invoke ("orange_4_Drag", 1);
	}
	void orange_4_Drag() {
		GameObject.Find ("orange4").AddComponent<Drag> ();
		GameObject.Find ("orange4").AddComponent<ScaleBtnEffect> ();
	}
	/// <summary>
	/// Started by name, so orange4Action must keep that exact name.
	/// </summary>
	public void orange4() {
		StartCoroutine ("orange4Action");
	}

	/// <summary>
	/// Unlike apple4Action, this detaches the oranges before celebrating and waits 1.5 s before
	/// moving the basket, so the machine is enabled about 3 s after the last placement.
	/// </summary>
	IEnumerator orange4Action() {
		iTween.MoveTo (GameObject.Find ("orange4"), iTween.Hash ("x", 2.42f, "y", 2.93f, "time", .5f, "islocal", true,  "easetype", iTween.EaseType.linear));
		yield return new WaitForSeconds (.5f);

		GameObject.Find ("orange1").transform.parent = GameObject.Find ("CuttingFruits").transform;
		GameObject.Find ("orange2").transform.parent = GameObject.Find ("CuttingFruits").transform;
		GameObject.Find ("orange3").transform.parent = GameObject.Find ("CuttingFruits").transform;
		GameObject.Find ("orange4").transform.parent = GameObject.Find ("CuttingFruits").transform;
		finalCelebrations ();

		yield return new WaitForSeconds (1.5f);
		// The orange basket moves on from x −1.11 (reached during the swap) to the working
		// position (2.33, 0).
		iTween.MoveTo (GameObject.Find ("basketOrange"), iTween.Hash ("x", 2.33f, "y", 0, "time", 1f, "islocal", true,  "easetype", iTween.EaseType.linear));
		yield return new WaitForSeconds (1);
		indication2 ();
	}


	/// <summary>
	/// Cut for count 5: removes orange1 and drops orangePiece1–3 with the same two-second timing as
	/// the apple cuts.
	/// </summary>
	IEnumerator cuttingOrange1() {
		GameObject.Find ("cuttingSound").GetComponent<AudioSource> ().Play ();
		GameObject.Find ("machineButton").GetComponent<tk2dButton> ().enabled = false;
		GameObject.Find ("machineButton").transform.localRotation = Quaternion.Euler (0, 0, 180);

		Destroy (GameObject.Find ("orange1"));

		yield return new WaitForSeconds (.5f);

		GameObject.Find ("machineButton").transform.localRotation = Quaternion.Euler (0, 0, 0);

		yield return new WaitForSeconds (.5f);
		GameObject.Find ("orangePiece1").AddComponent<Rigidbody2D>();
		GameObject.Find ("orangePiece2").AddComponent<Rigidbody2D>();
		GameObject.Find ("orangePiece3").AddComponent<Rigidbody2D>();

		yield return new WaitForSeconds (1);
		indication2 ();
	}

	/// <summary>
	/// Count 6: orange2, pieces 4–6.
	/// </summary>
	IEnumerator cuttingOrange2() {
		GameObject.Find ("cuttingSound").GetComponent<AudioSource> ().Play ();
		GameObject.Find ("machineButton").GetComponent<tk2dButton> ().enabled = false;
		GameObject.Find ("machineButton").transform.localRotation = Quaternion.Euler (0, 0, 180);

		Destroy (GameObject.Find ("orange2"));

		yield return new WaitForSeconds (.5f);

		GameObject.Find ("machineButton").transform.localRotation = Quaternion.Euler (0, 0, 0);

		yield return new WaitForSeconds (.5f);
		GameObject.Find ("orangePiece4").AddComponent<Rigidbody2D>();
		GameObject.Find ("orangePiece5").AddComponent<Rigidbody2D>();
		GameObject.Find ("orangePiece6").AddComponent<Rigidbody2D>();

		yield return new WaitForSeconds (1);
		indication2 ();
	}
	/// <summary>
	/// Count 7: orange3, pieces 7–9.
	/// </summary>
	IEnumerator cuttingOrange3() {
		GameObject.Find ("cuttingSound").GetComponent<AudioSource> ().Play ();
		GameObject.Find ("machineButton").GetComponent<tk2dButton> ().enabled = false;
		GameObject.Find ("machineButton").transform.localRotation = Quaternion.Euler (0, 0, 180);

		Destroy (GameObject.Find ("orange3"));

		yield return new WaitForSeconds (.5f);

		GameObject.Find ("machineButton").transform.localRotation = Quaternion.Euler (0, 0, 0);

		yield return new WaitForSeconds (.5f);

		GameObject.Find ("orangePiece7").AddComponent<Rigidbody2D>();
		GameObject.Find ("orangePiece8").AddComponent<Rigidbody2D>();
		GameObject.Find ("orangePiece9").AddComponent<Rigidbody2D>();

		yield return new WaitForSeconds (1f);
		indication2 ();
	}
	/// <summary>
	/// Count 8: cuts orange4 (pieces 10–12), then swaps the orange basket for the strawberry basket
	/// and starts strawberry dragging, mirroring cuttingApple4.
	/// </summary>
	IEnumerator cuttingOrange4() {
		GameObject.Find ("cuttingSound").GetComponent<AudioSource> ().Play ();
		GameObject.Find ("machineButton").GetComponent<tk2dButton> ().enabled = false;
		GameObject.Find ("machineButton").transform.localRotation = Quaternion.Euler (0, 0, 180);

		Destroy (GameObject.Find ("orange4"));

		yield return new WaitForSeconds (.5f);

		GameObject.Find ("machineButton").transform.localRotation = Quaternion.Euler (0, 0, 0);

		yield return new WaitForSeconds (.5f);

		GameObject.Find ("orangePiece10").AddComponent<Rigidbody2D>();
		GameObject.Find ("orangePiece11").AddComponent<Rigidbody2D>();
		GameObject.Find ("orangePiece12").AddComponent<Rigidbody2D>();

		yield return new WaitForSeconds (.5f);

		finalCelebrations ();

		yield return new WaitForSeconds (1f);
		// Attaches the orange pieces to their basket so they leave and are destroyed with it.
		GameObject.Find ("OrangePieces").transform.parent = GameObject.Find ("basketOrange").transform;

		iTween.MoveTo (GameObject.Find ("basketOrange"), iTween.Hash ("x", 6.25f, "time", 2f, "islocal", true,  "easetype", iTween.EaseType.linear));

		iTween.MoveTo (GameObject.Find ("basketStrawbery"), iTween.Hash ("x", -1.11f, "time", 2f, "islocal", true,  "easetype", iTween.EaseType.linear));


		yield return new WaitForSeconds (2);

		Destroy (GameObject.Find ("basketOrange"));

		// Strawberry piece colliders are enabled only once their round begins.
		GameObject.Find ("strawberyPiece1").GetComponent<BoxCollider2D> ().enabled = true;
		GameObject.Find ("strawberyPiece2").GetComponent<BoxCollider2D> ().enabled = true;
		GameObject.Find ("strawberyPiece3").GetComponent<BoxCollider2D> ().enabled = true;
		GameObject.Find ("strawberyPiece4").GetComponent<BoxCollider2D> ().enabled = true;
		GameObject.Find ("strawberyPiece5").GetComponent<BoxCollider2D> ().enabled = true;
		GameObject.Find ("strawberyPiece6").GetComponent<BoxCollider2D> ().enabled = true;
		GameObject.Find ("strawberyPiece7").GetComponent<BoxCollider2D> ().enabled = true;
		GameObject.Find ("strawberyPiece8").GetComponent<BoxCollider2D> ().enabled = true;
		GameObject.Find ("strawberyPiece9").GetComponent<BoxCollider2D> ().enabled = true;
		GameObject.Find ("strawberyPiece10").GetComponent<BoxCollider2D> ().enabled = true;
		GameObject.Find ("strawberyPiece11").GetComponent<BoxCollider2D> ().enabled = true;
		GameObject.Find ("strawberyPiece12").GetComponent<BoxCollider2D> ().enabled = true;
		strawbery_1_Drag();
	}
	/// <summary>
	/// Starts the strawberry round; it sets the same GameManager flag as the other rounds' first
	/// drag.
	/// </summary>
	void strawbery_1_Drag() {
		GameManager.Instance.appleIndication = true;
		GameObject.Find ("strawbery1").AddComponent<Drag> ();
		GameObject.Find ("strawbery1").AddComponent<ScaleBtnEffect> ();
	}
	/// <summary>
	/// The strawberry slots repeat the apple and orange coordinates.
	/// </summary>
	public void strawbery1() {
		iTween.MoveTo (GameObject.Find ("strawbery1"), iTween.Hash ("x", 4.55f, "y", 2.93f, "time", .5f, "islocal", true,  "easetype", iTween.EaseType.linear));
		Invoke ("strawbery_2_Drag", 1);
	}
	void strawbery_2_Drag() {
		GameObject.Find ("strawbery2").AddComponent<Drag> ();
		GameObject.Find ("strawbery2").AddComponent<ScaleBtnEffect> ();
	}
	public void strawbery2() {
		iTween.MoveTo (GameObject.Find ("strawbery2"), iTween.Hash ("x", 3.83f, "y", 2.93f, "time", .5f, "islocal", true,  "easetype", iTween.EaseType.linear));
		Invoke ("strawbery_3_Drag", 1);
	}
	void strawbery_3_Drag() {
		GameObject.Find ("strawbery3").AddComponent<Drag> ();
		GameObject.Find ("strawbery3").AddComponent<ScaleBtnEffect> ();
	}
	public void strawbery3() {
		iTween.MoveTo (GameObject.Find ("strawbery3"), iTween.Hash ("x", 3.1f, "y", 2.93f, "time", .5f, "islocal", true,  "easetype", iTween.EaseType.linear));
		Invoke ("strawbery_4_Drag", 1);
	}
	void strawbery_4_Drag() {
		GameObject.Find ("strawbery4").AddComponent<Drag> ();
		GameObject.Find ("strawbery4").AddComponent<ScaleBtnEffect> ();
	}
	/// <summary>
	/// Started by name, so strawbery4Action must keep that exact name.
	/// </summary>
	public void strawbery4() {
		StartCoroutine ("strawbery4Action");
	}

	/// <summary>
	/// Same timing as orange4Action: detach, celebrate, wait 1.5 s, bring in the basket, and enable
	/// the machine one second later.
	/// </summary>
	IEnumerator strawbery4Action() {
		iTween.MoveTo (GameObject.Find ("strawbery4"), iTween.Hash ("x", 2.42f, "y", 2.93f, "time", .5f, "islocal", true,  "easetype", iTween.EaseType.linear));
		yield return new WaitForSeconds (.5f);

		GameObject.Find ("strawbery1").transform.parent = GameObject.Find ("CuttingFruits").transform;
		GameObject.Find ("strawbery2").transform.parent = GameObject.Find ("CuttingFruits").transform;
		GameObject.Find ("strawbery3").transform.parent = GameObject.Find ("CuttingFruits").transform;
		GameObject.Find ("strawbery4").transform.parent = GameObject.Find ("CuttingFruits").transform;
		finalCelebrations ();

		yield return new WaitForSeconds (1.5f);
		iTween.MoveTo (GameObject.Find ("basketStrawbery"), iTween.Hash ("x", 2.33f, "y", 0, "time", 1f, "islocal", true,  "easetype", iTween.EaseType.linear));
		yield return new WaitForSeconds (1);
		indication2 ();
	}


	/// <summary>
	/// Count 9: strawbery1, pieces 1–3.
	/// </summary>
	IEnumerator cuttingStrawbery1() {
		GameObject.Find ("cuttingSound").GetComponent<AudioSource> ().Play ();
		GameObject.Find ("machineButton").GetComponent<tk2dButton> ().enabled = false;
		GameObject.Find ("machineButton").transform.localRotation = Quaternion.Euler (0, 0, 180);

		Destroy (GameObject.Find ("strawbery1"));

		yield return new WaitForSeconds (.5f);

		GameObject.Find ("machineButton").transform.localRotation = Quaternion.Euler (0, 0, 0);

		yield return new WaitForSeconds (.5f);
		GameObject.Find ("strawberyPiece1").AddComponent<Rigidbody2D>();
		GameObject.Find ("strawberyPiece2").AddComponent<Rigidbody2D>();
		GameObject.Find ("strawberyPiece3").AddComponent<Rigidbody2D>();

		yield return new WaitForSeconds (1);
		indication2 ();
	}
	/// <summary>
	/// Count 10: strawbery2, pieces 4–6.
	/// </summary>
	IEnumerator cuttingStrawbery2() {
		GameObject.Find ("cuttingSound").GetComponent<AudioSource> ().Play ();
		GameObject.Find ("machineButton").GetComponent<tk2dButton> ().enabled = false;
		GameObject.Find ("machineButton").transform.localRotation = Quaternion.Euler (0, 0, 180);

		Destroy (GameObject.Find ("strawbery2"));

		yield return new WaitForSeconds (.5f);

		GameObject.Find ("machineButton").transform.localRotation = Quaternion.Euler (0, 0, 0);

		yield return new WaitForSeconds (.5f);
		GameObject.Find ("strawberyPiece4").AddComponent<Rigidbody2D>();
		GameObject.Find ("strawberyPiece5").AddComponent<Rigidbody2D>();
		GameObject.Find ("strawberyPiece6").AddComponent<Rigidbody2D>();

		yield return new WaitForSeconds (1);
		indication2 ();
	}
	/// <summary>
	/// Count 11: strawbery3, pieces 7–9.
	/// </summary>
	IEnumerator cuttingStrawbery3() {
		GameObject.Find ("cuttingSound").GetComponent<AudioSource> ().Play ();
		GameObject.Find ("machineButton").GetComponent<tk2dButton> ().enabled = false;
		GameObject.Find ("machineButton").transform.localRotation = Quaternion.Euler (0, 0, 180);

		Destroy (GameObject.Find ("strawbery3"));

		yield return new WaitForSeconds (.5f);

		GameObject.Find ("machineButton").transform.localRotation = Quaternion.Euler (0, 0, 0);

		yield return new WaitForSeconds (.5f);

		GameObject.Find ("strawberyPiece7").AddComponent<Rigidbody2D>();
		GameObject.Find ("strawberyPiece8").AddComponent<Rigidbody2D>();
		GameObject.Find ("strawberyPiece9").AddComponent<Rigidbody2D>();

		yield return new WaitForSeconds (1f);
		indication2 ();
	}
	/// <summary>
	/// Final cut (count 12). It calls neither indication2 nor a following round, so the machine
	/// button stays disabled and only the next button, shown two seconds after finalCelebrations2,
	/// moves the game on.
	/// </summary>
	IEnumerator cuttingStrawbery4() {
		GameObject.Find ("cuttingSound").GetComponent<AudioSource> ().Play ();
		GameObject.Find ("machineButton").GetComponent<tk2dButton> ().enabled = false;
		GameObject.Find ("machineButton").transform.localRotation = Quaternion.Euler (0, 0, 180);

		Destroy (GameObject.Find ("strawbery4"));

		yield return new WaitForSeconds (.5f);

		GameObject.Find ("machineButton").transform.localRotation = Quaternion.Euler (0, 0, 0);

		yield return new WaitForSeconds (.5f);

		GameObject.Find ("strawberyPiece10").AddComponent<Rigidbody2D>();
		GameObject.Find ("strawberyPiece11").AddComponent<Rigidbody2D>();
		GameObject.Find ("strawberyPiece12").AddComponent<Rigidbody2D>();

		yield return new WaitForSeconds (.5f);

		finalCelebrations2 ();

		yield return new WaitForSeconds (1f);
		// The strawberry pieces are parented to their basket so they travel out with it; this
		// basket is moved off to x 6.25 but not destroyed.
		GameObject.Find ("StrawberyPieces").transform.parent = GameObject.Find ("basketStrawbery").transform;

		yield return new WaitForSeconds (.5f);
		iTween.MoveTo (GameObject.Find ("basketStrawbery"), iTween.Hash ("x", 6.25f, "time", 2f, "islocal", true,  "easetype", iTween.EaseType.linear));


		yield return new WaitForSeconds (2);
	}

	
	/// <summary>
	/// Shared celebration (particles plus sound), played after each round's fourth placement and
	/// after the fourth cut of the first two rounds.
	/// </summary>
	void finalCelebrations() {
		GameObject.Find ("TaskParticles").GetComponent<ParticleSystem> ().Play ();
		GameObject.Find ("finalSound").GetComponent<AudioSource> ().Play ();
	}
	/// <summary>
	/// Same effects as finalCelebrations, plus a two-second timer that reveals the next button;
	/// only the final strawberry cut calls it.
	/// </summary>
	void finalCelebrations2() {
		GameObject.Find ("TaskParticles").GetComponent<ParticleSystem> ().Play ();
		GameObject.Find ("finalSound").GetComponent<AudioSource> ().Play ();
		Invoke ("shownextButton", 2);
	}
	/// <summary>
	/// Restores the next button's input and full opacity, undoing what Start set.
	/// </summary>
	void shownextButton() {
		GameObject.Find ("nextButton").GetComponent<tk2dButton> ().enabled = true;
		GameObject.Find ("nextButton").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 1);
	}
	/// <summary>
	/// Nothing in this class calls it; it only forwards to next.
	/// </summary>
	void nextButton() {
		next ();
	}
	void next() {
		// Loads the scene by build index, so reordering scenes in the build settings changes where
		// the player goes.
		Application.LoadLevel (5);
	}
	/// <summary>
	/// Empty per-frame hook; all timing in this scene runs through Invoke and coroutines.
	/// </summary>
	void Update () {
	
	}
}
