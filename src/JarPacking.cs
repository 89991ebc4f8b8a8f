/*
 * Runs a jar-packing scene in which the player drags sixteen jars, one at a time, into four boxes
 * of four. Each drop calls placeJars, which advances a shared counter and starts the placement
 * coroutine for the matching jar. That coroutine moves the jar into its slot, parents it to the
 * current box and then adds Drag and ScaleBtnEffect to the next jar. After every fourth jar the
 * conveyor wheels run again, the full box is destroyed and replaced by a packed-box sprite, and
 * the next box and jar group slide in. After the sixteenth jar the next button appears, and
 * pressing it loads scene index 9.
 */
using UnityEngine;
using System.Collections;

public class JarPacking : MonoBehaviour
{
	/// <summary>
	/// Refetched by tag on every call to rotatewheels, pauseWheels and resumeWheels, so wheels
	/// added or removed during the scene are picked up.
	/// </summary>
	GameObject[] wheels;
	/// <summary>
	/// Number of placeJars calls so far, reset in Start. The nth call places jarN, so the value
	/// must stay in step with the order in which jars are made draggable.
	/// </summary>
	int count;
	
	/// <summary>
	/// Sets up the opening sequence: the next button is disabled and made transparent, and the
	/// packed-box sprites are hidden. JamJars1 slides to x 0 over 2 s while the wheels turn.
	/// Timeline: at 2 s showMsgDialouge pauses the wheels and drops the dialogue, at 3 s the sound
	/// plays, at 4 s the dialogue rises, and at 5.5 s jar1 becomes draggable.
	/// </summary>
	void Start ()
	{	
		ShowAds.Instance.ShowUnityAd ();

		GameObject.Find ("nextButton").GetComponent<tk2dButton> ().enabled = false;
		GameObject.Find ("nextButton").GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, 0f);

