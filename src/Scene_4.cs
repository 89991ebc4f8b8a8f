/*
 * Runs a lever-driven fruit sequence. On load it hides the next button and the hint, drops the
 * apple basket into place, and only then shows the hint and enables the pipe lever. Each lever
 * press bumps a shared counter that picks one coroutine: apples first, then oranges, then
 * strawberries. Each coroutine sends four fruits along the same path and parents them to their
 * basket. The apple and orange runs then slide their basket away, drop the next basket and
 * re-enable the lever. After the strawberries, the next button appears and loads another scene.
 */
using UnityEngine;
using System.Collections;

public class Scene_4 : MonoBehaviour {

	/// <summary>
	/// Number of lever presses so far. Values 1, 2 and 3 each start one fruit coroutine, and any
	/// higher value starts none.
	/// </summary>
	int count;

	// Use this for initialization
	void Start () {
	
		// Buttons are disabled and sprites hidden by setting alpha to 0, so the objects stay in
		// the scene and can still be found by name later.
		GameObject.Find ("nextButton").GetComponent<tk2dButton>().enabled = false;
		count = 0;
		GameObject.Find("nextButton").GetComponent<tk2dSprite>().color = new Color (1,1,1,0);
		GameObject.Find("indication1").GetComponent<tk2dSprite>().color = new Color (1,1,1,0);
		GameObject.Find ("pipeLever").GetComponent<tk2dButton>().enabled = false;
		
		// The basket drops to local y -2.21 over one second. iTween then calls indication1 by name
		// on this object, so the lever stays locked until the basket has arrived.
		iTween.MoveTo (GameObject.Find ("basketApple"),iTween.Hash ("y",-2.21f, "time",1f,"islocal",true,"easetype",iTween.EaseType.linear,"oncomplete","indication1","oncompletetarget",gameObject));
	}

	void indication1(){
		GameObject.Find("indication1").GetComponent<tk2dSprite>().color = new Color (1,1,1,1);
		GameObject.Find ("pipeLever").GetComponent<tk2dButton>().enabled = true;
	}

	/// <summary>
	/// The lever is disabled at once, so a second press cannot start another coroutine while one
	/// runs. The apple and orange coroutines turn it back on when the next basket is in place.
	/// </summary>
	void leverButton(){
		count++;
		GameObject.Find("indication1").GetComponent<tk2dSprite>().color = new Color (1,1,1,0);
		GameObject.Find ("pipeLever").GetComponent<tk2dButton>().enabled = false;
		// Tilts the lever 30 degrees about z. Only the apple and orange coroutines set it back to
		// 0.
		GameObject.Find ("pipeLever").transform.localRotation = Quaternion.Euler (0,0,30);

		if(count==1){
			StartCoroutine(appleAction());
		}

		if(count==2){
			StartCoroutine(orangeAction());
		}

		if(count==3){
			StartCoroutine(strawberyAction());
		}
	}


