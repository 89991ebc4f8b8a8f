/*
 * Runs a truck-loading scene. Pressing the door button swaps the closed-door sprites for open ones
 * and makes Box1 draggable. Each drop calls placeBoxes, whose counter picks the coroutine that
 * slides the matching box into the truck and hands dragging to the next box. After the fourth box
 * the boxes are removed, the doors close and the truck drives away. The next button appears 2 s
 * after the last box lands and loads scene index 10.
 */
using UnityEngine;
using System.Collections;

public class LoadingScene : MonoBehaviour
{
	
	
	/// <summary>
	/// Calls to placeBoxes so far. Calls 1 to 4 place Box1 to Box4, and later calls do nothing.
	/// </summary>
	int count;
	
	/// <summary>
	/// Hides the next button, indication2 and the open-door sprites, so that only the closed doors
	/// show until doorButton runs.
	/// </summary>
	void Start ()
	{	

		GameObject.Find ("nextButton").GetComponent<tk2dButton> ().enabled = false;
		GameObject.Find ("nextButton").GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, 0f);

		count = 0;
		GameObject.Find ("indication2").GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, 0f);
		GameObject.Find ("openRight").GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, 0f);
		GameObject.Find ("openLeft").GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, 0f);

	}

	/// <summary>
	/// Disables the door button so the doors open only once, shows the open sprites, hides the
	/// closed ones and enables dragging of Box1.
	/// </summary>
	void doorButton ()
	{
		GameObject.Find ("indication1").GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, 0f);
		GameObject.Find ("doorButton").GetComponent<tk2dButton> ().enabled = false;

		GameObject.Find ("openRight").GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, 1f);
		GameObject.Find ("openLeft").GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, 1f);
		GameObject.Find ("doorRight").GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, 0f);
		GameObject.Find ("doorLeft").GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, 0f);

		applyDragBox1 ();
	}

	void applyDragBox1 ()
	{
		GameObject.Find ("Box1").AddComponent<Drag> ();
		GameObject.Find ("Box1").AddComponent<ScaleBtnEffect> ();
	}

	/// <summary>
	/// The counter alone picks the box: the nth call places BoxN whatever triggered it.
	/// </summary>
	public void placeBoxes ()
	{
		count++;
		if (count == 1) {
			StartCoroutine ("placeBox1");
		} 
		if (count == 2) {
			StartCoroutine ("placeBox2");
		} 
		if (count == 3) {
			StartCoroutine ("placeBox3");
		} 
		if (count == 4) {
			StartCoroutine ("placeBox4");
		}
	}

	IEnumerator placeBox1 ()
	{	

		GameObject.Find ("Box1").GetComponent<Renderer> ().sortingOrder = 3;
		// Truck slots lie along local y -0.01770091 at x -2.223025, -0.93, 0.36 and 1.67, about
		// 1.3 apart. Sorting orders 3 to 6 draw later boxes in front.
		iTween.MoveTo (GameObject.Find ("Box1"), iTween.Hash ("x", -2.223025f, "y", -0.01770091f, "islocal", true, "time", 0.5f, "easetype", iTween.EaseType.linear));
		// The wait equals the 0.5 s move, so the box is reparented as the tween ends.
		yield return	new WaitForSeconds (0.5f);
		// Parenting to the truck keeps the box in place relative to the truck.
		GameObject.Find ("Box1").transform.parent = GameObject.Find ("truck").transform;
		GameObject.Find ("Box2").AddComponent<Drag> ();
		GameObject.Find ("Box2").AddComponent<ScaleBtnEffect> ();
	}

	IEnumerator placeBox2 ()
	{	

		GameObject.Find ("Box2").GetComponent<Renderer> ().sortingOrder = 4;
		iTween.MoveTo (GameObject.Find ("Box2"), iTween.Hash ("x", -0.93f, "y", -0.01770091f, "islocal", true, "time", 0.5f, "easetype", iTween.EaseType.linear));
		yield return	new WaitForSeconds (0.5f);
		GameObject.Find ("Box2").transform.parent = GameObject.Find ("truck").transform;
		GameObject.Find ("Box3").AddComponent<Drag> ();
		GameObject.Find ("Box3").AddComponent<ScaleBtnEffect> ();
	}

	IEnumerator placeBox3 ()
	{	

		GameObject.Find ("Box3").GetComponent<Renderer> ().sortingOrder = 5;
		iTween.MoveTo (GameObject.Find ("Box3"), iTween.Hash ("x", 0.36f, "y", -0.01770091f, "islocal", true, "time", 0.5f, "easetype", iTween.EaseType.linear));
		yield return	new WaitForSeconds (0.5f);
		GameObject.Find ("Box3").transform.parent = GameObject.Find ("truck").transform;
		GameObject.Find ("Box4").AddComponent<Drag> ();
		GameObject.Find ("Box4").AddComponent<ScaleBtnEffect> ();
	}

	IEnumerator placeBox4 ()
	{	

		GameObject.Find ("Box4").GetComponent<Renderer> ().sortingOrder = 6;
		iTween.MoveTo (GameObject.Find ("Box4"), iTween.Hash ("x", 1.67f, "y", -0.01770091f, "islocal", true, "time", 0.5f, "easetype", iTween.EaseType.linear));
		yield return	new WaitForSeconds (0.5f);
		// Starts the 2 s timer for the next button, so the button can appear while the truck is
		// still driving off.
		finalCelebrations ();
		GameObject.Find ("Box4").transform.parent = GameObject.Find ("truck").transform;

		// All four boxes are destroyed before the doors close, so the truck leaves with closed
		// doors and no boxes visible.
		Destroy (GameObject.Find ("Box1"));
		Destroy (GameObject.Find ("Box2"));
		Destroy (GameObject.Find ("Box3"));
		Destroy (GameObject.Find ("Box4"));
		
		GameObject.Find ("openRight").GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, 0f);
		GameObject.Find ("openLeft").GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, 0f);
		
		GameObject.Find ("doorRight").GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, 1f);
		GameObject.Find ("doorLeft").GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, 1f);
		
		// One-second pause between closing the doors and the truck moving off.
		Invoke ("moveTruck", 1.0f);


	}

	void moveTruck ()
	{
		GameObject.Find ("truckSound").GetComponent<AudioSource> ().Play ();
		// Drives the truck to local x 9 over 3 s. The tyres loop their spin independently, and the
		// sound is stopped at 4 s, one second after the move ends.
		iTween.MoveTo (GameObject.Find ("truck"), iTween.Hash ("x", 9.0f, "islocal", true, "time", 3.0f, "easetype", iTween.EaseType.linear));

		iTween.RotateTo (GameObject.Find ("tyre1"), iTween.Hash ("z", -1500.0f, "time", 10f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.loop));
		iTween.RotateTo (GameObject.Find ("tyre2"), iTween.Hash ("z", -1500.0f, "time", 10f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.loop));
		iTween.RotateTo (GameObject.Find ("tyre3"), iTween.Hash ("z", -1500.0f, "time", 10f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.loop));
		
		Invoke ("stopTruckSound", 4.0f);
	}

	void finalCelebrations ()
	{
		GameObject.Find ("TaskParticles").GetComponent<ParticleSystem> ().Play ();
		GameObject.Find ("finalSound").GetComponent<AudioSource> ().Play ();
		// Shows the next button 2 s after the fourth box lands.
		Invoke ("shownextButton", 2.0f);
	}

	void shownextButton ()
	{
		GameObject.Find ("nextButton").GetComponent<tk2dButton> ().enabled = true;
		GameObject.Find ("nextButton").GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, 1f);
	}

	void stopTruckSound ()
	{
		GameObject.Find ("truckSound").GetComponent<AudioSource> ().Stop ();
	}


	void nextButton ()
	{
		next ();
	}

	void next ()
	{
		// Loads the scene with build index 10.
		Application.LoadLevel (10);
		
	}

	
	void Update ()
	{
	}
	
	
}
