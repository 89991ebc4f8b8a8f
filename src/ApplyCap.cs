/*
 * Runs a jar-capping step in a Unity scene. Start hides the next button and six indication
 * sprites, disables six handle buttons, and slides JamJars in while the wheels spin with chain
 * audio; after 4 seconds the wheels pause and the prompts and handles appear. Each handleButtonN
 * call counts a press, hides indicationN and runs applyCapN, which lowers caperN, reparents capN
 * onto jarN and raises caperN again. Update watches the shared count, and at six it schedules the
 * jars moving off and a celebration that reveals the next button. That button loads scene index 8.
 */
using UnityEngine;
using System.Collections;

public class ApplyCap : MonoBehaviour
{
    /// <summary>
    /// Refilled by tag lookup in each wheel method, so it holds only the latest search result.
    /// </summary>
    GameObject[] wheels;
    /// <summary>
    /// Handle presses since the last reset. Update acts when it equals 6 and then sets it back to
    /// 0.
    /// </summary>
    int count;
    // Use this for initialization
    void Start()
    {
		// The next button is disabled and set to alpha 0 so it can be neither used nor seen until
		// shownextButton runs.
		GameObject.Find("nextButton").GetComponent<tk2dButton>().enabled = false;
		count = 0;
		GameObject.Find("nextButton").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 0);
		// The prompts stay invisible (alpha 0) until showIndications sets them to alpha 1.
		GameObject.Find("indication1").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 0);
		GameObject.Find("indication2").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 0);
		GameObject.Find("indication3").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 0);
		GameObject.Find("indication4").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 0);
		GameObject.Find("indication5").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 0);
		GameObject.Find("indication6").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 0);
		// Handles are disabled so no cap can be applied while the jars are still sliding in.
		GameObject.Find("handleButton1").GetComponent<tk2dButton>().enabled = false;
		GameObject.Find("handleButton2").GetComponent<tk2dButton>().enabled = false;
		GameObject.Find("handleButton3").GetComponent<tk2dButton>().enabled = false;
		GameObject.Find("handleButton4").GetComponent<tk2dButton>().enabled = false;
		GameObject.Find("handleButton5").GetComponent<tk2dButton>().enabled = false;
		GameObject.Find("handleButton6").GetComponent<tk2dButton>().enabled = false;
		// The 4-second linear slide to x 0.06 matches the 4-second Invoke below, so the prompts
		// appear as the jars arrive.
		iTween.MoveTo (GameObject.Find("JamJars"), iTween.Hash ("x", 0.06f, "time", 4, "easetype", iTween.EaseType.linear));
		rotatewheels ();
		Invoke ("showIndications", 4);
    }

    /// <summary>
    /// Plays the chain sound and turns every object tagged wheelsJamFiling towards z -1500 at speed
    /// 70 with linear easing.
    /// </summary>
    void rotatewheels()
    {
		GameObject.Find ("dragingChain").GetComponent<AudioSource>().Play();
		wheels = GameObject.FindGameObjectsWithTag ("wheelsJamFiling");
		foreach(var wheel in wheels)
		{
			iTween.RotateTo (wheel, iTween.Hash ("z", -1500, "speed", 70, "easetype", iTween.EaseType.linear));
		}
    }

    /// <summary>
    /// Stops the chain sound and pauses the wheel tweens, leaving them where they are so
    /// resumeWheels can carry on from there.
    /// </summary>
    void pauseWheels()
    {
		GameObject.Find ("dragingChain").GetComponent<AudioSource>().Stop();
		wheels = GameObject.FindGameObjectsWithTag ("wheelsJamFiling");
		foreach(var wheel in wheels)
		{
			iTween.Pause(wheel);
		}
    }

    /// <summary>
    /// Counterpart of pauseWheels: restarts the sound and resumes the paused wheel tweens.
    /// </summary>
    void resumeWheels()
    {
		GameObject.Find ("dragingChain").GetComponent<AudioSource>().Play();
		wheels = GameObject.FindGameObjectsWithTag ("wheelsJamFiling");
		foreach(var wheel in wheels)
		{
			iTween.Resume(wheel);
		}
    }

    /// <summary>
    /// Invoked 4 seconds after Start. It halts the wheels first, then shows all six prompts and
    /// enables all six handles.
    /// </summary>
    void showIndications()
    {
		pauseWheels ();
		GameObject.Find("indication1").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 1);
		GameObject.Find("indication2").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 1);
		GameObject.Find("indication3").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 1);
		GameObject.Find("indication4").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 1);
		GameObject.Find("indication5").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 1);
		GameObject.Find("indication6").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 1);
		GameObject.Find("handleButton1").GetComponent<tk2dButton>().enabled = true;
		GameObject.Find("handleButton2").GetComponent<tk2dButton>().enabled = true;
		GameObject.Find("handleButton3").GetComponent<tk2dButton>().enabled = true;
		GameObject.Find("handleButton4").GetComponent<tk2dButton>().enabled = true;
		GameObject.Find("handleButton5").GetComponent<tk2dButton>().enabled = true;
		GameObject.Find("handleButton6").GetComponent<tk2dButton>().enabled = true;
    }

    /// <summary>
    /// count is raised at once, before applyCap1 finishes. Update can therefore see 6 while the
    /// last capper is still moving, which the 3-second delay on moveJars allows for.
    /// </summary>
    void handleButton1()
    {
		count++;
		GameObject.Find("indication1").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 0);
		GameObject.Find("handleButton1").GetComponent<tk2dButton>().enabled = false;
		// Turning the handle 180 degrees on z marks it as pulled until applyCap1 turns it back.
		GameObject.Find("handleButton1").transform.localRotation = Quaternion.Euler(0, 0, 180); 
		// The coroutine is started by its string name, so renaming applyCap1 would stop it from
		// running.
		StartCoroutine ("applyCap1");
    }

    /// <summary>
    /// Timeline: caper1 moves down to y -0.484 in 0.5 s, the cap is attached after that 0.5 s, and
    /// after a further 0.1 s the handle resets and caper1 rises to y -0.1 over 0.5 s, about 1.1 s
    /// in all.
    /// </summary>
    IEnumerator applyCap1()
    {
        GameObject.Find("applyCap").GetComponent<AudioSource>().Play();
        iTween.MoveTo(GameObject.Find("caper1"), iTween.Hash("y", -0.484f, "time", 0.5f, "easetype", iTween.EaseType.linear));
        yield return new WaitForSeconds(0.5f);
        // Parenting cap1 to jar1 after the press makes the cap travel with the jar when JamJars
        // moves away later. Assigning parent keeps the cap's world position.
        GameObject.Find("cap1").transform.parent = GameObject.Find("jar1").transform;
        yield return new WaitForSeconds(0.1f);
		GameObject.Find("handleButton1").transform.localRotation = Quaternion.Euler(0, 0, 0); 
        // The upward move is started without a wait, so the coroutine ends while caper1 is still
        // rising.
        iTween.MoveTo(GameObject.Find("caper1"), iTween.Hash("y", -0.1f, "time", 0.5f, "easetype", iTween.EaseType.linear));
    }

	/// <summary>
	/// Same steps as handleButton1, using indication2, handleButton2 and applyCap2.
	/// </summary>
	void handleButton2()
	{
		count++;
		GameObject.Find("indication2").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 0);
		GameObject.Find("handleButton2").GetComponent<tk2dButton>().enabled = false;
		GameObject.Find("handleButton2").transform.localRotation = Quaternion.Euler(0, 0, 180); 
		StartCoroutine ("applyCap2");
	}

	/// <summary>
	/// Same timeline as applyCap1, applied to caper2, cap2 and jar2.
	/// </summary>
	IEnumerator applyCap2()
	{
		GameObject.Find("applyCap").GetComponent<AudioSource>().Play();
		iTween.MoveTo(GameObject.Find("caper2"), iTween.Hash("y", -0.484f, "time", 0.5f, "easetype", iTween.EaseType.linear));
		yield return new WaitForSeconds(0.5f);
		GameObject.Find("cap2").transform.parent = GameObject.Find("jar2").transform;
		yield return new WaitForSeconds(0.1f);
		GameObject.Find("handleButton2").transform.localRotation = Quaternion.Euler(0, 0, 0); 
		iTween.MoveTo(GameObject.Find("caper2"), iTween.Hash("y", -0.1f, "time", 0.5f, "easetype", iTween.EaseType.linear));
	}

	/// <summary>
	/// Same steps as handleButton1, using index 3.
	/// </summary>
	void handleButton3()
	{
		count++;
		GameObject.Find("indication3").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 0);
		GameObject.Find("handleButton3").GetComponent<tk2dButton>().enabled = false;
		GameObject.Find("handleButton3").transform.localRotation = Quaternion.Euler(0, 0, 180); 
		StartCoroutine ("applyCap3");
	}

	IEnumerator applyCap3()
	{
		GameObject.Find("applyCap").GetComponent<AudioSource>().Play();
		iTween.MoveTo(GameObject.Find("caper3"), iTween.Hash("y", -0.484f, "time", 0.5f, "easetype", iTween.EaseType.linear));
		yield return new WaitForSeconds(0.5f);
		GameObject.Find("cap3").transform.parent = GameObject.Find("jar3").transform;
		yield return new WaitForSeconds(0.1f);
		GameObject.Find("handleButton3").transform.localRotation = Quaternion.Euler(0, 0, 0); 
		iTween.MoveTo(GameObject.Find("caper3"), iTween.Hash("y", -0.1f, "time", 0.5f, "easetype", iTween.EaseType.linear));
	}

	/// <summary>
	/// Same steps as handleButton1, using index 4.
	/// </summary>
	void handleButton4()
	{
		count++;
		GameObject.Find("indication4").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 0);
		GameObject.Find("handleButton4").GetComponent<tk2dButton>().enabled = false;
		GameObject.Find("handleButton4").transform.localRotation = Quaternion.Euler(0, 0, 180); 
		StartCoroutine ("applyCap4");
	}

	IEnumerator applyCap4()
	{
		GameObject.Find("applyCap").GetComponent<AudioSource>().Play();
		iTween.MoveTo(GameObject.Find("caper4"), iTween.Hash("y", -0.484f, "time", 0.5f, "easetype", iTween.EaseType.linear));
		yield return new WaitForSeconds(0.5f);
		GameObject.Find("cap4").transform.parent = GameObject.Find("jar4").transform;
		yield return new WaitForSeconds(0.1f);
		GameObject.Find("handleButton4").transform.localRotation = Quaternion.Euler(0, 0, 0); 
		iTween.MoveTo(GameObject.Find("caper4"), iTween.Hash("y", -0.1f, "time", 0.5f, "easetype", iTween.EaseType.linear));
	}

	/// <summary>
	/// Same steps as handleButton1, using index 5.
	/// </summary>
	void handleButton5()
	{
		count++;
		GameObject.Find("indication5").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 0);
		GameObject.Find("handleButton5").GetComponent<tk2dButton>().enabled = false;
		GameObject.Find("handleButton5").transform.localRotation = Quaternion.Euler(0, 0, 180); 
		StartCoroutine ("applyCap5");
	}

	IEnumerator applyCap5()
	{
		GameObject.Find("applyCap").GetComponent<AudioSource>().Play();
		iTween.MoveTo(GameObject.Find("caper5"), iTween.Hash("y", -0.484f, "time", 0.5f, "easetype", iTween.EaseType.linear));
		yield return new WaitForSeconds(0.5f);
		GameObject.Find("cap5").transform.parent = GameObject.Find("jar5").transform;
		yield return new WaitForSeconds(0.1f);
		GameObject.Find("handleButton5").transform.localRotation = Quaternion.Euler(0, 0, 0); 
		iTween.MoveTo(GameObject.Find("caper5"), iTween.Hash("y", -0.1f, "time", 0.5f, "easetype", iTween.EaseType.linear));
	}

	/// <summary>
	/// Same steps as handleButton1, using index 6.
	/// </summary>
	void handleButton6()
	{
		count++;
		GameObject.Find("indication6").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 0);
		GameObject.Find("handleButton6").GetComponent<tk2dButton>().enabled = false;
		GameObject.Find("handleButton6").transform.localRotation = Quaternion.Euler(0, 0, 180); 
		StartCoroutine ("applyCap6");
	}

	/// <summary>
	/// Same timeline as applyCap1, applied to caper6, cap6 and jar6.
	/// </summary>
	IEnumerator applyCap6()
	{
		GameObject.Find("applyCap").GetComponent<AudioSource>().Play();
		iTween.MoveTo(GameObject.Find("caper6"), iTween.Hash("y", -0.484f, "time", 0.5f, "easetype", iTween.EaseType.linear));
		yield return new WaitForSeconds(0.5f);
		GameObject.Find("cap6").transform.parent = GameObject.Find("jar6").transform;
		yield return new WaitForSeconds(0.1f);
		GameObject.Find("handleButton6").transform.localRotation = Quaternion.Euler(0, 0, 0); 
		iTween.MoveTo(GameObject.Find("caper6"), iTween.Hash("y", -0.1f, "time", 0.5f, "easetype", iTween.EaseType.linear));
	}

	/// <summary>
	/// Restarts the wheels and slides JamJars on to x 9.36 over 4 seconds, carrying the attached
	/// caps with it.
	/// </summary>
	void moveJars()
	{
		resumeWheels ();
		iTween.MoveTo(GameObject.Find("JamJars"), iTween.Hash("x", 9.36f, "time", 4, "easetype", iTween.EaseType.linear));
    }

	// Update is called once per frame
	void Update()
	{
		// Resetting count in the same frame means the two Invokes are scheduled once, not on every
		// later frame.
		if (count == 6)
		{
			count = 0;
			Invoke ("moveJars", 3);
			// The celebration fires at 2 s and moveJars at 3 s after the sixth press. The last cap
			// sequence (about 1.1 s) is done before the jars move.
			Invoke ("finalCelebrations2", 2);
		}
	}

    /// <summary>
    /// Plays the particles and the final sound only; unlike finalCelebrations2, it does not
    /// schedule the next button.
    /// </summary>
    void finalCelebrations()
    {
        GameObject.Find("TaskParticles").GetComponent<ParticleSystem>().Play();
        GameObject.Find("finalSound").GetComponent<AudioSource>().Play();
    }

    void finalCelebrations2()
    {
        GameObject.Find("TaskParticles").GetComponent<ParticleSystem>().Play();
        GameObject.Find("finalSound").GetComponent<AudioSource>().Play();
		// The next button appears 2 s after the celebration, 4 s after the sixth press, while the
		// jars are still moving (from 3 s to 7 s).
		Invoke ("shownextButton", 2);
    }

	void shownextButton()
	{
	    // Enabling the button and restoring alpha 1 undo what Start did to it.
	    GameObject.Find("nextButton").GetComponent<tk2dButton>().enabled = true;	
		GameObject.Find("nextButton").GetComponent<tk2dSprite>().color = new Color(1,1,1,1);
	}

	/// <summary>
	/// Forwards to next, which changes the scene.
	/// </summary>
	void nextButton()
	{
		next ();
	}

    void next()
    {
		// Loads the scene at build index 8; the current scene, including this component, is
		// unloaded.
		Application.LoadLevel(8);
    }
}
