// Stand-in for 2D Toolkit (tk2d), the sprite and button kit that the scripts use, which no registry
// serves: a sprite's colour, a button that sends its message when clicked, and a sprite animator,
// whose frames nothing draws here.
using UnityEngine;

public class tk2dSprite : Component {
	public Color color = new Color (1, 1, 1, 1);
}

public class tk2dButton : Behaviour {
	// A click sends the button's message to the loaded scene's script object; Player clicks only
	// enabled buttons.
	public void Click () {
		GameObject.Find (Scenes.Build [Application.loadedLevel].Name).SendMessage (Scenes.Message (name));
	}
}

public class tk2dSpriteAnimator : Component {
	public void Play () {
	}

	public void Stop () {
	}
}
