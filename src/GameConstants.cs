public class GameConstants {
	// A video was shown since the last gameplay scene.
	public static bool videoAdShown = false;
	// The PlayerPrefs key of the level to play.
	public static string keyForLevel = "level";
}