	/// <summary>
	/// Launches four apples along path1, 0.6 s apart: at 0, 0.6, 1.2 and 1.8 s. Each apple gains a
	/// Rigidbody2D 0.1 s after its launch, so parenting happens at 2.9 s.
	/// </summary>
	IEnumerator appleAction(){
		iTween.MoveTo (GameObject.Find ("apple1"),iTween.Hash ("path",iTweenPath.GetPath("path1"), "time",0.5f, "easetype",iTween.EaseType.linear));
		yield return new WaitForSeconds(0.1f);
		// The 2D body is added after the tween has begun, so physics acts on the apple only from
		// this point.
		GameObject.Find ("apple1").AddComponent<Rigidbody2D>();
		yield return new WaitForSeconds(0.5f);
		iTween.MoveTo (GameObject.Find ("apple2"),iTween.Hash ("path",iTweenPath.GetPath("path1"), "time",0.5f, "easetype",iTween.EaseType.linear));
		yield return new WaitForSeconds(0.1f);
		GameObject.Find ("apple2").AddComponent<Rigidbody2D>();
		yield return new WaitForSeconds(0.5f);
		iTween.MoveTo (GameObject.Find ("apple3"),iTween.Hash ("path",iTweenPath.GetPath("path1"), "time",0.5f, "easetype",iTween.EaseType.linear));
		yield return new WaitForSeconds(0.1f);
		GameObject.Find ("apple3").AddComponent<Rigidbody2D>();
		yield return new WaitForSeconds(0.5f);
		iTween.MoveTo (GameObject.Find ("apple4"),iTween.Hash ("path",iTweenPath.GetPath("path1"), "time",0.5f, "easetype",iTween.EaseType.linear));
		yield return new WaitForSeconds(0.1f);
		GameObject.Find ("apple4").AddComponent<Rigidbody2D>();

		yield return new WaitForSeconds(1f);
		// Parenting the apples to the basket makes them travel with it when it slides sideways.
		GameObject.Find ("apple1").transform.parent = GameObject.Find ("basketApple").transform;
		GameObject.Find ("apple2").transform.parent = GameObject.Find ("basketApple").transform;
		GameObject.Find ("apple3").transform.parent = GameObject.Find ("basketApple").transform;
		GameObject.Find ("apple4").transform.parent = GameObject.Find ("basketApple").transform;

		iTween.MoveTo (GameObject.Find ("basketApple"),iTween.Hash ("x",-3.111308f, "time",2f,"islocal",true,"easetype",iTween.EaseType.linear));
		finalCelebrations();
		GameObject.Find ("pipeLever").transform.localRotation = Quaternion.Euler (0,0,0);
		
		yield return new WaitForSeconds(2f);
		// Waits out the two-second basket slide, then drops the orange basket to the same y used
		// in Start.
		iTween.MoveTo (GameObject.Find ("basketOrange"),iTween.Hash ("y",-2.21f, "time",1f,"islocal",true,"easetype",iTween.EaseType.linear));
	

		yield return new WaitForSeconds(1f);
		// One second later, when that drop has finished, the arrival sound plays and the hint and
		// lever return for the next press.
		GameObject.Find ("arrivalSound").GetComponent<AudioSource> ().Play ();
		GameObject.Find("indication1").GetComponent<tk2dSprite>().color = new Color (1,1,1,1);
		GameObject.Find ("pipeLever").GetComponent<tk2dButton>().enabled = true;
	}


	/// <summary>
	/// Follows the same steps as appleAction, but fruits two to four wait 0.3 s before getting a
	/// Rigidbody2D. Launches therefore fall at 0, 0.6, 1.4 and 2.2 s, with parenting at 3.5 s. The
	/// basket slides to x -0.5.
	/// </summary>
	IEnumerator orangeAction(){
		iTween.MoveTo (GameObject.Find ("orange1"),iTween.Hash ("path",iTweenPath.GetPath("path1"), "time",0.5f, "easetype",iTween.EaseType.linear));
		yield return new WaitForSeconds(0.1f);
		GameObject.Find ("orange1").AddComponent<Rigidbody2D>();
		yield return new WaitForSeconds(0.5f);
		iTween.MoveTo (GameObject.Find ("orange2"),iTween.Hash ("path",iTweenPath.GetPath("path1"), "time",0.5f, "easetype",iTween.EaseType.linear));
		yield return new WaitForSeconds(0.3f);
		GameObject.Find ("orange2").AddComponent<Rigidbody2D>();
		yield return new WaitForSeconds(0.5f);
		iTween.MoveTo (GameObject.Find ("orange3"),iTween.Hash ("path",iTweenPath.GetPath("path1"), "time",0.5f, "easetype",iTween.EaseType.linear));
		yield return new WaitForSeconds(0.3f);
		GameObject.Find ("orange3").AddComponent<Rigidbody2D>();
		yield return new WaitForSeconds(0.5f);
		iTween.MoveTo (GameObject.Find ("orange4"),iTween.Hash ("path",iTweenPath.GetPath("path1"), "time",0.5f, "easetype",iTween.EaseType.linear));
		yield return new WaitForSeconds(0.3f);
		GameObject.Find ("orange4").AddComponent<Rigidbody2D>();

		yield return new WaitForSeconds(1f);
		GameObject.Find ("orange1").transform.parent = GameObject.Find ("basketOrange").transform;
		GameObject.Find ("orange2").transform.parent = GameObject.Find ("basketOrange").transform;
		GameObject.Find ("orange3").transform.parent = GameObject.Find ("basketOrange").transform;
		GameObject.Find ("orange4").transform.parent = GameObject.Find ("basketOrange").transform;

		iTween.MoveTo (GameObject.Find ("basketOrange"),iTween.Hash ("x",-0.5f, "time",2f,"islocal",true,"easetype",iTween.EaseType.linear));
		finalCelebrations();
		GameObject.Find ("pipeLever").transform.localRotation = Quaternion.Euler (0,0,0);
		
		yield return new WaitForSeconds(2f);
		iTween.MoveTo (GameObject.Find ("basketStrawbery"),iTween.Hash ("y",-2.21f, "time",1f,"islocal",true,"easetype",iTween.EaseType.linear));
	

		yield return new WaitForSeconds(1f);
		GameObject.Find ("arrivalSound").GetComponent<AudioSource> ().Play ();
		GameObject.Find("indication1").GetComponent<tk2dSprite>().color = new Color (1,1,1,1);
		GameObject.Find ("pipeLever").GetComponent<tk2dButton>().enabled = true;
	}


