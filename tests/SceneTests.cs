/*
 * Each test loads its scene, waits out its opening, plays the whole job with waits long enough for
 * each step to settle, and checks the end state before NextLeadsTo moves on. Ads, sounds and
 * opened pages are checked through the printed lines.
 */
using UnityEngine;
using Xunit;

/// <summary>
/// One test a scene's job, played from the scene's start as the player would.
/// </summary>
public class SceneTests : Play {

	[Fact]
	public void MainMenuPlayShowsTheInterstitialAndLoadsTheSelectSceneNineSecondsLater () {
		Player.Load (0);
		Player.Wait (2);
		Player.Tap ("playButton");
		// The ad line is printed within the tap itself, before any frame passes.
		Assert.Contains ("ad: AdMob interstitial", output.ToString ());
		Assert.False (Enabled ("playButton"));
		Player.Wait (8.9f);
		Assert.Equal (0, Application.loadedLevel);
		// After 445 frames (8.9 s) the menu is still loaded, and ten frames later scene 1 is, so
		// the load falls between 8.9 and 9.1 s after the tap.
		Player.Wait (0.2f);
		Assert.Equal (1, Application.loadedLevel);
	}

	[Fact]
	public void MainMenuRateUsOpensTheStoreDetailsPage () {
		Player.Load (0);
		Player.Wait (2);
		Player.Tap ("rateusButton");
		// Only the opened Google Play details page and a non-blank app id are checked.
		Assert.Matches (@"open https://play\.google\.com/store/apps/details\?id=\S+", output.ToString ());
	}

	[Fact]
	public void SelectFruitsTakesTwelveFruitsInTurnToTheirBowls () {
		Player.Load (1);
		Player.Wait (2.1f);
		DragEach ("rect1", 1.1f, "apple1", "apple2", "apple3");
		DragEach ("rect1", 2.6f, "apple4");
		DragEach ("rect2", 1.1f, "orange1", "orange2", "orange3");
		DragEach ("rect2", 2.1f, "orange4");
		DragEach ("rect3", 1.1f, "strawbery1", "strawbery2", "strawbery3");
		DragEach ("rect3", 2.1f, "strawbery4");
		// One pick sound a fruit and no drop sound means each of the twelve landed on its first
		// drag.
		Assert.Equal (12, Count ("sound pick"));
		Assert.Equal (0, Count ("sound drop"));
		// Assert.Equal with a precision of 3 compares the y rounded to three decimals.
		Assert.Equal (-1.866381f, Position ("strawbery4").y, 3);
		NextLeadsTo (2);
	}

	[Fact]
	public void WashFruitsEmptiesTheBasketsWashesAndDrains () {
		Player.Load (2);
		Player.Wait (4.2f);
		TapEach (6.6f, "basketApple", "basketOrange");
		TapEach (5.1f, "basketStrawbery");
		Assert.Equal (-6.15f, Position ("basketStrawbery").x, 3);
		TapEach (8.1f, "wheelButton");
		Assert.Equal (1, GameObject.Find ("waterLayer").transform.localScale.x);
		TapEach (4.1f, "washButton");
		Assert.Equal (1, Alpha ("bubbleAnimation"));
		// The first wash tap shows the bubbles; a second tap 1.1 s later hides them and disables
		// the button.
		TapEach (1.1f, "washButton");
		Assert.Equal (0, Alpha ("bubbleAnimation"));
		Assert.False (Enabled ("washButton"));
		TapEach (6.1f, "wheelButton2");
		Assert.Equal (0, GameObject.Find ("waterLayer").transform.localScale.x);
		NextLeadsTo (3);
	}

	[Fact]
	public void LeverDropsThreeFruitSetsIntoTheirBaskets () {
		Player.Load (3);
		Player.Wait (1.2f);
		// A tap on pipeLever sends leverButton, the one button message Scenes renames; each tap
		// drops the next fruit set.
		TapEach (6f, "pipeLever");
		TapEach (6.6f, "pipeLever");
		TapEach (5.6f, "pipeLever");
		Assert.Equal ("basketApple", GameObject.Find ("apple4").transform.parent.name);
		Assert.Equal ("basketOrange", GameObject.Find ("orange4").transform.parent.name);
		Assert.Equal ("basketStrawbery", GameObject.Find ("strawbery4").transform.parent.name);
		Assert.False (Enabled ("pipeLever"));
		NextLeadsTo (4);
	}

	[Fact]
	public void CuttingFruitsShowsAVideoThenCutsThreeBatches () {
		Player.Load (4);
		Player.Wait (0.1f);
		Assert.Contains ("ad: Unity Ads video", output.ToString ());
		Player.Wait (4.1f);
		foreach (string fruit in new[] { "apple", "orange", "strawbery" }) {
			DragEach ("rect1", 1.1f, fruit + 1, fruit + 2, fruit + 3);
			DragEach ("rect1", 3.1f, fruit + 4);
			// Four machine taps a batch, each printing one cutting sound, give the twelve counted
			// below.
			TapEach (2.1f, "machineButton", "machineButton", "machineButton");
			TapEach (4.6f, "machineButton");
			// Find returns null only for a name destroyed in this scene, so this shows the fourth
			// fruit was destroyed.
			Assert.Null (GameObject.Find (fruit + 4));
		}
		Assert.Equal (12, Count ("sound cuttingSound"));
		Assert.False (Enabled ("machineButton"));
		NextLeadsTo (5);
	}

