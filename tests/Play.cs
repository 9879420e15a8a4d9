using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Boots the game as the start does and drives it with the text player's calls.
/// </summary>
static class Play
{
	public static void Boot()
	{
		Program.Boot();
	}

	/// <summary>
	/// Boots, then opens a scene by its build index, as a scene's next would.
	/// </summary>
	public static void BootAt(int index)
	{
		Program.Boot();
		SceneManager.LoadScene(index);
		Engine.Step();
	}

	public static void Run(params string[] commands)
	{
		foreach (string command in commands)
			Program.Command(command);
	}

	public static Transform At(string name)
	{
		return GameObject.Find(name).transform;
	}

	/// <summary>
	/// Sets the objects' scale to 0, as the scene held what a stage grows.
	/// </summary>
	public static void Empty(params string[] names)
	{
		foreach (string name in names)
			At(name).localScale = new Vector2(0f, 0f);
	}

	public static bool Enabled(string name)
	{
		return GameObject.Find(name).GetComponent<tk2dButton>().enabled;
	}

	public static bool Logged(string line)
	{
		return Engine.log.Contains(line);
	}

	public static string LastScene()
	{
		return Engine.log.Last(line => line.StartsWith("scene "));
	}

	public static void Near(float x, float y, Vector3 actual)
	{
		Assert.Equal(x, actual.x, 3);
		Assert.Equal(y, actual.y, 3);
	}
}