	/// <summary>
	/// Uses the same launch timing as orangeAction, but has no basket slide and no next drop, and
	/// the lever is not re-enabled.
	/// </summary>
	IEnumerator strawberyAction(){
		iTween.MoveTo (GameObject.Find ("strawbery1"),iTween.Hash ("path",iTweenPath.GetPath("path1"), "time",0.5f, "easetype",iTween.EaseType.linear));
		yield return new WaitForSeconds(0.1f);
		GameObject.Find ("strawbery1").AddComponent<Rigidbody2D>();
		yield return new WaitForSeconds(0.5f);
		iTween.MoveTo (GameObject.Find ("strawbery2"),iTween.Hash ("path",iTweenPath.GetPath("path1"), "time",0.5f, "easetype",iTween.EaseType.linear));
		yield return new WaitForSeconds(0.3f);
		GameObject.Find ("strawbery2").AddComponent<Rigidbody2D>();
		yield return new WaitForSeconds(0.5f);
		iTween.MoveTo (GameObject.Find ("strawbery3"),iTween.Hash ("path",iTweenPath.GetPath("path1"), "time",0.5f, "easetype",iTween.EaseType.linear));
		yield return new WaitForSeconds(0.3f);
		GameObject.Find ("strawbery3").AddComponent<Rigidbody2D>();
		yield return new WaitForSeconds(0.5f);
		iTween.MoveTo (GameObject.Find ("strawbery4"),iTween.Hash ("path",iTweenPath.GetPath("path1"), "time",0.5f, "easetype",iTween.EaseType.linear));
		yield return new WaitForSeconds(0.3f);
		GameObject.Find ("strawbery4").AddComponent<Rigidbody2D>();


		yield return new WaitForSeconds(1f);
		// The celebration fires before parenting here. It also schedules the next button, which is
		// the only path in this class that reveals it.
		finalCelebrations2();
		GameObject.Find ("strawbery1").transform.parent = GameObject.Find ("basketStrawbery").transform;
		GameObject.Find ("strawbery2").transform.parent = GameObject.Find ("basketStrawbery").transform;
		GameObject.Find ("strawbery3").transform.parent = GameObject.Find ("basketStrawbery").transform;
		GameObject.Find ("strawbery4").transform.parent = GameObject.Find ("basketStrawbery").transform;
		
		yield return new WaitForSeconds(1f);
	}
	

	
	/// <summary>
	/// Plays the shared particle effect and success sound, looking both up by name on each call.
	/// </summary>
	void finalCelebrations () {
		GameObject.Find ("TaskParticles").GetComponent<ParticleSystem> ().Play ();
		GameObject.Find ("finalSound").GetComponent<AudioSource> ().Play ();
		
	}
	
	void finalCelebrations2 () {
		GameObject.Find ("TaskParticles").GetComponent<ParticleSystem> ().Play ();
		GameObject.Find ("finalSound").GetComponent<AudioSource> ().Play ();
		// Invoke calls shownextButton by its string name after two seconds, so renaming that
		// method would silently stop the button from appearing.
		Invoke("shownextButton",2f);
		
	}
	
	void shownextButton(){
		GameObject.Find ("nextButton").GetComponent<tk2dButton>().enabled = true;
		GameObject.Find("nextButton").GetComponent<tk2dSprite>().color = new Color (1,1,1,1);
	}
	
	/// <summary>
	/// Not called within this class; forwards to next.
	/// </summary>
	void nextButton () {
		next ();
	}
	
	void next () {
		// Loads the scene at build index 4, replacing the current one.
		Application.LoadLevel (4);
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
