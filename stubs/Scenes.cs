// Stand-in for the game's eleven Unity scenes, which are not written here: the build order (scene i
// is one GameObject named after its script, holding it), the tags that the scripts test, and the one
// button whose message is not its object's name. GameObject.Find makes the rest as blank
// placeholders.
using System;
using System.Collections.Generic;

public static class Scenes {
	public static readonly Type[] Build = {
		typeof (MainMenu), typeof (SelectFruits), typeof (WashFruits), typeof (Scene_4), typeof (CuttingFruits), typeof (MixingIngredients),
		typeof (FillingJam), typeof (ApplyCap), typeof (JarPacking), typeof (LoadingScene), typeof (End)
	};

	static readonly Dictionary<string, string> tags = new Dictionary<string, string> {
		{ "basketApple", "baskets" }, { "basketOrange", "baskets" }, { "basketStrawbery", "baskets" }
	};

	static Scenes () {
		for (int i = 1; i <= 16; i++) {
			tags ["jar" + i] = "jars";
			if (i <= 4) {
				tags ["apple" + i] = "apples";
				tags ["orange" + i] = "oranges";
				tags ["strawbery" + i] = "strawbery";
				tags ["Box" + i] = "boxes";
			}
		}
	}

	public static string Tag (string name) {
		string tag;
		return tags.TryGetValue (name, out tag) ? tag : "Untagged";
	}

	public static string Message (string button) {
		return button == "pipeLever" ? "leverButton" : button;
	}
}
