/*
 * Runs the title screen. Start hides the loading bar and starts the mainMenu coroutine, which
 * plays sounds, drops the title in, then scales the play and rate buttons up and makes them
 * clickable. playButton shows an interstitial ad and fills the bar over nine seconds. next then
 * loads scene 1.
 */
using UnityEngine;
using System.Collections;

public class MainMenu : MonoBehaviour {

	// Use this for initialization
	void Start () {
        GameObject.Find("barTop").GetComponent<tk2dSprite>().color = new Color(1.0f, 1.0f, 0.0f);
        // Both base pieces are scaled to zero, and barTop to zero width at full height, so the bar
        // can later grow along x alone.
        GameObject.Find("barBase1").GetComponent<tk2dSprite>().transform.localScale = new Vector2(0, 0);
        GameObject.Find("barBase2").GetComponent<tk2dSprite>().transform.localScale = new Vector2(0, 0);
        GameObject.Find("barTop").GetComponent<tk2dSprite>().transform.localScale = new Vector2(0, 1);
       
        StartCoroutine(mainMenu());
       
    }

    IEnumerator mainMenu()
    {
        GameObject.Find("titleArrival").GetComponent<AudioSource>().Play();
        iTween.MoveTo(GameObject.Find("title"), iTween.Hash("y", 1.08f, "time", 1.0f, "easetype", iTween.EaseType.easeOutElastic));
        yield return new WaitForSeconds(1.0f);
        GameObject.Find("buttonArrival").GetComponent<AudioSource>().Play();
        GameObject.Find("title").AddComponent<ArrowEffect>();
        iTween.ScaleTo(GameObject.Find("playButton"), iTween.Hash("x", 1f, "y", 1f, "time", 0.5f, "easetype", iTween.EaseType.easeOutBounce));
        iTween.ScaleTo(GameObject.Find("rateusButton"), iTween.Hash("x", 1f, "y", 1f, "time", 0.5f, "easetype", iTween.EaseType.easeOutBounce));

        yield return new WaitForSeconds(0.7f);

        // The colliders get their size only after the 0.7 s wait, which outlasts the 0.5 s scale
        // tweens, so the buttons can't be hit while still animating.
        GameObject.Find("playButton").GetComponent<BoxCollider>().size = new Vector2(1, 1);
        GameObject.Find("rateusButton").GetComponent<BoxCollider>().size = new Vector2(1, 1);

        GameObject.Find("playButton").AddComponent<ButtonEffect>();
        GameObject.Find("rateusButton").AddComponent<ButtonEffect>();
    }

    void playButton()
    {
        ShowAds.Instance.ShowAdmobInterstitial();
        GameObject.Find("barTop").GetComponent<tk2dSprite>().color = new Color(1.0f, 1.0f, 1.0f);
        // Turning the button off keeps a second press from starting another tween and another
        // delayed next call.
        GameObject.Find("playButton").GetComponent<tk2dButton>().enabled = false;
        GameObject.Find("barBase1").GetComponent<tk2dSprite>().transform.localScale = new Vector2(1f, 1f);
        GameObject.Find("barBase2").GetComponent<tk2dSprite>().transform.localScale = new Vector2(1f, 1f);
        iTween.ScaleTo(GameObject.Find("barTop"), iTween.Hash("x",1f, "time", 9f, "easetype", iTween.EaseType.linear));
        // The 9 s delay matches the 9 s linear tween, so barTop reaches full width just as the
        // level loads.
        Invoke("next", 9);  
    }
    void rateusButton()
    {
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.zallazostudio.fruit.jam.maker.and.factory");
    }

    void next()
    {
        // The interstitial is set up again before scene 1 loads.
        ShowAds.Instance.InitializeAdmobInterstitial();
        Application.LoadLevel(1);
    }

	// Update is called once per frame
	void Update () {
	
	}
}
