/*
 * Guides the player through dragging twelve fruits into place, one at a time: four apples, then
 * four oranges, then four strawberries. After a dialogue slides in and its voice clip plays, each
 * fruit is made draggable by adding Drag and ScaleBtnEffect. Its public method, not called within
 * this class, tweens it to a fixed local spot and schedules the next fruit. GameManager flags mark
 * the group being placed. After the last strawberry a celebration runs, and the next button
 * appears two seconds later and loads another scene.
 */
using UnityEngine;

public class SelectFruits : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
		GameObject.Find ("nextButton").GetComponent<tk2dButton>().enabled = false;
		GameObject.Find("nextButton").GetComponent<tk2dSprite>().color = new Color (1,1,1,0);
		GameObject.Find("indication1").GetComponent<tk2dSprite>().color = new Color (1,1,1,0);
		GameObject.Find("indication2").GetComponent<tk2dSprite>().color = new Color (1,1,1,0);
		GameObject.Find("indication3").GetComponent<tk2dSprite>().color = new Color (1,1,1,0);
		GameObject.Find ("arrivalSound").GetComponent<AudioSource> ().Play ();
		// The dialogue springs to y 1.26 over one second with an elastic ease, and the voice clip
		// is timed to start as it settles.
		iTween.MoveTo (GameObject.Find ("msgDialouge"),iTween.Hash ("y",1.26,"time",1f,"easetype",iTween.EaseType.easeOutElastic));
		Invoke ("playDialougeSound",1f);
	}

	/// <summary>
	/// The voice clip plays now, and one second later the first apple becomes draggable, about two
	/// seconds after load.
	/// </summary>
	void playDialougeSound(){

		GameObject.Find ("selectFruits").GetComponent<AudioSource> ().Play ();
		Invoke ("apple_1_Drag",1f);
	}

	void apple_1_Drag(){
		// Raises the apple flag on the GameManager singleton while apples are being placed; apple4
		// clears it.
		GameManager.Instance.appleIndication = true;
		// Drag and ScaleBtnEffect are added only now, so a fruit cannot be moved before its turn.
		GameObject.Find ("apple1").AddComponent<Drag>();
		GameObject.Find ("apple1").AddComponent<ScaleBtnEffect>();
	}

	/// <summary>
	/// Snaps apple1 to its local slot over 0.5 s and unlocks apple2 one second later, after the
	/// tween has ended.
	/// </summary>
	public  void apple1(){
		iTween.MoveTo (GameObject.Find ("apple1"),iTween.Hash ("x",-0.1671684f,"y",-2.115681f, "time",0.5f,"islocal",true,"easetype",iTween.EaseType.linear));
		Invoke ("apple_2_Drag",1f);
	}

	void apple_2_Drag(){		
		GameObject.Find ("apple2").AddComponent<Drag>();
		GameObject.Find ("apple2").AddComponent<ScaleBtnEffect>();
	}

	public void apple2(){
		iTween.MoveTo (GameObject.Find ("apple2"),iTween.Hash ("x",-0.72f,"y",-1.889001f, "time",0.5f,"islocal",true,"easetype",iTween.EaseType.linear));
		Invoke ("apple_3_Drag",1f);
	}

	void apple_3_Drag(){
		GameObject.Find ("apple3").AddComponent<Drag>();
		GameObject.Find ("apple3").AddComponent<ScaleBtnEffect>();
	}

	public void apple3(){
		iTween.MoveTo (GameObject.Find ("apple3"),iTween.Hash ("x",0.3507128f,"y",-1.78f, "time",0.5f,"islocal",true,"easetype",iTween.EaseType.linear));
		Invoke ("apple_4_Drag",1f);
	}

	void apple_4_Drag(){
		GameObject.Find ("apple4").AddComponent<Drag>();
		GameObject.Find ("apple4").AddComponent<ScaleBtnEffect>();
	}

	/// <summary>
	/// Clears the apple flag, celebrates, and waits 2.5 s before oranges start.
	/// </summary>
	public void apple4(){
		GameManager.Instance.appleIndication =false;
		iTween.MoveTo (GameObject.Find ("apple4"),iTween.Hash ("x",-0.18f,"y",-1.737881f, "time",0.5f,"islocal",true,"easetype",iTween.EaseType.linear));
		finalCelebrations ();
		Invoke ("orange_1_Drag",2.5f);
	}

	void orange_1_Drag(){
		GameManager.Instance.orangeIndication =true;
		GameObject.Find ("orange1").AddComponent<Drag>();
		GameObject.Find ("orange1").AddComponent<ScaleBtnEffect>();
	}

	/// <summary>
	/// Follows the same pattern as the apple methods, with each orange's own target position.
	/// </summary>
	public  void orange1(){
		iTween.MoveTo (GameObject.Find ("orange1"),iTween.Hash ("x",-0.09039415f,"y",-2.125986f, "time",0.5f,"islocal",true,"easetype",iTween.EaseType.linear));
		Invoke ("orange_2_Drag",1f);
	}
	
	void orange_2_Drag(){		
		GameObject.Find ("orange2").AddComponent<Drag>();
		GameObject.Find ("orange2").AddComponent<ScaleBtnEffect>();
	}
	
	public void orange2(){
		iTween.MoveTo (GameObject.Find ("orange2"),iTween.Hash ("x",0.2937794f,"y",-1.977167f, "time",0.5f,"islocal",true,"easetype",iTween.EaseType.linear));
		Invoke ("orange_3_Drag",1f);
	}
	
	void orange_3_Drag(){
		GameObject.Find ("orange3").AddComponent<Drag>();
		GameObject.Find ("orange3").AddComponent<ScaleBtnEffect>();
	}
	
	public void orange3(){
		iTween.MoveTo (GameObject.Find ("orange3"),iTween.Hash ("x",-0.5932285f,"y",-1.934647f, "time",0.5f,"islocal",true,"easetype",iTween.EaseType.linear));
		Invoke ("orange_4_Drag",1f);
	}
	
	void orange_4_Drag(){
		GameObject.Find ("orange4").AddComponent<Drag>();
		GameObject.Find ("orange4").AddComponent<ScaleBtnEffect>();
	}
	
	/// <summary>
	/// Clears the orange flag and hands over to strawberries after 2 s.
	/// </summary>
	public void orange4(){
		GameManager.Instance.orangeIndication =false;
		iTween.MoveTo (GameObject.Find ("orange4"),iTween.Hash ("x",-0.1821256f,"y",-1.764568f, "time",0.5f,"islocal",true,"easetype",iTween.EaseType.linear));
		finalCelebrations ();
		Invoke ("strawbery_1_Drag",2f);
	}

	void strawbery_1_Drag(){
		GameManager.Instance.strawberyIndication = true;
		GameObject.Find ("strawbery1").AddComponent<Drag>();
		GameObject.Find ("strawbery1").AddComponent<ScaleBtnEffect>();
	}
	
	public  void strawbery1(){
		iTween.MoveTo (GameObject.Find ("strawbery1"),iTween.Hash ("x",0.164505f,"y",-2.171206f, "time",0.5f,"islocal",true,"easetype",iTween.EaseType.linear));
		Invoke ("strawbery_2_Drag",1f);
	}
	
	void strawbery_2_Drag(){		
		GameObject.Find ("strawbery2").AddComponent<Drag>();
		GameObject.Find ("strawbery2").AddComponent<ScaleBtnEffect>();
	}
	
	public void strawbery2(){
		iTween.MoveTo (GameObject.Find ("strawbery2"),iTween.Hash ("x",0.4514122f,"y",-1.983549f, "time",0.5f,"islocal",true,"easetype",iTween.EaseType.linear));
		Invoke ("strawbery_3_Drag",1f);
	}
	
	void strawbery_3_Drag(){
		GameObject.Find ("strawbery3").AddComponent<Drag>();
		GameObject.Find ("strawbery3").AddComponent<ScaleBtnEffect>();
	}
	
	public void strawbery3(){
		iTween.MoveTo (GameObject.Find ("strawbery3"),iTween.Hash ("x",-0.4183006f,"y",-2.022982f, "time",0.5f,"islocal",true,"easetype",iTween.EaseType.linear));
		Invoke ("strawbery_4_Drag",1f);
	}
	
	void strawbery_4_Drag(){
		GameObject.Find ("strawbery4").AddComponent<Drag>();
		GameObject.Find ("strawbery4").AddComponent<ScaleBtnEffect>();
	}
	
	/// <summary>
	/// The celebration starts alongside the final tween and schedules the next button.
	/// </summary>
	public void strawbery4(){
		finalCelebrations2 ();
		iTween.MoveTo (GameObject.Find ("strawbery4"),iTween.Hash ("x",-0.09390402f,"y",-1.866381f, "time",0.5f,"islocal",true,"easetype",iTween.EaseType.linear));
	}

	void finalCelebrations () {
		GameObject.Find ("TaskParticles").GetComponent<ParticleSystem> ().Play ();
		GameObject.Find ("finalSound").GetComponent<AudioSource> ().Play ();
		
	}
	
	/// <summary>
	/// Works like finalCelebrations, but also reveals the next button two seconds later through
	/// Invoke by name.
	/// </summary>
	void finalCelebrations2 () {
		GameObject.Find ("TaskParticles").GetComponent<ParticleSystem> ().Play ();
		GameObject.Find ("finalSound").GetComponent<AudioSource> ().Play ();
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
		// Loads the scene at build index 2.
		Application.LoadLevel (2);
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
