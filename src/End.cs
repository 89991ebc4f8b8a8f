/*
 * Plays a scripted closing scene driven by timers rather than per-frame logic. Start drives the
 * truck in, and Invoke calls chain on to indication1; after the player presses the door button
 * they chain on again through showMsgDialouge, playDialougeSound and the showButtons coroutine.
 * Every object is looked up by name with GameObject.Find, so each step needs its object to exist
 * under that exact name. The home and reload buttons stay shrunk to zero and disabled until the
 * coroutine brings them in, and then load scene 0 or 1.
 */
using UnityEngine;
using System.Collections;

public class End : MonoBehaviour
{

	// Use this for initialization
	void Start ()
	{

		ShowAds.Instance.ShowChartboost();

		// Zero scale hides the two end buttons; showButtons later tweens them back to scale 1.
		GameObject.Find ("homeButton").transform.localScale = new Vector2 (0f, 0f);
		GameObject.Find ("reloadButton").transform.localScale = new Vector2 (0f, 0f);

		// Alpha 0 hides these sprites without deactivating them, so GameObject.Find, which only
		// finds active objects, can still reach them later.
		GameObject.Find ("indication1").GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, 0f);
		GameObject.Find ("characterAnimation").GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, 0f);


		// Buttons start disabled so the player can't act before their step in the sequence.
		GameObject.Find ("homeButton").GetComponent<tk2dButton> ().enabled = false;
		GameObject.Find ("reloadButton").GetComponent<tk2dButton> ().enabled = false;
		
		GameObject.Find ("doorButton").GetComponent<tk2dButton> ().enabled = false;

		GameObject.Find ("truckSound").GetComponent<AudioSource> ().Play ();

		// The 3 second move matches the 3 second Invoke delay below, so indication1 stops the
		// truck sound and tyres as the truck arrives.
		iTween.MoveTo (GameObject.Find ("truck"), iTween.Hash ("x", -2.92f, "time", 3f, "easetype", iTween.EaseType.linear));
		// The tyres spin in a loop with no end of their own and keep turning until indication1
		// stops their tweens.
		iTween.RotateTo (GameObject.Find ("tyre1"), iTween.Hash ("z", -1500f, "time", 10f, "easetype", iTween.EaseType.linear,"looptype",iTween.LoopType.loop));
		iTween.RotateTo (GameObject.Find ("tyre2"), iTween.Hash ("z", -1500f, "time", 10f, "easetype", iTween.EaseType.linear,"looptype",iTween.LoopType.loop));
		iTween.RotateTo (GameObject.Find ("tyre3"), iTween.Hash ("z", -1500f, "time", 10f, "easetype", iTween.EaseType.linear,"looptype",iTween.LoopType.loop));

		// Invoke calls by method name, so renaming indication1 means changing this string too.
		Invoke ("indication1", 3f);
		
	}

	/// <summary>
	/// Ends the truck's arrival and hands control to the player by showing the hint and enabling
	/// the door button.
	/// </summary>
	void indication1(){
		GameObject.Find ("truckSound").GetComponent<AudioSource> ().Stop ();
		iTween.Stop (GameObject.Find ("tyre1"));
		iTween.Stop (GameObject.Find ("tyre2"));
		iTween.Stop (GameObject.Find ("tyre3"));

		GameObject.Find ("indication1").GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, 1f);
		GameObject.Find ("doorButton").GetComponent<tk2dButton> ().enabled = true;
	}

	/// <summary>
	/// Hides the hint and the right door, reveals the character, and walks it along the iTweenPath
	/// named path1 for 3 seconds, the same 3 seconds used before showMsgDialouge fires.
	/// </summary>
	void doorButton(){

		GameObject.Find ("indication1").GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, 0f);
		GameObject.Find ("doorRight").GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, 0f);
		GameObject.Find ("characterAnimation").GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, 1f);
		GameObject.Find ("doorButton").GetComponent<tk2dButton> ().enabled = false;

		
		GameObject.Find ("characterAnimation").GetComponent<tk2dSpriteAnimator> ().Play ();

		iTween.MoveTo (GameObject.Find ("characterAnimation"), iTween.Hash ("path",iTweenPath.GetPath("path1"), "time", 3f, "easetype", iTween.EaseType.linear));
		Invoke ("showMsgDialouge",3f);

	}


	/// <summary>
	/// Stops the walk cycle as the path tween ends, then drops the dialog in with a 1 second
	/// elastic move; the sound waits that same second.
	/// </summary>
	void showMsgDialouge(){
		
		GameObject.Find ("characterAnimation").GetComponent<tk2dSpriteAnimator> ().Stop ();
		iTween.MoveTo (GameObject.Find ("msgDialouge"), iTween.Hash ("y",1.33f, "time", 1f, "easetype", iTween.EaseType.easeOutElastic));

		Invoke ("playDialougeSound", 1f);
	}

	void playDialougeSound(){
		GameObject.Find ("dialougeSound").GetComponent<AudioSource> ().Play ();

		StartCoroutine(showButtons());
		
	}

	/// <summary>
	/// Each wait matches the step before it: the buttons scale up over 0.5 seconds and are enabled
	/// only after the 0.5 second wait, so they can't be pressed mid-animation.
	/// </summary>
	IEnumerator showButtons(){

		yield return new WaitForSeconds (1f);

		iTween.ScaleTo (GameObject.Find ("homeButton"),iTween.Hash("x",1f,"y",1f,"time",0.5f,"easetype",iTween.EaseType.easeOutBounce));
		iTween.ScaleTo (GameObject.Find ("reloadButton"),iTween.Hash("x",1f,"y",1f,"time",0.5f,"easetype",iTween.EaseType.easeOutBounce));

		yield return new WaitForSeconds (0.5f);

		GameObject.Find ("homeButton").GetComponent<tk2dButton> ().enabled = true;
		GameObject.Find ("reloadButton").GetComponent<tk2dButton> ().enabled = true;

		yield return new WaitForSeconds (0.1f);

		// The collider size is set to 1x1x1 only after the buttons have reached full size.
		GameObject.Find ("homeButton").GetComponent<BoxCollider> ().size = new Vector3(1f,1f,1f);
		GameObject.Find ("reloadButton").GetComponent<BoxCollider> ().size = new Vector3(1f,1f,1f); 

		GameObject.Find ("homeButton").AddComponent<ButtonEffect> ();
		GameObject.Find ("reloadButton").AddComponent<ButtonEffect> ();

		GameObject.Find ("cong").GetComponent<AudioSource> ().Play ();

		GameObject.Find ("TaskParticles").GetComponent<ParticleSystem> ().Play ();

	}

	/// <summary>
	/// Loads build index 0; reloadButton below loads index 1.
	/// </summary>
	void homeButton(){

		Application.LoadLevel (0);

	}

	void reloadButton(){

		Application.LoadLevel (1);

	}


	// Update is called once per frame
	void Update ()
	{
	
	}
}
