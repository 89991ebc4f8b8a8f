/*
 * Runs a jam-filling step as a chain of timed calls: the jar row slides in on turning wheels, a
 * message drops in and leaves, and then six handles become pressable. Each handle press hides its
 * hint, flips the handle, and starts a coroutine that fills its jar over 4 seconds. The count
 * field ties the presses to the ending: Update watches for the sixth press, then schedules the
 * celebration, the jars' exit with the wheels resumed, and finally the next button, which loads
 * scene 7. Objects are found by name or tag each time they are used.
 */
using UnityEngine;
using System.Collections;

public class FillingJam : MonoBehaviour
{

	/// <summary>
	/// Number of handles pressed so far; Update acts when it reaches 6 and sets it back to 0.
	/// </summary>
	int count;

	/// <summary>
	/// Refilled from the wheelsJamFiling tag each time the wheels start, pause or resume, so it
	/// holds the set found at that call.
	/// </summary>
	GameObject[] wheels;
	


	// Use this for initialization
	void Start ()
	{


		// Next stays disabled and invisible until shownextButton, which is scheduled only from the
		// sixth-press path in Update.
		GameObject.Find ("nextButton").GetComponent<tk2dButton> ().enabled = false;
		count = 0;

		GameObject.Find ("nextButton").GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, 0f);
	

		// Each jam layer starts at zero scale, that is, empty; its fillingJar coroutine grows it
		// to 1.
		GameObject.Find ("jamLayer1").transform.localScale = new Vector2 (0f, 0f);
		GameObject.Find ("jamLayer2").transform.localScale = new Vector2 (0f, 0f);
		GameObject.Find ("jamLayer3").transform.localScale = new Vector2 (0f, 0f);
		GameObject.Find ("jamLayer4").transform.localScale = new Vector2 (0f, 0f);
		GameObject.Find ("jamLayer5").transform.localScale = new Vector2 (0f, 0f);
		GameObject.Find ("jamLayer6").transform.localScale = new Vector2 (0f, 0f);

		// Handles stay off until the message has come and gone.
		GameObject.Find ("handleButton1").GetComponent<tk2dButton> ().enabled = false;
		GameObject.Find ("handleButton2").GetComponent<tk2dButton> ().enabled = false;
		GameObject.Find ("handleButton3").GetComponent<tk2dButton> ().enabled = false;
		GameObject.Find ("handleButton4").GetComponent<tk2dButton> ().enabled = false;
		GameObject.Find ("handleButton5").GetComponent<tk2dButton> ().enabled = false;
		GameObject.Find ("handleButton6").GetComponent<tk2dButton> ().enabled = false;