		count = 0;
		GameObject.Find ("indication1").GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, 0f);
		GameObject.Find ("packedBox1").GetComponent<tk2dSprite>().color = new Color (1f, 1f, 1f, 0f);
		GameObject.Find ("packedBox2").GetComponent<tk2dSprite>().color = new Color (1f, 1f, 1f, 0f);
		GameObject.Find ("packedBox3").GetComponent<tk2dSprite>().color = new Color (1f, 1f, 1f, 0f);
		GameObject.Find ("packedBox4").GetComponent<tk2dSprite>().color = new Color (1f, 1f, 1f, 0f);
		// The wheel rotation started here is the one that pauseWheels and resumeWheels later
		// suspend and continue through iTween.
		rotatewheels ();

		iTween.MoveTo (GameObject.Find ("JamJars1"), iTween.Hash ("x", 0f, "time", 2.0f, "easetype", iTween.EaseType.linear));
		Invoke ("showMsgDialouge", 2.0f);
	}

	/// <summary>
	/// Starts the chain sound and a linear rotation to z -1500 at speed 70 on every object tagged
	/// wheelsJamFiling.
	/// </summary>
	void rotatewheels ()
	{
		GameObject.Find("dragingChain").GetComponent<AudioSource>().Play();
		wheels = GameObject.FindGameObjectsWithTag ("wheelsJamFiling");
		foreach (GameObject wheel in wheels) {
				iTween.RotateTo (wheel, iTween.Hash ("z", -1500.0f, "speed", 70.0f, "easetype", iTween.EaseType.linear));
		}
	}

	/// <summary>
	/// Stops the chain sound and pauses the iTween rotation on each tagged wheel. Jars are dragged
	/// only while the wheels are paused.
	/// </summary>
	void pauseWheels ()
	{
		GameObject.Find("dragingChain").GetComponent<AudioSource>().Stop();
		wheels = GameObject.FindGameObjectsWithTag ("wheelsJamFiling");
		foreach (GameObject wheel in wheels) {
				iTween.Pause (wheel);
		}
	}

	/// <summary>
	/// Restarts the chain sound and continues the paused rotations from where they stopped instead
	/// of starting new ones.
	/// </summary>
	void resumeWheels ()
	{
		GameObject.Find("dragingChain").GetComponent<AudioSource>().Play();
		wheels = GameObject.FindGameObjectsWithTag ("wheelsJamFiling");
		foreach (GameObject wheel in wheels) {
				iTween.Resume (wheel);
		}
	}

	void showMsgDialouge ()
	{
		pauseWheels ();
		// Elastic drop to y 1.48 over 1 s. The next step is scheduled to start as this drop ends.
		iTween.MoveTo (GameObject.Find ("msgDialouge"), iTween.Hash ("y", 1.48f, "time", 1.0f, "easetype", iTween.EaseType.easeOutElastic));
		Invoke ("playDialougeSound", 1.0f);
	}

	void playDialougeSound ()
	{
		GameObject.Find ("dialougeSound").GetComponent<AudioSource> ().Play ();
		Invoke ("removeMsgDialouge", 1.0f);
	}

	void removeMsgDialouge ()
	{
		// Raises the dialogue back to y 4.05. The 1.5 s delay before the first drag lets this 1 s
		// tween finish first.
		iTween.MoveTo (GameObject.Find ("msgDialouge"), iTween.Hash ("y", 4.05f, "time", 1.0f, "easetype", iTween.EaseType.easeInElastic));
		Invoke("ApplyDragJar1", 1.5f);
	}

	void ApplyDragJar1 ()
	{
		GameObject.Find ("jar1").AddComponent<Drag> ();
		GameObject.Find ("jar1").AddComponent<ScaleBtnEffect> ();
	}

	/// <summary>
	/// Maps the call count to a coroutine name: calls 1 to 16 start placeJar1 to placeJar16, and
	/// any later call starts nothing. The counter alone decides which jar is placed, whatever
	/// object triggered the call.
	/// </summary>
	public void placeJars ()
	{
		count++;
		if (count == 1) {
			StartCoroutine ("placeJar1");
		} 
		if (count == 2) {
			StartCoroutine ("placeJar2");
		} 
		if (count == 3) {
			StartCoroutine ("placeJar3");
		} 
		if (count == 4) {
			StartCoroutine ("placeJar4");
		} 
		if (count == 5) {
			StartCoroutine ("placeJar5");
		}
		if (count == 6) {
			StartCoroutine ("placeJar6");
		} 
		if (count == 7) {
			StartCoroutine ("placeJar7");
		} 
		if (count == 8) {
			StartCoroutine ("placeJar8");
		} 
		if (count == 9) {
			StartCoroutine ("placeJar9");
		} 
		if (count == 10) {
			StartCoroutine ("placeJar10");
		}
		if (count == 11) {
			StartCoroutine ("placeJar11");
		} 
		if (count == 12) {
			StartCoroutine ("placeJar12");
		} 
		if (count == 13) {
			StartCoroutine ("placeJar13");
		} 
		if (count == 14) {
			StartCoroutine ("placeJar14");
		} 
		if (count == 15) {
			StartCoroutine ("placeJar15");
		}
		if (count == 16) {
			StartCoroutine ("placeJar16");
		} 
	}

	IEnumerator placeJar1 ()
	{	

		GameObject.Find ("jar1").GetComponent<Renderer> ().sortingOrder = 3;
		// Slot 1 of four local slots inside a box: top row at y -1.796482 (x 1.43, then 0.8547182)
		// and bottom row at y -2.09 (x 1.43, then 0.86). Sorting orders 3 to 6 draw later jars
		// above earlier ones.
		iTween.MoveTo (GameObject.Find ("jar1"), iTween.Hash ("x", 1.43f, "y", -1.796482f, "islocal", true, "time", 0.5f, "easetype", iTween.EaseType.linear));
		// Waits 0.75 s, longer than the 0.5 s move, so the jar has reached its slot before it is
		// reparented.
		yield return	new WaitForSeconds (0.75f);
		// Parenting to box1 makes the jar move and be destroyed together with the box.
		GameObject.Find ("jar1").transform.parent = GameObject.Find ("box1").transform;
		// Only after the current jar is seated does the next jar get its drag components, which
		// keeps the drops, and therefore count, in jar order.
		GameObject.Find ("jar2").AddComponent<Drag> ();
		GameObject.Find ("jar2").AddComponent<ScaleBtnEffect> ();
	}

	IEnumerator placeJar2 ()
	{	

		GameObject.Find ("jar2").GetComponent<Renderer> ().sortingOrder = 4;
		iTween.MoveTo (GameObject.Find ("jar2"), iTween.Hash ("x", 0.8547182f, "y", -1.796482f, "islocal", true, "time", 0.5f, "easetype", iTween.EaseType.linear));
		yield return	new WaitForSeconds (0.75f);
		GameObject.Find ("jar2").transform.parent = GameObject.Find ("box1").transform;
		GameObject.Find ("jar3").AddComponent<Drag> ();
		GameObject.Find ("jar3").AddComponent<ScaleBtnEffect> ();
	}

	IEnumerator placeJar3 ()
	{	

		GameObject.Find ("jar3").GetComponent<Renderer> ().sortingOrder = 5;
		iTween.MoveTo (GameObject.Find ("jar3"), iTween.Hash ("x", 1.43f, "y", -2.09f, "islocal", true, "time", 0.5f, "easetype", iTween.EaseType.linear));
		yield return	new WaitForSeconds (0.75f);
		GameObject.Find ("jar3").transform.parent = GameObject.Find ("box1").transform;
		GameObject.Find ("jar4").AddComponent<Drag> ();
		GameObject.Find ("jar4").AddComponent<ScaleBtnEffect> ();
	}

	IEnumerator placeJar4 ()
	{	

		// Last slot of box1. This coroutine also performs the hand-over to box2.
		GameObject.Find ("jar4").GetComponent<Renderer> ().sortingOrder = 6;
		iTween.MoveTo (GameObject.Find ("jar4"), iTween.Hash ("x", 0.8600001f, "y", -2.09f, "islocal", true, "time", 0.5f, "easetype", iTween.EaseType.linear));
		yield return	new WaitForSeconds (0.75f);
		GameObject.Find ("jar4").transform.parent = GameObject.Find ("box1").transform;
		 
		yield return	new WaitForSeconds (1.0f);
		// Wheels run during the 2 s transition and are paused again before jar5 becomes draggable.
		resumeWheels ();

		finalCelebrations ();
		
		// Destroying box1 also removes jars 1 to 4, now its children. The packedBox1 sprite shown
		// below stands in for the full box.
		Destroy (GameObject.Find ("box1"));
		// box2 slides into the local x position where the filled box sat, so the same slot
		// coordinates apply to jars 5 to 8.
		iTween.MoveTo (GameObject.Find ("box2"), iTween.Hash ("x", 1.187373f, "islocal", true, "time", 2.0f, "easetype", iTween.EaseType.linear));
		iTween.MoveTo (GameObject.Find ("JamJars2"), iTween.Hash ("x", 0.0f, "time", 2.0f, "easetype", iTween.EaseType.linear));
		
		GameObject.Find ("packedBox1").GetComponent<tk2dSprite>().color = new Color (1f, 1f, 1f, 1f);
		// Matches the 2 s slide of box2 and JamJars2, so the wheels stop and jar5 becomes
		// draggable only once both have arrived.
		yield return	new WaitForSeconds (2.0f);
		pauseWheels ();
		GameObject.Find ("jar5").AddComponent<Drag> ();
		GameObject.Find ("jar5").AddComponent<ScaleBtnEffect> ();
	}

	IEnumerator placeJar5 ()
	{	

		// Same slot layout and sorting orders as jars 1 to 4, with box2 as the parent.
		GameObject.Find ("jar5").GetComponent<Renderer> ().sortingOrder = 3;
		iTween.MoveTo (GameObject.Find ("jar5"), iTween.Hash ("x", 1.43f, "y", -1.796482f, "islocal", true, "time", 0.5f, "easetype", iTween.EaseType.linear));
		yield return	new WaitForSeconds (0.75f);
		GameObject.Find ("jar5").transform.parent = GameObject.Find ("box2").transform;
		GameObject.Find ("jar6").AddComponent<Drag> ();
		GameObject.Find ("jar6").AddComponent<ScaleBtnEffect> ();
	}

	IEnumerator placeJar6 ()
	{	

		GameObject.Find ("jar6").GetComponent<Renderer> ().sortingOrder = 4;
		iTween.MoveTo (GameObject.Find ("jar6"), iTween.Hash ("x", 0.8547182f, "y", -1.796482f, "islocal", true, "time", 0.5f, "easetype", iTween.EaseType.linear));
		yield return	new WaitForSeconds (0.75f);
		GameObject.Find ("jar6").transform.parent = GameObject.Find ("box2").transform;
		GameObject.Find ("jar7").AddComponent<Drag> ();
		GameObject.Find ("jar7").AddComponent<ScaleBtnEffect> ();
	}

	IEnumerator placeJar7 ()
	{	

		GameObject.Find ("jar7").GetComponent<Renderer> ().sortingOrder = 5;
		iTween.MoveTo (GameObject.Find ("jar7"), iTween.Hash ("x", 1.43f, "y", -2.09f, "islocal", true, "time", 0.5f, "easetype", iTween.EaseType.linear));
		yield return	new WaitForSeconds (0.75f);
		GameObject.Find ("jar7").transform.parent = GameObject.Find ("box2").transform;
		GameObject.Find ("jar8").AddComponent<Drag> ();
		GameObject.Find ("jar8").AddComponent<ScaleBtnEffect> ();
	}

	IEnumerator placeJar8 ()
	{	

		// Fills box2 and repeats the hand-over from placeJar4, with box3 and JamJars3 sliding in
		// and packedBox2 appearing.
		GameObject.Find ("jar8").GetComponent<Renderer> ().sortingOrder = 6;
		iTween.MoveTo (GameObject.Find ("jar8"), iTween.Hash ("x", 0.8600001f, "y", -2.09f, "islocal", true, "time", 0.5f, "easetype", iTween.EaseType.linear));
		yield return	new WaitForSeconds (0.75f);
		GameObject.Find ("jar8").transform.parent = GameObject.Find ("box2").transform;

		yield return	new WaitForSeconds (1.0f);
		resumeWheels ();
		
		finalCelebrations ();
		
		Destroy (GameObject.Find ("box2"));
		iTween.MoveTo (GameObject.Find ("box3"), iTween.Hash ("x", 1.187373f, "islocal", true, "time", 2.0f, "easetype", iTween.EaseType.linear));
		iTween.MoveTo (GameObject.Find ("JamJars3"), iTween.Hash ("x", 0.0f, "time", 2.0f, "easetype", iTween.EaseType.linear));
		
		GameObject.Find ("packedBox2").GetComponent<tk2dSprite>().color = new Color (1f, 1f, 1f, 1f);
		yield return	new WaitForSeconds (2.0f);
		pauseWheels ();
		GameObject.Find ("jar9").AddComponent<Drag> ();
		GameObject.Find ("jar9").AddComponent<ScaleBtnEffect> ();
	}

	IEnumerator placeJar9 ()
	{	

		// First slot of box3, which is identical to slot 1 of the earlier boxes.
		GameObject.Find ("jar9").GetComponent<Renderer> ().sortingOrder = 3;
		iTween.MoveTo (GameObject.Find ("jar9"), iTween.Hash ("x", 1.43f, "y", -1.796482f, "islocal", true, "time", 0.5f, "easetype", iTween.EaseType.linear));
		yield return	new WaitForSeconds (0.75f);
		GameObject.Find ("jar9").transform.parent = GameObject.Find ("box3").transform;
		GameObject.Find ("jar10").AddComponent<Drag> ();
		GameObject.Find ("jar10").AddComponent<ScaleBtnEffect> ();
	}

	IEnumerator placeJar10 ()
	{	

		GameObject.Find ("jar10").GetComponent<Renderer> ().sortingOrder = 4;
		iTween.MoveTo (GameObject.Find ("jar10"), iTween.Hash ("x", 0.8547182f, "y", -1.796482f, "islocal", true, "time", 0.5f, "easetype", iTween.EaseType.linear));
		yield return	new WaitForSeconds (0.75f);
		GameObject.Find ("jar10").transform.parent = GameObject.Find ("box3").transform;
		GameObject.Find ("jar11").AddComponent<Drag> ();
		GameObject.Find ("jar11").AddComponent<ScaleBtnEffect> ();
	}

	IEnumerator placeJar11 ()
	{	

		GameObject.Find ("jar11").GetComponent<Renderer> ().sortingOrder = 5;
		iTween.MoveTo (GameObject.Find ("jar11"), iTween.Hash ("x", 1.43f, "y", -2.09f, "islocal", true, "time", 0.5f, "easetype", iTween.EaseType.linear));
		yield return	new WaitForSeconds (0.75f);
		GameObject.Find ("jar11").transform.parent = GameObject.Find ("box3").transform;
		GameObject.Find ("jar12").AddComponent<Drag> ();
		GameObject.Find ("jar12").AddComponent<ScaleBtnEffect> ();
	}

	IEnumerator placeJar12 ()
	{	

		// Fills box3 and repeats the hand-over, bringing in box4 and JamJars4 and showing
		// packedBox3.
		GameObject.Find ("jar12").GetComponent<Renderer> ().sortingOrder = 6;
		iTween.MoveTo (GameObject.Find ("jar12"), iTween.Hash ("x", 0.8600001f, "y", -2.09f, "islocal", true, "time", 0.5f, "easetype", iTween.EaseType.linear));
		yield return	new WaitForSeconds (0.75f);
		GameObject.Find ("jar12").transform.parent = GameObject.Find ("box3").transform;

		yield return	new WaitForSeconds (1.0f);
		resumeWheels ();

		finalCelebrations ();
		
		Destroy (GameObject.Find ("box3"));
		iTween.MoveTo (GameObject.Find ("box4"), iTween.Hash ("x", 1.187373f, "islocal", true, "time", 2.0f, "easetype", iTween.EaseType.linear));
		iTween.MoveTo (GameObject.Find ("JamJars4"), iTween.Hash ("x", 0.0f, "time", 2.0f, "easetype", iTween.EaseType.linear));
		
		GameObject.Find ("packedBox3").GetComponent<tk2dSprite>().color = new Color (1f, 1f, 1f, 1f);
		yield return	new WaitForSeconds (2.0f);
		pauseWheels ();
		GameObject.Find ("jar13").AddComponent<Drag> ();
		GameObject.Find ("jar13").AddComponent<ScaleBtnEffect> ();
	}

	IEnumerator placeJar13 ()
	{	

		// First slot of box4 and the start of the final group.
		GameObject.Find ("jar13").GetComponent<Renderer> ().sortingOrder = 3;
		iTween.MoveTo (GameObject.Find ("jar13"), iTween.Hash ("x", 1.43f, "y", -1.796482f, "islocal", true, "time", 0.5f, "easetype", iTween.EaseType.linear));
		yield return	new WaitForSeconds (0.75f);
		GameObject.Find ("jar13").transform.parent = GameObject.Find ("box4").transform;
		GameObject.Find ("jar14").AddComponent<Drag> ();
		GameObject.Find ("jar14").AddComponent<ScaleBtnEffect> ();
	}

	IEnumerator placeJar14 ()
	{	

		GameObject.Find ("jar14").GetComponent<Renderer> ().sortingOrder = 4;
		iTween.MoveTo (GameObject.Find ("jar14"), iTween.Hash ("x", 0.8547182f, "y", -1.796482f, "islocal", true, "time", 0.5f, "easetype", iTween.EaseType.linear));
		yield return	new WaitForSeconds (0.75f);
		GameObject.Find ("jar14").transform.parent = GameObject.Find ("box4").transform;
		GameObject.Find ("jar15").AddComponent<Drag> ();
		GameObject.Find ("jar15").AddComponent<ScaleBtnEffect> ();
	}

	IEnumerator placeJar15 ()
	{	

		GameObject.Find ("jar15").GetComponent<Renderer> ().sortingOrder = 5;
		iTween.MoveTo (GameObject.Find ("jar15"), iTween.Hash ("x", 1.43f, "y", -2.09f, "islocal", true, "time", 0.5f, "easetype", iTween.EaseType.linear));
		yield return	new WaitForSeconds (0.75f);
		GameObject.Find ("jar15").transform.parent = GameObject.Find ("box4").transform;
		GameObject.Find ("jar16").AddComponent<Drag> ();
		GameObject.Find ("jar16").AddComponent<ScaleBtnEffect> ();
	}

	IEnumerator placeJar16 ()
	{	

		// Final jar. Unlike the other box ends, this one does not resume the wheels or bring in
		// another box; it ends the task instead.
		GameObject.Find ("jar16").GetComponent<Renderer> ().sortingOrder = 6;
		iTween.MoveTo (GameObject.Find ("jar16"), iTween.Hash ("x", 0.8600001f, "y", -2.09f, "islocal", true, "time", 0.5f, "easetype", iTween.EaseType.linear));
		yield return	new WaitForSeconds (0.75f);
		// Called before parenting so that its 2 s timer for the next button starts as soon as the
		// jar lands.
		finalCelebrations2 ();
		GameObject.Find ("jar16").transform.parent = GameObject.Find ("box4").transform;

		yield return	new WaitForSeconds (1.0f);

		// Removes box4 with jars 13 to 16 one second after the celebration starts, then shows
		// packedBox4.
		Destroy (GameObject.Find ("box4"));
		GameObject.Find ("packedBox4").GetComponent<tk2dSprite>().color = new Color (1f, 1f, 1f, 1f);
		yield return	new WaitForSeconds (2.0f);
	}

	/// <summary>
	/// Plays the particle burst and sound that mark each completed box.
	/// </summary>
	void finalCelebrations ()
	{
		GameObject.Find("TaskParticles").GetComponent<ParticleSystem>().Play();
		GameObject.Find("finalSound").GetComponent<AudioSource>().Play();
	}

	/// <summary>
	/// Same effect as finalCelebrations, plus a delayed reveal of the next button. It is used only
	/// after the last jar.
	/// </summary>
	void finalCelebrations2 ()
	{
		GameObject.Find("TaskParticles").GetComponent<ParticleSystem>().Play();
		GameObject.Find("finalSound").GetComponent<AudioSource>().Play();
		Invoke ("shownextButton", 2.0f);
	}

	/// <summary>
	/// Reverses the Start setup by enabling the button and making it opaque.
	/// </summary>
	void shownextButton ()
	{
		GameObject.Find ("nextButton").GetComponent<tk2dButton> ().enabled = true;
		GameObject.Find ("nextButton").GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, 1f);
	}

	/// <summary>
	/// Not called from within this class. It only forwards to next.
	/// </summary>
	void nextButton ()
	{
		next ();
	}

	void next ()
	{
		// Loads the scene with build index 9 and replaces this one.
		Application.LoadLevel (9);

	}	

	// Update is called once per frame
	void Update ()
	{
	}
	
	
}
