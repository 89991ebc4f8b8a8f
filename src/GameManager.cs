/// <summary>
/// Holds the game's flags across scenes: the indication flags tell which fruit batch is being
/// dragged.
/// </summary>
public class GameManager {

	static GameManager instance;

	public bool appleIndication;
	public bool orangeIndication;
	public bool strawberyIndication;

	public static GameManager Instance {
		get {
			if (instance == null) {
				instance = new GameManager ();
			}
			return instance;
		}
	}
}