		GameObject.Find ("indication1").GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, 0f);
		GameObject.Find ("indication2").GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, 0f);
		GameObject.Find ("indication3").GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, 0f);
		GameObject.Find ("indication4").GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, 0f);
		GameObject.Find ("indication5").GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, 0f);
		GameObject.Find ("indication6").GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, 0f);

		// The 4 second slide matches the 4 second Invoke below, so the wheels pause and the
		// message appears as the jars stop.
		iTween.MoveTo (GameObject.Find ("JamJars"), iTween.Hash ("x", 0.05f, "time", 4f, "easetype", iTween.EaseType.linear));

		rotatewheels ();
		Invoke ("showMsgDialouge", 4f);

	}

	/// <summary>
	/// Starts the chain sound and turns every tagged wheel toward z -1500 using speed instead of
	/// time, so how long a wheel turns depends on how far it has to go; pauseWheels and
	/// resumeWheels hold and continue these same tweens.
	/// </summary>
	void rotatewheels(){
		
		GameObject.Find ("dragingChain").GetComponent<AudioSource> ().Play ();
		
		wheels = GameObject.FindGameObjectsWithTag ("wheelsJamFiling");
		
		foreach (GameObject wheel in wheels) {
			iTween.RotateTo (wheel, iTween.Hash ("z", -1500f, "speed", 70f, "easetype", iTween.EaseType.linear));
		}
	
	}

	void pauseWheels(){
		
		GameObject.Find ("dragingChain").GetComponent<AudioSource> ().Stop ();
		
		wheels = GameObject.FindGameObjectsWithTag ("wheelsJamFiling");
		
		foreach (GameObject wheel in wheels) {
			// Pausing, rather than stopping, keeps each wheel's tween so that resumeWheels can
			// continue it when the filled jars leave.
			iTween.Pause (wheel);
		}
		
	}


	void resumeWheels(){
		
		GameObject.Find ("dragingChain").GetComponent<AudioSource> ().Play ();
		
		wheels = GameObject.FindGameObjectsWithTag ("wheelsJamFiling");
		
		foreach (GameObject wheel in wheels) {
			iTween.Resume (wheel);
		}
		
	}

	/// <summary>
	/// Pauses the wheels first, then drops the message in over 1 second; playDialougeSound is timed
	/// to the end of that drop.
	/// </summary>
	void showMsgDialouge(){

		pauseWheels ();
		iTween.MoveTo (GameObject.Find ("msgDialouge"), iTween.Hash ("y", 1.651594f, "time", 1f, "easetype", iTween.EaseType.easeOutElastic));

		Invoke ("playDialougeSound", 1f);

	}

	/// <summary>
	/// The sound plays once the message has landed, and the message is taken away 1 second later.
	/// </summary>
	void playDialougeSound(){
		GameObject.Find ("dialougeSound").GetComponent<AudioSource> ().Play ();
		Invoke ("removeMsgDialouge", 1f);
	}

	void removeMsgDialouge(){

		// The 1.5 second wait before showIndications is longer than this 1 second move, so the
		// hints appear after the message has gone up to y 4.05.
		iTween.MoveTo (GameObject.Find ("msgDialouge"), iTween.Hash ("y", 4.05f, "time", 1f, "easetype", iTween.EaseType.easeInElastic));
		Invoke ("showIndications", 1.5f);

	}

	/// <summary>
	/// Shows all six hints and enables all six handles at once, so the jars can be filled in any
	/// order.
	/// </summary>
	void showIndications(){

		GameObject.Find ("indication1").GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, 1f);
		GameObject.Find ("indication2").GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, 1f);
		GameObject.Find ("indication3").GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, 1f);
		GameObject.Find ("indication4").GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, 1f);
		GameObject.Find ("indication5").GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, 1f);
		GameObject.Find ("indication6").GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, 1f);

		GameObject.Find ("handleButton1").GetComponent<tk2dButton> ().enabled = true;
		GameObject.Find ("handleButton2").GetComponent<tk2dButton> ().enabled = true;
		GameObject.Find ("handleButton3").GetComponent<tk2dButton> ().enabled = true;
		GameObject.Find ("handleButton4").GetComponent<tk2dButton> ().enabled = true;
		GameObject.Find ("handleButton5").GetComponent<tk2dButton> ().enabled = true;
		GameObject.Find ("handleButton6").GetComponent<tk2dButton> ().enabled = true;


	}

	/// <summary>
	/// Each handleButtonN does the same for its own jar: it adds one to count, hides its hint,
	/// disables its own button, turns the handle 180 degrees and starts fillingJarN by name. With
	/// six handles each pressed once, count reaches 6.
	/// </summary>
	void handleButton1(){


		count++;
		GameObject.Find ("indication1").GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, 0f);
		GameObject.Find ("handleButton1").GetComponent<tk2dButton> ().enabled = false;
		GameObject.Find ("handleButton1").transform.localRotation = Quaternion.Euler(0f,0f,180f);
		
		// StartCoroutine with a string finds the coroutine by name, so renaming fillingJar1 means
		// changing this string too.
		StartCoroutine ("fillingJar1");


	}

	/// <summary>
	/// Particles run for the length of the fill: the layer scales from 0 to 1 over 4 seconds, and
	/// the particles stop after the same 4 second wait.
	/// </summary>
	IEnumerator fillingJar1(){

		GameObject.Find ("jamParticles1").GetComponent<ParticleSystem> ().Play ();
		
		
		iTween.ScaleTo (GameObject.Find ("jamLayer1"), iTween.Hash ("x", 1f, "y", 1f, "time", 4f, "easetype", iTween.EaseType.linear));
		
		yield return new WaitForSeconds (4f);
		
		GameObject.Find ("jamParticles1").GetComponent<ParticleSystem> ().Stop ();
	}

	/// <summary>
	/// Same steps as handleButton1, applied to jar 2.
	/// </summary>
	void handleButton2(){
		
		
		count++;
		GameObject.Find ("indication2").GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, 0f);
		GameObject.Find ("handleButton2").GetComponent<tk2dButton> ().enabled = false;
		GameObject.Find ("handleButton2").transform.localRotation = Quaternion.Euler(0f,0f,180f);
		
		StartCoroutine ("fillingJar2");
		
		
	}
	
	IEnumerator fillingJar2(){
		
		GameObject.Find ("jamParticles2").GetComponent<ParticleSystem> ().Play ();
		
		
		iTween.ScaleTo (GameObject.Find ("jamLayer2"), iTween.Hash ("x", 1f, "y", 1f, "time", 4f, "easetype", iTween.EaseType.linear));
		
		yield return new WaitForSeconds (4f);
		
		GameObject.Find ("jamParticles2").GetComponent<ParticleSystem> ().Stop ();
	}
	
	void handleButton3(){
		
		
		count++;
		GameObject.Find ("indication3").GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, 0f);
		GameObject.Find ("handleButton3").GetComponent<tk2dButton> ().enabled = false;
		GameObject.Find ("handleButton3").transform.localRotation = Quaternion.Euler(0f,0f,180f);
		
		StartCoroutine ("fillingJar3");
		
		
	}
	
	IEnumerator fillingJar3(){
		
		GameObject.Find ("jamParticles3").GetComponent<ParticleSystem> ().Play ();
		
		
		iTween.ScaleTo (GameObject.Find ("jamLayer3"), iTween.Hash ("x", 1f, "y", 1f, "time", 4f, "easetype", iTween.EaseType.linear));
		
		yield return new WaitForSeconds (4f);
		
		GameObject.Find ("jamParticles3").GetComponent<ParticleSystem> ().Stop ();
	}
	
	void handleButton4(){
		
		
		count++;
		GameObject.Find ("indication4").GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, 0f);
		GameObject.Find ("handleButton4").GetComponent<tk2dButton> ().enabled = false;
		GameObject.Find ("handleButton4").transform.localRotation = Quaternion.Euler(0f,0f,180f);
		
		StartCoroutine ("fillingJar4");
		
		
	}
	
	IEnumerator fillingJar4(){
		
		GameObject.Find ("jamParticles4").GetComponent<ParticleSystem> ().Play ();
		
		
		iTween.ScaleTo (GameObject.Find ("jamLayer4"), iTween.Hash ("x", 1f, "y", 1f, "time", 4f, "easetype", iTween.EaseType.linear));
		
		yield return new WaitForSeconds (4f);
		
		GameObject.Find ("jamParticles4").GetComponent<ParticleSystem> ().Stop ();
	}

	void handleButton5(){
		
		
		count++;
		GameObject.Find ("indication5").GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, 0f);
		GameObject.Find ("handleButton5").GetComponent<tk2dButton> ().enabled = false;
		GameObject.Find ("handleButton5").transform.localRotation = Quaternion.Euler(0f,0f,180f);
		
		StartCoroutine ("fillingJar5");
		
		
	}
	
	IEnumerator fillingJar5(){
		
		GameObject.Find ("jamParticles5").GetComponent<ParticleSystem> ().Play ();
		
		
		iTween.ScaleTo (GameObject.Find ("jamLayer5"), iTween.Hash ("x", 1f, "y", 1f, "time", 4f, "easetype", iTween.EaseType.linear));
		
		yield return new WaitForSeconds (4f);
		
		GameObject.Find ("jamParticles5").GetComponent<ParticleSystem> ().Stop ();
	}

	void handleButton6(){
		
		
		count++;
		GameObject.Find ("indication6").GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, 0f);
		GameObject.Find ("handleButton6").GetComponent<tk2dButton> ().enabled = false;
		GameObject.Find ("handleButton6").transform.localRotation = Quaternion.Euler(0f,0f,180f);
		
		StartCoroutine ("fillingJar6");
		
		
	}
	
	IEnumerator fillingJar6(){
		
		GameObject.Find ("jamParticles6").GetComponent<ParticleSystem> ().Play ();
		
		
		iTween.ScaleTo (GameObject.Find ("jamLayer6"), iTween.Hash ("x", 1f, "y", 1f, "time", 4f, "easetype", iTween.EaseType.linear));
		
		yield return new WaitForSeconds (4f);
		
		GameObject.Find ("jamParticles6").GetComponent<ParticleSystem> ().Stop ();
	}



	/// <summary>
	/// Slides the filled jars to x 9.36 over 4 seconds and resumes the paused wheel tweens and
	/// chain sound.
	/// </summary>
	void moveFilledJars(){

		iTween.MoveTo (GameObject.Find ("JamJars"), iTween.Hash ("x", 9.36f, "time", 4f, "easetype", iTween.EaseType.linear));
		resumeWheels ();

	}
		

	// Update is called once per frame
	void Update ()
	{
		// Resetting count to 0 at once matters: Update runs every frame, and without the reset the
		// two Invokes would be scheduled again on every frame while count stays 6. Example: a
		// sixth press at time t schedules finalCelebrations2 at t+4, about when that jar's 4
		// second fill ends, and moveFilledJars at t+5; through finalCelebrations2, the next button
		// appears at t+6.
		if (count == 6) {
			count = 0;
			Invoke ("moveFilledJars", 5f);
			Invoke ("finalCelebrations2", 4f);
		}

	}

	/// <summary>
	/// Plays the same particles and sound as finalCelebrations2 but schedules nothing afterward.
	/// </summary>
	void finalCelebrations(){

		GameObject.Find ("TaskParticles").GetComponent<ParticleSystem> ().Play ();
		GameObject.Find ("finalSound").GetComponent<AudioSource> ().Play ();
		
	}
	/// <summary>
	/// Plays the particles and sound, then shows the next button 2 seconds later.
	/// </summary>
	void finalCelebrations2(){
		
		GameObject.Find ("TaskParticles").GetComponent<ParticleSystem> ().Play ();
		GameObject.Find ("finalSound").GetComponent<AudioSource> ().Play ();

		Invoke ("shownextButton", 2f);


	}

	void shownextButton(){

		GameObject.Find ("nextButton").GetComponent<tk2dButton> ().enabled = true;
		GameObject.Find ("nextButton").GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, 1f);

	}

	/// <summary>
	/// A press on next goes through next(), which loads build index 7.
	/// </summary>
	void nextButton(){

		next ();
		
	}

	void next(){
		
		Application.LoadLevel (7);
		
	}


}
