/*
 * Each test plays a scene through Player and checks positions, alpha and the printed lines, which
 * Play routes into output for Count.
 */
using System.Collections.Generic;
using UnityEngine;
using Xunit;

/// <summary>
/// The rules that the scenes' jobs rest on: what a tap or a drag is refused, a missed drop, and
/// Drag's events.
/// </summary>
public class DragTests : Play {

	[Fact]
	public void TapsOnDisabledButtonsAndDragsOfItemsNotYetInTurnAreRefused () {
		Player.Load (1);
		Player.Wait (0.1f);
		Player.Tap ("nextButton");
		Player.Drag ("apple1", "rect1");
		Player.Wait (2.1f);
		Player.Drag ("apple2", "rect1");
		// The three refusals are the disabled next button, apple1 with no Drag yet at 0.1 s, and
		// apple2, whose turn has not come 2.1 s later.
		Assert.Equal (3, Count ("refused"));
		Assert.Equal (new Vector3 (0, 0), Position ("apple2"));
		Assert.Equal (1, Application.loadedLevel);
	}

	[Fact]
	public void AMissedDropSnapsBackHidesItsHintResumesItsPulseAndCanBeDraggedAgain () {
		Player.Load (1);
		Player.Wait (2.1f);
		MissThenLand ("apple1", "indication1");
		Player.Load (9);
		Player.Wait (0.1f);
		Player.Tap ("doorButton");
		Player.Wait (0.1f);
		MissThenLand ("Box1", "indication2");
	}

	void MissThenLand (string item, string hint) {
		Vector3 start = Position (item);
		int drops = Count ("sound drop");
		// The point 5 5 is off every target, so the drop misses.
		Player.Drag (item, "5 5");
		Assert.Equal (start, Position (item));
		Assert.Equal (0, Alpha (hint));
		Assert.Equal (drops + 1, Count ("sound drop"));
		Player.Wait (0.2f);
		Assert.NotEqual (1, GameObject.Find (item).transform.localScale.x);
		Player.Drag (item, "rect1");
		// GetComponent gives null for an absent script, so a landed item shows as its Drag gone.
		Assert.Null (GameObject.Find (item).GetComponent<Drag> ());
	}

	[Fact]
	public void DragRaisesItsEventsAfterItsOwnHandling () {
		Player.Load (9);
		Player.Wait (0.1f);
		Player.Tap ("doorButton");
		Player.Wait (0.1f);
		Drag drag = GameObject.Find ("Box1").GetComponent<Drag> ();
		List<string> heard = new List<string> ();
		drag.ActionDownEvent += () => heard.Add ("down, hint " + Alpha ("indication2"));
		drag.ActionMoveEvent += () => heard.Add ("move to " + Position ("Box1"));
		drag.ActionUpEvent += () => heard.Add ("up at " + Position ("Box1"));
		Player.Drag ("Box1", "5 5");
		// Each handler sees what Drag has already done: the hint shown, the item at the pointer,
		// then the item snapped back to its start.
		Assert.Equal (new[] { "down, hint 1", "move to (5.00, 5.00, 0.00)", "up at (0.00, 0.00, 0.00)" }, heard);
	}
}
