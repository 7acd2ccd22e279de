using UnityEngine;

/// <summary>
/// Keeps where the game goes once the kiss scene's animation ends.
/// </summary>
public static class SceneManager
{
	public enum Behavior
	{
		LoadingNextLevel,
		LoadingMap
	}

	// whether the kiss scene shows the extra life
	public static bool showPlusLive;

	private static Behavior nextBehavior;
	private static int nextChapter;
	private static int nextLevel;

	public static void MarkChangeSceneStatus (Behavior behavior, int chapter, int level, bool showPlusLive)
	{
		nextBehavior = behavior;
		nextChapter = chapter;
		nextLevel = level;
		SceneManager.showPlusLive = showPlusLive;
	}

	public static void StartAnimation ()
	{
		if (nextBehavior == Behavior.LoadingNextLevel) {
			Application.LoadLevelAsync ("level" + nextChapter + "_" + nextLevel);
		} else {
			Application.LoadLevelAsync ("map");
		}
	}
}
