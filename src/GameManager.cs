/// <summary>
/// Lazily created singleton that keeps the game's state across scenes; the private constructor
/// makes Instance the only way to obtain it.
/// </summary>
public class GameManager
{
	static private GameManager instance = null;

	/// <summary>
	/// How many times the loading screen has moved on; it picks the stage that comes next.
	/// </summary>
	public int adCount = 0;

	private GameManager()
	{
	}

	static public GameManager Instance
	{
		get {
			if (instance == null)
				instance = new GameManager ();

			return instance;
		}
	}
}
