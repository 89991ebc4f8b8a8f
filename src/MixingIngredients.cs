/*
 * Drives a scripted drink-making sequence in a Unity scene, finding each object by name every time
 * it is needed. Start hides and disables the later props, then a chain of Invoke calls and
 * coroutines runs each step: a dialogue slides in with a sound, then Drag and ScaleBtnEffect are
 * added to the next prop, whose public method starts a pouring coroutine that ends by revealing or
 * enabling the next prop. The order is fixed: apple, orange and strawberry baskets, a first mix
 * through machineButton, then sugar, water and lemon, a second mix, the wheel, and finally a next
 * button that loads another scene. The count field is the only state kept between calls.
 */
using UnityEngine;
using System.Collections;

public class MixingIngredients : MonoBehaviour {
	
	/// <summary>
	/// Number of machineButton presses. A count of 1 starts the first mix and 2 starts the second;
	/// any later press only hides the button and indication2.
	/// </summary>
	int count;
	// Use this for initialization
	void Start () {

		// The machine and next buttons start disabled. The machine button is re-enabled only at
		// the end of the strawberry step and by enableMixer.
		GameObject.Find("machineButton").GetComponent<tk2dButton>().enabled=false;
		GameObject.Find("nextButton").GetComponent<tk2dButton>().enabled=false;

		count = 0;

		GameObject.Find("nextButton").GetComponent<tk2dButton>().enabled=false;
		// Alpha 0 hides the next button's sprite until shownextButton sets it back to 1.
		GameObject.Find("nextButton").GetComponent<tk2dSprite>().color = new Color(1,1,1,0);

		// The mixer's own button stays off; the code here only shakes the mixer and never enables
		// it.
		GameObject.Find("mixer").GetComponent<tk2dButton>().enabled=false;

		//colorlayers alpha zero
		GameObject.Find ("afterMixLayer").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 0);
		// blendedLayer and afterMixLayer start at alpha 0 because the mix coroutines raise them
		// from there in steps of 0.03.
		GameObject.Find ("blendedLayer").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 0);
		// fillLayer stays invisible until the strawberry step sets its alpha to 1.
		GameObject.Find ("fillLayer").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 0);

		//ScaleZero
		GameObject.Find ("DepthMask").transform.localScale = new Vector2 (0, 0);
		// Zero scale hides a prop while leaving it active, so GameObject.Find can still locate it.
		// The orange and strawberry baskets are scaled back to 1 when the previous basket is done.
		GameObject.Find ("basketOrange").transform.localScale = new Vector2 (0, 0);
		GameObject.Find ("basketStrawbery").transform.localScale = new Vector2 (0, 0);

		// sugarPot, glassWater and glassLemon reappear together after the first mix. sugar grows
		// back over five seconds while the sugar is poured.
		GameObject.Find ("sugarPot").transform.localScale = new Vector2 (0, 0);
		GameObject.Find ("sugar").transform.localScale = new Vector2 (0, 0);
		GameObject.Find ("glassWater").transform.localScale = new Vector2 (0, 0);
		// appleLayer and orangeLayer are grown to full size by ScaleTo during the basket steps.
		GameObject.Find ("appleLayer").transform.localScale = new Vector2 (0, 0);
		GameObject.Find ("orangeLayer").transform.localScale = new Vector2 (0, 0);
		GameObject.Find ("glassLemon").transform.localScale = new Vector2 (0, 0);

		// indication1 is hidden here and not shown again in this class. indication2 and
		// indication3 mark when the machine and the wheel are ready.
		GameObject.Find("indication1").GetComponent<tk2dSprite>().color = new Color(1, 1, 1,0);
		GameObject.Find("indication2").GetComponent<tk2dSprite>().color = new Color(1, 1, 1,0);
		GameObject.Find("indication3").GetComponent<tk2dSprite>().color = new Color(1, 1, 1,0);

		// Starts the Invoke chain that ends with basketApple becoming draggable.
		showMsgDialouge1 ();

	}
		
		/// <summary>
		/// Slides the first dialogue in over one second. The sound is invoked after the same one
		/// second, so it plays as the slide settles.
		/// </summary>
		void showMsgDialouge1(){
		iTween.MoveTo(GameObject.Find("msgDialouge1"),iTween.Hash("y",1.49f,"time",1.0f,"easetype",iTween.EaseType.easeOutElastic));
				Invoke ("playDialougeSound", 1.0f);
	}

		/// <summary>
		/// Plays the dialogue sound, then removes the dialogue one second later.
		/// </summary>
		void playDialougeSound(){
				GameObject.Find ("dialougeSound1").GetComponent<AudioSource>().Play();
				Invoke ("removeMsgDialouge1", 1.0f);

		}

		/// <summary>
		/// Slides the dialogue back up to y 3.77. After 1.5 seconds, which is half a second after
		/// the one-second slide ends, the apple basket is made draggable.
		/// </summary>
		void removeMsgDialouge1(){
		iTween.MoveTo(GameObject.Find("msgDialouge1"),iTween.Hash("y",3.77f,"time",1.0f,"easetype",iTween.EaseType.easeInElastic));
				Invoke("applyDragBasketApple",1.5f);
		}
			/// <summary>
			/// Adds Drag and ScaleBtnEffect to basketApple. AddComponent adds a new instance on
			/// each call, so this runs once, at the end of the first dialogue chain.
			/// </summary>
			void applyDragBasketApple() {

			GameObject.Find ("basketApple").AddComponent<Drag> ();
		
			GameObject.Find ("basketApple").AddComponent<ScaleBtnEffect> ();
		
	}

		/// <summary>
		/// Public entry for the apple step. It only starts the coroutine, so a second call runs a
		/// second sequence that overlaps the first.
		/// </summary>
		public void basketApple() {

				StartCoroutine(basketAppleAction());
		}

		/// <summary>
		/// Tips the apple basket over the bowl and drops twelve apple pieces one at a time. It then
		/// sends the basket off to x 6.11, hides the mask, and shows the orange basket.
		/// </summary>
		IEnumerator basketAppleAction() {

		// Moves the basket in local space to the pour position, then waits for the full one-second
		// tween before turning it.
		iTween.MoveTo (GameObject.Find ("basketApple"), iTween.Hash ("x", 2.01f, "y", 1.210083f, "islocal", true, "time", 1.0f, "easetype", iTween.EaseType.linear));
		yield return new WaitForSeconds (1f);

		// Rotating 180 degrees about z turns the basket upside down.
		GameObject.Find ("basketApple").transform.localRotation = Quaternion.Euler (0.0f, 0.0f, 180.0f);

		yield return new WaitForSeconds (0.2f);

		// DepthMask is shown only while pieces fall. It is hidden again two seconds after the last
		// piece.
		GameObject.Find ("DepthMask").transform.localScale = new Vector2 (1, 1);

		// Reparenting ApplePieces under the MixingIngredients object detaches the pieces from
		// their previous parent, so later moves of that parent no longer carry them.
		GameObject.Find ("ApplePieces").transform.parent = GameObject.Find ("MixingIngredients").transform;

		// appleLayer grows from the zero scale set in Start to full size over five seconds,
		// running alongside the piece drops.
		iTween.ScaleTo (GameObject.Find ("appleLayer"), iTween.Hash ("x", 1f, "y", 1f, "time", 5f,"easetype",iTween.EaseType.linear));

		// Each piece first follows path1. The Rigidbody2D added after the tween starts hands the
		// piece over to 2D physics, so it falls under gravity.
		iTween.MoveTo (GameObject.Find ("applePiece1"), iTween.Hash ("path", iTweenPath.GetPath ("path1"), "time", 0.1f, "easetype", iTween.EaseType.linear));

		yield return new WaitForSeconds (0.1f);

		GameObject.Find ("applePiece1").AddComponent<Rigidbody2D> ();

		yield return new WaitForSeconds (0.1f);

		// The first piece's tween lasts 0.1 seconds and the rest last 0.2 seconds. Each body is
		// added 0.1 seconds after its tween starts (0.2 for piece 7), so most pieces gain physics
		// part way along the path.
		iTween.MoveTo (GameObject.Find ("applePiece2"), iTween.Hash ("path", iTweenPath.GetPath ("path1"), "time", 0.2f, "easetype", iTween.EaseType.linear));

		yield return new WaitForSeconds (0.1f);

		GameObject.Find ("applePiece2").AddComponent<Rigidbody2D> ();

		yield return new WaitForSeconds (0.2f);

		iTween.MoveTo (GameObject.Find ("applePiece3"), iTween.Hash ("path", iTweenPath.GetPath ("path1"), "time", 0.2f, "easetype", iTween.EaseType.linear));

		yield return new WaitForSeconds (0.1f);

		GameObject.Find ("applePiece3").AddComponent<Rigidbody2D> ();

		yield return new WaitForSeconds (0.1f);

		// From piece 3 on, consecutive MoveTo calls are 0.4 seconds apart (0.1 + 0.1 + 0.2). The
		// gap after piece 7 is 0.5 seconds, because its body waits 0.2.
		yield return new WaitForSeconds (0.2f);

		iTween.MoveTo (GameObject.Find ("applePiece4"), iTween.Hash ("path", iTweenPath.GetPath ("path1"), "time", 0.2f, "easetype", iTween.EaseType.linear));

		yield return new WaitForSeconds (0.1f);

		GameObject.Find ("applePiece4").AddComponent<Rigidbody2D> ();

		yield return new WaitForSeconds (0.1f);

		yield return new WaitForSeconds (0.2f);

		iTween.MoveTo (GameObject.Find ("applePiece5"), iTween.Hash ("path", iTweenPath.GetPath ("path1"), "time", 0.2f, "easetype", iTween.EaseType.linear));

		yield return new WaitForSeconds (0.1f);

		GameObject.Find ("applePiece5").AddComponent<Rigidbody2D> ();

		yield return new WaitForSeconds (0.1f);

		yield return new WaitForSeconds (0.2f);

		iTween.MoveTo (GameObject.Find ("applePiece6"), iTween.Hash ("path", iTweenPath.GetPath ("path1"), "time", 0.2f, "easetype", iTween.EaseType.linear));

		yield return new WaitForSeconds (0.1f);

		GameObject.Find ("applePiece6").AddComponent<Rigidbody2D> ();

		yield return new WaitForSeconds (0.1f);

		yield return new WaitForSeconds (0.2f);

		iTween.MoveTo (GameObject.Find ("applePiece7"), iTween.Hash ("path", iTweenPath.GetPath ("path1"), "time", 0.2f, "easetype", iTween.EaseType.linear));

		yield return new WaitForSeconds (0.2f);

		GameObject.Find ("applePiece7").AddComponent<Rigidbody2D> ();

		yield return new WaitForSeconds (0.1f);

		yield return new WaitForSeconds (0.2f);

		iTween.MoveTo (GameObject.Find ("applePiece8"), iTween.Hash ("path", iTweenPath.GetPath ("path1"), "time", 0.2f, "easetype", iTween.EaseType.linear));

		yield return new WaitForSeconds (0.1f);

		GameObject.Find ("applePiece8").AddComponent<Rigidbody2D> ();

		yield return new WaitForSeconds (0.1f);

		yield return new WaitForSeconds (0.2f);

		iTween.MoveTo (GameObject.Find ("applePiece9"), iTween.Hash ("path", iTweenPath.GetPath ("path1"), "time", 0.2f, "easetype", iTween.EaseType.linear));

		yield return new WaitForSeconds (0.1f);

		GameObject.Find ("applePiece9").AddComponent<Rigidbody2D> ();

		yield return new WaitForSeconds (0.1f);

		yield return new WaitForSeconds (0.2f);

		iTween.MoveTo (GameObject.Find ("applePiece10"), iTween.Hash ("path", iTweenPath.GetPath ("path1"), "time", 0.2f, "easetype", iTween.EaseType.linear));

		yield return new WaitForSeconds (0.1f);

		GameObject.Find ("applePiece10").AddComponent<Rigidbody2D> ();

		yield return new WaitForSeconds (0.1f);

		yield return new WaitForSeconds (0.2f);

		iTween.MoveTo (GameObject.Find ("applePiece11"), iTween.Hash ("path", iTweenPath.GetPath ("path1"), "time", 0.2f, "easetype", iTween.EaseType.linear));

		yield return new WaitForSeconds (0.1f);

		GameObject.Find ("applePiece11").AddComponent<Rigidbody2D> ();

		yield return new WaitForSeconds (0.1f);

		yield return new WaitForSeconds (0.2f);

		iTween.MoveTo (GameObject.Find ("applePiece12"), iTween.Hash ("path", iTweenPath.GetPath ("path1"), "time", 0.2f, "easetype", iTween.EaseType.linear));
		// The last piece gets its body in the same frame its tween starts, with no wait in
		// between.
		GameObject.Find ("applePiece12").AddComponent<Rigidbody2D> ();

			yield return new WaitForSeconds (1f);


			// finalCelebrations plays the task particles and sound after every step, not only at
			// the end.
			finalCelebrations ();

			// The basket leaves to local x 6.11. The two-second wait covers its one-second move
			// before the mask is hidden.
			iTween.MoveTo(GameObject.Find("basketApple"), iTween.Hash("x",6.11f,"islocal",true,"time",1.0f,"easetype",iTween.EaseType.linear));


			yield return new WaitForSeconds (2f);

			GameObject.Find ("DepthMask").transform.localScale = new Vector2 (0, 0);

			// The orange basket appears and becomes draggable only once the apple step is
			// complete, which keeps the baskets in order.
			GameObject.Find ("basketOrange").transform.localScale = new Vector2 (1, 1);

			GameObject.Find ("basketOrange").AddComponent<Drag> ();

			GameObject.Find ("basketOrange").AddComponent<ScaleBtnEffect> ();

	}

		/// <summary>
		/// Public entry for the orange step, started the same way as basketApple.
		/// </summary>
		public void basketOrange() {

		StartCoroutine(basketOrangeAction());
	}

		/// <summary>
		/// Runs the same sequence and timings as basketAppleAction, using OrangePieces, orangeLayer
		/// and twelve orange pieces. It ends by showing the strawberry basket.
		/// </summary>
		IEnumerator basketOrangeAction() {

		iTween.MoveTo (GameObject.Find ("basketOrange"), iTween.Hash ("x", 2.01f, "y", 1.210083f, "islocal", true, "time", 1.0f, "easetype", iTween.EaseType.linear));
		yield return new WaitForSeconds (1f);

		GameObject.Find ("basketOrange").transform.localRotation = Quaternion.Euler (0.0f, 0.0f, 180.0f);

		yield return new WaitForSeconds (0.2f);

		GameObject.Find ("DepthMask").transform.localScale = new Vector2 (1, 1);

		// Detaches the orange pieces from their parent, as the apple step does, before they fall.
		GameObject.Find ("OrangePieces").transform.parent = GameObject.Find ("MixingIngredients").transform;

		iTween.ScaleTo (GameObject.Find ("orangeLayer"), iTween.Hash ("x", 1f, "y", 1f, "time", 5f,"easetype",iTween.EaseType.linear));

		iTween.MoveTo (GameObject.Find ("orangePiece1"), iTween.Hash ("path", iTweenPath.GetPath ("path1"), "time", 0.1f, "easetype", iTween.EaseType.linear));

		yield return new WaitForSeconds (0.1f);

		GameObject.Find ("orangePiece1").AddComponent<Rigidbody2D> ();

		yield return new WaitForSeconds (0.1f);

		iTween.MoveTo (GameObject.Find ("orangePiece2"), iTween.Hash ("path", iTweenPath.GetPath ("path1"), "time", 0.2f, "easetype", iTween.EaseType.linear));

		yield return new WaitForSeconds (0.1f);

		GameObject.Find ("orangePiece2").AddComponent<Rigidbody2D> ();

		yield return new WaitForSeconds (0.2f);

		iTween.MoveTo (GameObject.Find ("orangePiece3"), iTween.Hash ("path", iTweenPath.GetPath ("path1"), "time", 0.2f, "easetype", iTween.EaseType.linear));

		yield return new WaitForSeconds (0.1f);

		GameObject.Find ("orangePiece3").AddComponent<Rigidbody2D> ();

		yield return new WaitForSeconds (0.1f);

		yield return new WaitForSeconds (0.2f);

		iTween.MoveTo (GameObject.Find ("orangePiece4"), iTween.Hash ("path", iTweenPath.GetPath ("path1"), "time", 0.2f, "easetype", iTween.EaseType.linear));

		yield return new WaitForSeconds (0.1f);

		GameObject.Find ("orangePiece4").AddComponent<Rigidbody2D> ();

		yield return new WaitForSeconds (0.1f);

		yield return new WaitForSeconds (0.2f);

		iTween.MoveTo (GameObject.Find ("orangePiece5"), iTween.Hash ("path", iTweenPath.GetPath ("path1"), "time", 0.2f, "easetype", iTween.EaseType.linear));

		yield return new WaitForSeconds (0.1f);

		GameObject.Find ("orangePiece5").AddComponent<Rigidbody2D> ();

		yield return new WaitForSeconds (0.1f);

		yield return new WaitForSeconds (0.2f);

		iTween.MoveTo (GameObject.Find ("orangePiece6"), iTween.Hash ("path", iTweenPath.GetPath ("path1"), "time", 0.2f, "easetype", iTween.EaseType.linear));

		yield return new WaitForSeconds (0.1f);

		GameObject.Find ("orangePiece6").AddComponent<Rigidbody2D> ();

		yield return new WaitForSeconds (0.1f);

		yield return new WaitForSeconds (0.2f);

		iTween.MoveTo (GameObject.Find ("orangePiece7"), iTween.Hash ("path", iTweenPath.GetPath ("path1"), "time", 0.2f, "easetype", iTween.EaseType.linear));

		yield return new WaitForSeconds (0.2f);

		GameObject.Find ("orangePiece7").AddComponent<Rigidbody2D> ();

		yield return new WaitForSeconds (0.1f);

		yield return new WaitForSeconds (0.2f);

		iTween.MoveTo (GameObject.Find ("orangePiece8"), iTween.Hash ("path", iTweenPath.GetPath ("path1"), "time", 0.2f, "easetype", iTween.EaseType.linear));

		yield return new WaitForSeconds (0.1f);

		GameObject.Find ("orangePiece8").AddComponent<Rigidbody2D> ();

		yield return new WaitForSeconds (0.1f);

		yield return new WaitForSeconds (0.2f);

		iTween.MoveTo (GameObject.Find ("orangePiece9"), iTween.Hash ("path", iTweenPath.GetPath ("path1"), "time", 0.2f, "easetype", iTween.EaseType.linear));

		yield return new WaitForSeconds (0.1f);

		GameObject.Find ("orangePiece9").AddComponent<Rigidbody2D> ();

		yield return new WaitForSeconds (0.1f);

		yield return new WaitForSeconds (0.2f);

		iTween.MoveTo (GameObject.Find ("orangePiece10"), iTween.Hash ("path", iTweenPath.GetPath ("path1"), "time", 0.2f, "easetype", iTween.EaseType.linear));

		yield return new WaitForSeconds (0.1f);

		GameObject.Find ("orangePiece10").AddComponent<Rigidbody2D> ();

		yield return new WaitForSeconds (0.1f);

		yield return new WaitForSeconds (0.2f);

		iTween.MoveTo (GameObject.Find ("orangePiece11"), iTween.Hash ("path", iTweenPath.GetPath ("path1"), "time", 0.2f, "easetype", iTween.EaseType.linear));

		yield return new WaitForSeconds (0.1f);

		GameObject.Find ("orangePiece11").AddComponent<Rigidbody2D> ();

		yield return new WaitForSeconds (0.1f);

		yield return new WaitForSeconds (0.2f);

		iTween.MoveTo (GameObject.Find ("orangePiece12"), iTween.Hash ("path", iTweenPath.GetPath ("path1"), "time", 0.2f, "easetype", iTween.EaseType.linear));
		GameObject.Find ("orangePiece12").AddComponent<Rigidbody2D> ();

			yield return new WaitForSeconds (1f);

			finalCelebrations ();

			iTween.MoveTo(GameObject.Find("basketOrange"), iTween.Hash("x",6.11f,"islocal",true,"time",1.0f,"easetype",iTween.EaseType.linear));

			yield return new WaitForSeconds (2f);

			GameObject.Find ("DepthMask").transform.localScale = new Vector2 (0, 0);

			// The strawberry basket is next in order; it is shown and made draggable here.
			GameObject.Find ("basketStrawbery").transform.localScale = new Vector2 (1, 1);

			GameObject.Find ("basketStrawbery").AddComponent<Drag> ();

			GameObject.Find ("basketStrawbery").AddComponent<ScaleBtnEffect> ();

	}

		/// <summary>
		/// Public entry for the strawberry step.
		/// </summary>
		public void basketStrawbery() {

		StartCoroutine(basketStrawberyAction());
	}

		/// <summary>
		/// Runs the same tip-and-drop sequence with StrawberyPieces. It then swaps the apple and
		/// orange layers for fillLayer and brings in the mixing machine.
		/// </summary>
		IEnumerator basketStrawberyAction() {

		iTween.MoveTo (GameObject.Find ("basketStrawbery"), iTween.Hash ("x", 2.01f, "y", 1.210083f, "islocal", true, "time", 1.0f, "easetype", iTween.EaseType.linear));
		yield return new WaitForSeconds (1f);

		GameObject.Find ("basketStrawbery").transform.localRotation = Quaternion.Euler (0.0f, 0.0f, 180.0f);

		yield return new WaitForSeconds (0.2f);

		GameObject.Find ("DepthMask").transform.localScale = new Vector2 (1, 1);

		GameObject.Find ("StrawberyPieces").transform.parent = GameObject.Find ("MixingIngredients").transform;

		iTween.ScaleTo (GameObject.Find ("orangeLayer"), iTween.Hash ("x", 1f, "y", 1f, "time", 5f,"easetype",iTween.EaseType.linear));

		iTween.MoveTo (GameObject.Find ("strawberyPiece1"), iTween.Hash ("path", iTweenPath.GetPath ("path1"), "time", 0.1f, "easetype", iTween.EaseType.linear));

		yield return new WaitForSeconds (0.1f);

		GameObject.Find ("strawberyPiece1").AddComponent<Rigidbody2D> ();

		yield return new WaitForSeconds (0.1f);

		iTween.MoveTo (GameObject.Find ("strawberyPiece2"), iTween.Hash ("path", iTweenPath.GetPath ("path1"), "time", 0.2f, "easetype", iTween.EaseType.linear));

		yield return new WaitForSeconds (0.1f);

		GameObject.Find ("strawberyPiece2").AddComponent<Rigidbody2D> ();

		yield return new WaitForSeconds (0.2f);

		iTween.MoveTo (GameObject.Find ("strawberyPiece3"), iTween.Hash ("path", iTweenPath.GetPath ("path1"), "time", 0.2f, "easetype", iTween.EaseType.linear));

		yield return new WaitForSeconds (0.1f);

		GameObject.Find ("strawberyPiece3").AddComponent<Rigidbody2D> ();

		yield return new WaitForSeconds (0.1f);

		yield return new WaitForSeconds (0.2f);

		iTween.MoveTo (GameObject.Find ("strawberyPiece4"), iTween.Hash ("path", iTweenPath.GetPath ("path1"), "time", 0.2f, "easetype", iTween.EaseType.linear));

		yield return new WaitForSeconds (0.1f);

		GameObject.Find ("strawberyPiece4").AddComponent<Rigidbody2D> ();

		yield return new WaitForSeconds (0.1f);

		yield return new WaitForSeconds (0.2f);

		iTween.MoveTo (GameObject.Find ("strawberyPiece5"), iTween.Hash ("path", iTweenPath.GetPath ("path1"), "time", 0.2f, "easetype", iTween.EaseType.linear));

		yield return new WaitForSeconds (0.1f);

		GameObject.Find ("strawberyPiece5").AddComponent<Rigidbody2D> ();

		yield return new WaitForSeconds (0.1f);

		yield return new WaitForSeconds (0.2f);

		iTween.MoveTo (GameObject.Find ("strawberyPiece6"), iTween.Hash ("path", iTweenPath.GetPath ("path1"), "time", 0.2f, "easetype", iTween.EaseType.linear));

		yield return new WaitForSeconds (0.1f);

		GameObject.Find ("strawberyPiece6").AddComponent<Rigidbody2D> ();

		yield return new WaitForSeconds (0.1f);

		yield return new WaitForSeconds (0.2f);

		iTween.MoveTo (GameObject.Find ("strawberyPiece7"), iTween.Hash ("path", iTweenPath.GetPath ("path1"), "time", 0.2f, "easetype", iTween.EaseType.linear));

		yield return new WaitForSeconds (0.2f);

		GameObject.Find ("strawberyPiece7").AddComponent<Rigidbody2D> ();

		yield return new WaitForSeconds (0.1f);

		yield return new WaitForSeconds (0.2f);

		iTween.MoveTo (GameObject.Find ("strawberyPiece8"), iTween.Hash ("path", iTweenPath.GetPath ("path1"), "time", 0.2f, "easetype", iTween.EaseType.linear));

		yield return new WaitForSeconds (0.1f);

		GameObject.Find ("strawberyPiece8").AddComponent<Rigidbody2D> ();

		yield return new WaitForSeconds (0.1f);

		yield return new WaitForSeconds (0.2f);

		iTween.MoveTo (GameObject.Find ("strawberyPiece9"), iTween.Hash ("path", iTweenPath.GetPath ("path1"), "time", 0.2f, "easetype", iTween.EaseType.linear));

		yield return new WaitForSeconds (0.1f);

		GameObject.Find ("strawberyPiece9").AddComponent<Rigidbody2D> ();

		yield return new WaitForSeconds (0.1f);

		yield return new WaitForSeconds (0.2f);

		iTween.MoveTo (GameObject.Find ("strawberyPiece10"), iTween.Hash ("path", iTweenPath.GetPath ("path1"), "time", 0.2f, "easetype", iTween.EaseType.linear));

		yield return new WaitForSeconds (0.1f);

		GameObject.Find ("strawberyPiece10").AddComponent<Rigidbody2D> ();

		yield return new WaitForSeconds (0.1f);

		yield return new WaitForSeconds (0.2f);

		iTween.MoveTo (GameObject.Find ("strawberyPiece11"), iTween.Hash ("path", iTweenPath.GetPath ("path1"), "time", 0.2f, "easetype", iTween.EaseType.linear));

		yield return new WaitForSeconds (0.1f);

		GameObject.Find ("strawberyPiece11").AddComponent<Rigidbody2D> ();

		yield return new WaitForSeconds (0.1f);

		yield return new WaitForSeconds (0.2f);

		iTween.MoveTo (GameObject.Find ("strawberyPiece12"), iTween.Hash ("path", iTweenPath.GetPath ("path1"), "time", 0.2f, "easetype", iTween.EaseType.linear));
		GameObject.Find ("strawberyPiece12").AddComponent<Rigidbody2D> ();

			// Waits 0.5 seconds here, half as long as the other baskets, before the celebration.
			yield return new WaitForSeconds (0.5f);


			finalCelebrations ();

			// These alpha changes hide the apple and orange layers and show fillLayer at full
			// opacity. That is the starting state that mixerAction fades out.
			GameObject.Find ("orangeLayer").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 0);
			GameObject.Find ("appleLayer").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 0);
			GameObject.Find ("fillLayer").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 1);

			iTween.MoveTo(GameObject.Find("basketStrawbery"), iTween.Hash("x",6.11f,"islocal",true,"time",1.0f,"easetype",iTween.EaseType.linear));

			yield return new WaitForSeconds (2f);

			// Lowers the mixing machine to y 1.28 over two seconds. The following two-second wait
			// lets it arrive before the button is offered.
			iTween.MoveTo(GameObject.Find("mixingMachine"),iTween.Hash("y",1.28f,"time",2.0f,"easetype",iTween.EaseType.linear));

			yield return new WaitForSeconds (2f);

			// indication2 and the enabled machineButton invite the first press. That press routes
			// to mixerAction because count becomes 1.
			GameObject.Find("indication2").GetComponent<tk2dSprite>().color = new Color(1, 1, 1,1);

			GameObject.Find ("machineButton").GetComponent<tk2dButton> ().enabled = true;

			GameObject.Find ("DepthMask").transform.localScale = new Vector2 (0, 0);


	}

		/// <summary>
		/// Hides the prompt and disables the button before counting, so one press starts at most
		/// one mix. count then selects which mix coroutine runs.
		/// </summary>
		public void machineButton(){
			
			GameObject.Find("indication2").GetComponent<tk2dSprite>().color = new Color(1, 1, 1,0);

			GameObject.Find ("machineButton").GetComponent<tk2dButton> ().enabled = false;

			count++;

			// Example: the press after the strawberry step makes count 1 and starts mixerAction.
			// The press after enableMixer makes count 2 and starts mixerAction2.
			if (count == 1) {
					StartCoroutine (mixerAction ());
			}
			if (count == 2) {
					StartCoroutine (mixerAction2 ());
			}
	}
		/// <summary>
		/// Fades fillLayer out and afterMixLayer in while the mixer shakes and the layers flip. It
		/// then reveals the sugar, water and lemon props.
		/// </summary>
		IEnumerator mixerAction() {

		yield return new WaitForSeconds (0.3f);

		// Each pass takes about 0.2 seconds and raises afterMixLayer's alpha by 0.03. Starting
		// from 0, roughly 30 passes, about six seconds, bring it to 0.9.
		do{
			// The blender sound and a looping ShakeScale are restarted on every pass.
			GameObject.Find ("blenderSound").GetComponent<AudioSource> ().Play ();

			iTween.ShakeScale (GameObject.Find ("mixer"),iTween.Hash("x",0.1f,"y",0.15f,"time",0.25f,"easetype",iTween.EaseType.linear,"looptype",iTween.LoopType.loop));

			yield return new WaitForSeconds (0.2f);

			// Starts loop1 by name so that StopCoroutine with the same name can end it. Each pass
			// starts another chain, and every chain restarts itself, so all of them keep running
			// until that stop call.
			StartCoroutine ("loop1");

		//increment colorlayerOpacities 
		GameObject.Find ("afterMixLayer").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, GameObject.Find ("afterMixLayer").GetComponent<tk2dSprite> ().color.a + 0.03f);
		// fillLayer loses the same 0.03 per pass, so the two layers cross-fade. It started at 1
		// from the strawberry step, so after about 30 passes it is near 0.1, and it is then set to
		// 0 below.
		GameObject.Find ("fillLayer").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, GameObject.Find ("fillLayer").GetComponent<tk2dSprite> ().color.a - 0.03f);

		} while(GameObject.Find ("afterMixLayer").GetComponent<tk2dSprite> ().color.a<0.9f);


		// The loop ends once alpha is at least 0.9, but this block runs only when alpha is
		// strictly above 0.9. The block stops the shake, every loop1 chain and the sound, and
		// snaps the layers to 1 and 0.
		if (GameObject.Find ("afterMixLayer").GetComponent<tk2dSprite> ().color.a > 0.9f) {
				iTween.Stop (GameObject.Find ("mixer"));
				StopCoroutine ("loop1");
				GameObject.Find ("blenderSound").GetComponent<AudioSource>().Stop();
				GameObject.Find ("afterMixLayer").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 1f);
				GameObject.Find ("fillLayer").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 0f);
				yield return new WaitForSeconds (0.3f);
				finalCelebrations ();
				// Raises the machine back to y 7.34 while the next props appear.
				iTween.MoveTo (GameObject.Find ("mixingMachine"), iTween.Hash ("y", 7.34f, "time", 2.0f, "easetype", iTween.EaseType.linear));

				yield return new WaitForSeconds (0.5f);

				// sugarPot, glassWater and glassLemon all appear at once. Only sugarPot is made
				// draggable after the next dialogue; the glasses wait for their own dialogues.
				GameObject.Find ("sugarPot").transform.localScale = new Vector2 (1, 1);
				GameObject.Find ("glassWater").transform.localScale = new Vector2 (1, 1);
				GameObject.Find ("glassLemon").transform.localScale = new Vector2 (1, 1);

				yield return new WaitForSeconds (1.5f);

				showMsgDialouge2 ();
		}
	}
		/// <summary>
		/// Flips fillLayer and afterMixLayer horizontally every 0.1 seconds, a 0.2-second tilt
		/// cycle. It restarts itself by name, so it never ends on its own.
		/// </summary>
		IEnumerator loop1(){

		//tilt code
		yield return new WaitForSeconds (0.1f);
		GameObject.Find ("fillLayer").transform.localScale = new Vector2 (1, 1);
		GameObject.Find ("afterMixLayer").transform.localScale = new Vector2 (1, 1);
		yield return new WaitForSeconds (0.1f);
		GameObject.Find ("fillLayer").transform.localScale = new Vector2 (-1, 1);
		GameObject.Find ("afterMixLayer").transform.localScale = new Vector2 (-1, 1);

			StartCoroutine ("loop1");
		}

		/// <summary>
		/// Second dialogue, with the same one-second slide, sound and removal timing as the first.
		/// It ends with the sugar pot made draggable.
		/// </summary>
		void showMsgDialouge2(){
		iTween.MoveTo(GameObject.Find("msgDialouge2"),iTween.Hash("y",1.47f,"time",1.0f,"easetype",iTween.EaseType.easeOutElastic));
						Invoke ("playDialougeSound2", 1.0f);
	}
		void playDialougeSound2(){
				GameObject.Find ("dialougeSound2").GetComponent<AudioSource>().Play();
				Invoke ("removeMsgDialouge2", 1.0f);
		}
		void removeMsgDialouge2(){
		iTween.MoveTo(GameObject.Find("msgDialouge2"),iTween.Hash("y",3.77f,"time",1.0f,"easetype",iTween.EaseType.easeInElastic));
				Invoke("applyDragSugarPot",1.5f);
		}

		void applyDragSugarPot() {
				GameObject.Find ("sugarPot").AddComponent<Drag> ();
				GameObject.Find ("sugarPot").AddComponent<ScaleBtnEffect> ();
		}

		/// <summary>
		/// Public entry for the sugar step.
		/// </summary>
		public void sugarPot() {
				StartCoroutine (sugarPotAction ());
		}
		/// <summary>
		/// Moves the pot in world coordinates (no islocal), then tilts it and pours for five
		/// seconds. It then sends the pot off and starts the third dialogue.
		/// </summary>
		IEnumerator sugarPotAction() {
				
				iTween.MoveTo (GameObject.Find ("sugarPot"), iTween.Hash ("x", 0.91f, "y", 0.77f, "time", 1.0f, "easetype", iTween.EaseType.linear));
				yield return new WaitForSeconds (1f);

				GameObject.Find ("sugarPot").transform.localRotation = Quaternion.Euler (0.0f, 0.0f, -52.8844f);

				GameObject.Find ("sugar_particles").GetComponent<ParticleSystem> ().Play ();
				GameObject.Find ("sugarSound").GetComponent<AudioSource>().Play();

				// sugarLayer shrinks to zero while sugar grows from the zero scale set in Start.
				// Both take the five seconds the coroutine then waits.
				iTween.ScaleTo (GameObject.Find ("sugarLayer"), iTween.Hash ("x", 0f, "y", 0f, "time", 5f,"easetype",iTween.EaseType.linear));
				iTween.ScaleTo (GameObject.Find ("sugar"), iTween.Hash ("x", 1f, "y", 1f, "time", 5f,"easetype",iTween.EaseType.linear));

				yield return new WaitForSeconds (5f);

				finalCelebrations ();

				// The particles and sound are stopped after the celebration starts, not before it.
				GameObject.Find ("sugar_particles").GetComponent<ParticleSystem> ().Stop ();
				GameObject.Find ("sugarSound").GetComponent<AudioSource>().Stop();
				yield return new WaitForSeconds (0.5f);

				// Only x is given, so the pot slides off horizontally at its current y.
				iTween.MoveTo (GameObject.Find ("sugarPot"), iTween.Hash ("x",5.495955f,"time",1.0f,"easetype",iTween.EaseType.linear));

				yield return new WaitForSeconds (2f);

				showMsgDialouge3 ();
		}

		/// <summary>
		/// Third dialogue, leading to glassWater becoming draggable.
		/// </summary>
		void showMsgDialouge3(){
		iTween.MoveTo(GameObject.Find("msgDialouge3"),iTween.Hash("y",1.47f,"time",1.0f,"easetype",iTween.EaseType.easeOutElastic));
						Invoke ("playDialougeSound3", 1.0f);
	}
		void playDialougeSound3(){
				GameObject.Find ("dialougeSound3").GetComponent<AudioSource>().Play();
				Invoke ("removeMsgDialouge3", 1.0f);
		}
		void removeMsgDialouge3(){
		iTween.MoveTo(GameObject.Find("msgDialouge3"),iTween.Hash("y",3.77f,"time",1.0f,"easetype",iTween.EaseType.easeInElastic));
				Invoke("applyDragGlassWater",1.5f);
		}

		void applyDragGlassWater() {
				GameObject.Find ("glassWater").AddComponent<Drag> ();
				GameObject.Find ("glassWater").AddComponent<ScaleBtnEffect> ();
		}

		/// <summary>
		/// Public entry for the water step.
		/// </summary>
		public void glassWater() {
				StartCoroutine (glassWaterAction ());
		}
		/// <summary>
		/// Pours water for four seconds while waterLayer shrinks to zero. It then sends the glass
		/// off and starts the fourth dialogue.
		/// </summary>
		IEnumerator glassWaterAction() {

				iTween.MoveTo (GameObject.Find ("glassWater"), iTween.Hash ("x", -0.31f, "y", 0.7f, "time", 1.0f, "easetype", iTween.EaseType.linear));
				yield return new WaitForSeconds (1f);

				// A -72 degree z tilt is used for both glasses, steeper than the sugar pot's
				// -52.8844.
				GameObject.Find ("glassWater").transform.localRotation = Quaternion.Euler (0.0f, 0.0f, -72f);

				GameObject.Find ("water_particles").GetComponent<ParticleSystem> ().Play ();
				GameObject.Find ("waterSound").GetComponent<AudioSource>().Play();

				iTween.ScaleTo (GameObject.Find ("waterLayer"), iTween.Hash ("x", 0f, "y", 0f, "time", 4f,"easetype",iTween.EaseType.linear));

				yield return new WaitForSeconds (4f);

				finalCelebrations ();

				GameObject.Find ("water_particles").GetComponent<ParticleSystem> ().Stop ();
				GameObject.Find ("waterSound").GetComponent<AudioSource>().Stop();

				yield return new WaitForSeconds (0.5f);
				iTween.MoveTo (GameObject.Find ("glassWater"), iTween.Hash ("x", 5.495955f, "time", 1.0f, "easetype", iTween.EaseType.linear));

				yield return new WaitForSeconds (2f);

				showMsgDialouge4 ();

		}

		/// <summary>
		/// Fourth dialogue, leading to glassLemon becoming draggable.
		/// </summary>
		void showMsgDialouge4(){
		iTween.MoveTo(GameObject.Find("msgDialouge4"),iTween.Hash("y",1.47f,"time",1.0f,"easetype",iTween.EaseType.easeOutElastic));
						Invoke ("playDialougeSound4", 1.0f);
	}
		void playDialougeSound4(){
				GameObject.Find ("dialougeSound4").GetComponent<AudioSource>().Play();
				Invoke ("removeMsgDialouge4", 1.0f);
		}
		void removeMsgDialouge4(){
		iTween.MoveTo(GameObject.Find("msgDialouge4"),iTween.Hash("y",3.77f,"time",1.0f,"easetype",iTween.EaseType.easeInElastic));
				Invoke("applyDragGlassLemon",1.5f);
		}

		void applyDragGlassLemon() {
				GameObject.Find ("glassLemon").AddComponent<Drag> ();
				GameObject.Find ("glassLemon").AddComponent<ScaleBtnEffect> ();
		}

		/// <summary>
		/// Public entry for the lemon step.
		/// </summary>
		public void glassLemon() {
				StartCoroutine (glassLemonAction ());
		}
		/// <summary>
		/// Pours the lemon glass from the same spot and tilt as the water glass, reusing waterSound
		/// for its audio. It then brings the mixing machine down and starts the fifth dialogue.
		/// </summary>
		IEnumerator glassLemonAction() {

				iTween.MoveTo (GameObject.Find ("glassLemon"), iTween.Hash ("x", -0.31f, "y", 0.7f, "time", 1.0f, "easetype", iTween.EaseType.linear));
				yield return new WaitForSeconds (1f);

				GameObject.Find ("glassLemon").transform.localRotation = Quaternion.Euler (0.0f, 0.0f, -72f);

				GameObject.Find ("waterSound").GetComponent<AudioSource>().Play();
				GameObject.Find ("lemon_particles").GetComponent<ParticleSystem> ().Play ();

				iTween.ScaleTo (GameObject.Find ("lemonLayer"), iTween.Hash ("x", 0f, "y", 0f, "time", 4f,"easetype",iTween.EaseType.linear));

				yield return new WaitForSeconds (4f);

				finalCelebrations ();

				GameObject.Find ("waterSound").GetComponent<AudioSource>().Stop();
				GameObject.Find ("lemon_particles").GetComponent<ParticleSystem> ().Stop ();

				yield return new WaitForSeconds (0.5f);
				iTween.MoveTo (GameObject.Find ("glassLemon"), iTween.Hash ("x", 5.495955f, "time", 1.0f, "easetype", iTween.EaseType.linear));

				// 1.5 seconds after the one-second exit starts, the machine begins its two-second
				// descent to y 1.28.
				yield return new WaitForSeconds (1.5f);

				iTween.MoveTo(GameObject.Find("mixingMachine"),iTween.Hash("y",1.28f,"time",2.0f,"easetype",iTween.EaseType.linear));

				yield return new WaitForSeconds (2f);
				
				showMsgDialouge5 ();

		}

		/// <summary>
		/// Fifth dialogue. Its removal leads to enableMixer instead of another draggable prop.
		/// </summary>
		void showMsgDialouge5(){
		iTween.MoveTo(GameObject.Find("msgDialouge5"),iTween.Hash("y",1.47f,"time",1.0f,"easetype",iTween.EaseType.easeOutElastic));
						Invoke ("playDialougeSound5", 1.0f);
	}
		void playDialougeSound5(){
				GameObject.Find ("dialougeSound5").GetComponent<AudioSource>().Play();
				Invoke ("removeMsgDialouge5", 1.0f);
		}
		void removeMsgDialouge5(){
		iTween.MoveTo(GameObject.Find("msgDialouge5"),iTween.Hash("y",3.77f,"time",1.0f,"easetype",iTween.EaseType.easeInElastic));
				Invoke("enableMixer",1.5f);
		}
		/// <summary>
		/// Offers the machine button again; the press here makes count 2 and so starts
		/// mixerAction2.
		/// </summary>
		void enableMixer(){
			GameObject.Find("indication2").GetComponent<tk2dSprite>().color = new Color(1, 1, 1,1);

			GameObject.Find("machineButton").GetComponent<tk2dButton>().enabled = true;

		}

		/// <summary>
		/// Second mix: cross-fades afterMixLayer into blendedLayer and fades the sugar sprite,
		/// using loop2 for the flips. It then raises the machine and shows indication3.
		/// </summary>
		IEnumerator mixerAction2() {
		yield return new WaitForSeconds (0.3f);

		// afterMixLayer starts near 1 (set by mixerAction) and blendedLayer near 0. About 30
		// passes of 0.03 end the loop, again roughly six seconds.
		do{
			GameObject.Find ("blenderSound").GetComponent<AudioSource> ().Play ();

			iTween.ShakeScale (GameObject.Find ("mixer"),iTween.Hash("x",0.1f,"y",0.15f,"time",0.25f,"easetype",iTween.EaseType.linear,"looptype",iTween.LoopType.loop));

			yield return new WaitForSeconds (0.2f);

			StartCoroutine ("loop2");
			GameObject.Find ("blendedLayer").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, GameObject.Find ("blendedLayer").GetComponent<tk2dSprite> ().color.a + 0.03f);
			GameObject.Find ("afterMixLayer").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, GameObject.Find ("afterMixLayer").GetComponent<tk2dSprite> ().color.a - 0.03f);
			// The sugar sprite fades by the same 0.03 per pass. This coroutine does not reset its
			// alpha afterwards.
			GameObject.Find ("sugar").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, GameObject.Find ("sugar").GetComponent<tk2dSprite> ().color.a - 0.03f);
			//increment colorlayerOpacities 


		} while(GameObject.Find ("blendedLayer").GetComponent<tk2dSprite> ().color.a<0.9f);


		// Uses the same strict-greater check as mixerAction. When it passes, the sound, every
		// loop2 chain and the shake are stopped, and the layers are snapped to 1 and 0.
		if (GameObject.Find ("blendedLayer").GetComponent<tk2dSprite> ().color.a > 0.9f) {
				GameObject.Find ("blenderSound").GetComponent<AudioSource> ().Stop ();
				StopCoroutine ("loop2");
				iTween.Stop (GameObject.Find ("mixer"));
				GameObject.Find ("blendedLayer").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 1f);
				GameObject.Find ("afterMixLayer").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 0f);
				yield return new WaitForSeconds (0.3f);
				finalCelebrations ();
				iTween.MoveTo (GameObject.Find ("mixingMachine"), iTween.Hash ("y", 7.34f, "time", 2.0f, "easetype", iTween.EaseType.linear));

				yield return new WaitForSeconds (2f);

				// indication3 is the prompt for wheelButton.
				GameObject.Find("indication3").GetComponent<tk2dSprite>().color = new Color(1, 1, 1,1);
		}

	}

		/// <summary>
		/// Hides the wheel prompt and disables the wheel button so the action runs once. It then
		/// spins the wheel toward -1500 degrees at speed 20; wheelButtonAction stops the spin after
		/// one second.
		/// </summary>
		void wheelButton(){

			GameObject.Find("indication3").GetComponent<tk2dSprite>().color = new Color(1, 1, 1,0);


			GameObject.Find("wheelButton").GetComponent<tk2dButton>().enabled = false;

			iTween.RotateTo(GameObject.Find("wheelButton"),iTween.Hash("z",-1500f,"speed",20f,"islocal",true));

			StartCoroutine("wheelButtonAction");
	}
		/// <summary>
		/// After one second of spinning, halts every iTween on the wheel. It then shrinks
		/// blendedLayer to zero over three seconds and calls finalCelebrations2.
		/// </summary>
		IEnumerator wheelButtonAction(){
			yield return new WaitForSeconds(1f);

			iTween.Stop(GameObject.Find("wheelButton"));

			iTween.ScaleTo(GameObject.Find("blendedLayer"),iTween.Hash("x",0f,"y",0f,"time",3.0f,"easetype",iTween.EaseType.linear));

			yield return new WaitForSeconds(3f);

			finalCelebrations2();

		}
		/// <summary>
		/// Same flip loop as loop1, acting on blendedLayer and afterMixLayer. It ends only through
		/// StopCoroutine("loop2").
		/// </summary>
		IEnumerator loop2(){

				//tilt code
				yield return new WaitForSeconds (0.1f);
				GameObject.Find ("blendedLayer").transform.localScale = new Vector2 (1, 1);
				GameObject.Find ("afterMixLayer").transform.localScale = new Vector2 (1, 1);
				yield return new WaitForSeconds (0.1f);
				GameObject.Find ("blendedLayer").transform.localScale = new Vector2 (-1, 1);
				GameObject.Find ("afterMixLayer").transform.localScale = new Vector2 (-1, 1);

				StartCoroutine ("loop2");
		}
		/// <summary>
		/// Shared reward effect played at the end of each step: the task particles plus the final
		/// sound.
		/// </summary>
		void finalCelebrations() {

				GameObject.Find ("TaskParticles").GetComponent<ParticleSystem> ().Play ();

				GameObject.Find ("finalSound").GetComponent<AudioSource>().Play();
		}
		/// <summary>
		/// Plays the same effect as finalCelebrations and also schedules shownextButton two seconds
		/// later. Only wheelButtonAction calls it.
		/// </summary>
		void finalCelebrations2() {

				GameObject.Find ("TaskParticles").GetComponent<ParticleSystem> ().Play ();

				GameObject.Find ("finalSound").GetComponent<AudioSource>().Play();
				Invoke("shownextButton",2f);
		}

		/// <summary>
		/// Undoes Start's hiding of the next button: the button is enabled again and its alpha set
		/// back to 1.
		/// </summary>
		void shownextButton(){
				GameObject.Find("nextButton").GetComponent<tk2dButton>().enabled=true;
				GameObject.Find("nextButton").GetComponent<tk2dSprite>().color = new Color(1,1,1,1);
		}

		void nextButton(){

				next ();

		}
		/// <summary>
		/// Loads the scene at build index 6 in the build settings, replacing this scene.
		/// </summary>
		void next() {
				Application.LoadLevel (6);
		}
	

	// Update is called once per frame
	void Update () {
				
	}
}