	[Fact]
	public void MixingPoursTheFruitMixesAddsSugarWaterAndLemonAndMixesAgain () {
		Player.Load (5);
		Player.Wait (3.6f);
		DragEach ("rect1", 8.5f, "basketApple", "basketOrange");
		DragEach ("rect1", 10f, "basketStrawbery");
		TapEach (12.4f, "machineButton");
		Assert.Equal (1, Alpha ("afterMixLayer"));
		DragEach ("rect1", 12.1f, "sugarPot");
		DragEach ("rect1", 11.1f, "glassWater");
		DragEach ("rect1", 12.6f, "glassLemon");
		Assert.Equal (0, GameObject.Find ("lemonLayer").transform.localScale.x);
		TapEach (8.9f, "machineButton");
		Assert.Equal (1, Alpha ("blendedLayer"));
		Assert.False (Enabled ("machineButton"));
		TapEach (6.1f, "wheelButton");
		Assert.Equal (0, GameObject.Find ("blendedLayer").transform.localScale.x);
		NextLeadsTo (6);
	}

	[Fact]
	public void FillingJamFillsSixLayersFromSixHandles () {
		Player.Load (6);
		Player.Wait (7.6f);
		// A wait of 0 rounds to no frames, so all six taps land before any frame runs.
		TapEach (0, "handleButton1", "handleButton2", "handleButton3", "handleButton4", "handleButton5", "handleButton6");
		Player.Wait (6.1f);
		for (int i = 1; i <= 6; i++) {
			Assert.Equal (1, GameObject.Find ("jamLayer" + i).transform.localScale.y);
		}
		NextLeadsTo (7);
	}

	[Fact]
	public void CapsGoOnTheirJarsFromSixHandles () {
		Player.Load (7);
		Player.Wait (4.1f);
		TapEach (0, "handleButton1", "handleButton2", "handleButton3", "handleButton4", "handleButton5", "handleButton6");
		Player.Wait (4.1f);
		for (int i = 1; i <= 6; i++) {
			Assert.Equal ("jar" + i, GameObject.Find ("cap" + i).transform.parent.name);
		}
		NextLeadsTo (8);
	}

	[Fact]
	public void JarPackingShowsAVideoThenPacksSixteenJarsIntoFourBoxes () {
		Player.Load (8);
		Player.Wait (0.1f);
		Assert.Contains ("ad: Unity Ads video", output.ToString ());
		Player.Wait (5.5f);
		for (int box = 1; box <= 4; box++) {
			int jar = box * 4;
			// Box n takes jars 4n-3 to 4n; for box 2 that is jar5, jar6, jar7 and then jar8.
			DragEach ("rect1", 0.8f, "jar" + (jar - 3), "jar" + (jar - 2), "jar" + (jar - 1));
			DragEach ("rect1", 3.8f, "jar" + jar);
			Assert.Equal (1, Alpha ("packedBox" + box));
			Assert.Null (GameObject.Find ("box" + box));
		}
		string played = output.ToString ();
		// Calling placeJars again once all jars are packed, then waiting a second, must print
		// nothing new.
		GameObject.Find ("JarPacking").GetComponent<JarPacking> ().placeJars ();
		Player.Wait (1);
		Assert.Equal (played, output.ToString ());
		NextLeadsTo (9);
	}

	[Fact]
	public void LoadingOpensTheDoorLoadsFourBoxesAndTheTruckLeaves () {
		Player.Load (9);
		Player.Wait (0.1f);
		Player.Tap ("doorButton");
		Assert.Equal (1, Alpha ("openLeft"));
		Player.Wait (0.1f);
		DragEach ("rect1", 0.6f, "Box1", "Box2", "Box3");
		DragEach ("rect1", 4.7f, "Box4");
		Assert.Null (GameObject.Find ("Box1"));
		Assert.Equal (1, Alpha ("doorLeft"));
		Assert.Equal (9, Position ("truck").x, 3);
		string played = output.ToString ();
		// As with placeJars, a repeat placeBoxes call must add nothing to the printed lines.
		GameObject.Find ("LoadingScene").GetComponent<LoadingScene> ().placeBoxes ();
		Player.Wait (1);
		Assert.Equal (played, output.ToString ());
		NextLeadsTo (10);
	}

	/// <summary>
	/// This runs once for each end button: home leads back to the menu, scene 0, and reload leads
	/// to scene 1, the fruit selection.
	/// </summary>
	[Theory]
	[InlineData ("homeButton", 0)]
	[InlineData ("reloadButton", 1)]
	public void EndShowsTheInterstitialThenTheDoorThenItsButtonLeads (string button, int level) {
		Player.Load (10);
		Player.Wait (0.1f);
		Assert.Contains ("ad: Chartboost interstitial", output.ToString ());
		Assert.False (Enabled ("doorButton"));
		Player.Wait (3);
		Player.Tap ("doorButton");
		Player.Wait (5.6f);
		Assert.Equal (1, Alpha ("characterAnimation"));
		Player.Tap (button);
		Player.Wait (0.1f);
		Assert.Equal (level, Application.loadedLevel);
	}
}
