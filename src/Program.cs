using System;
using System.Globalization;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// The start: registers each scene's setup by build index, sets up the ads, opens the main menu and
/// then plays the game from text commands, one a line.
/// </summary>
public class Program
{
	static void Main()
	{
		Engine.print = Console.WriteLine;
		Boot();
		string line;
		while ((line = Console.ReadLine()) != null && Command(line))
		{
		}
	}

	public static void Boot()
	{
		Engine.Reset();
		Scene<main_menu>(0, "play rate", "");
		Scene<loading>(1, "", "");
		Scene<story>(2, "", "next", () => Path("car_path", new Vector2(0f, 0f), new Vector2(3f, 0f), new Vector2(3f, 2f), new Vector2(6f, 2f), new Vector2(6f, -1f)));
		Scene<wood_cutting>(3, "btn", "saw wheel next");
		Scene<bowl_capping>(4, "", "next", Targets);
		Scene<boxing>(5, "", "next", Targets);
		Scene<truck_loading>(6, "", "next", Targets);
		Scene<story2>(7, "", "next", () => Path("car_path", new Vector2(0f, 0f), new Vector2(0f, -3f), new Vector2(2f, -5f), new Vector2(2f, -8f), new Vector2(5f, -8f), new Vector2(5f, -11f)));
		Scene<resin_boiling>(8, "", "bowl1 bowl2 bowl3 wheel1 wheel2 wheel3 wheel4 next");
		Scene<boiling>(9, "", "wheel1 wheel2 btn wheel3 next");
		Scene<mixing_tank>(10, "", "wheel1 wheel2 wheel3 flavour blender wheel4 wheel5 next");
		Scene<cooling_tank>(11, "", "wheel1 wheel2 handle1 handle2 btn_on next", () => GameObject.Find("cooling_tank").GetComponent<cooling_tank>().temp_text = GameObject.Find("temp_text").GetComponent<Text>());
		Scene<adding_glycerine>(12, "", "wheel1 wheel2 glucose_pot handle_on wheel3 wheel4 next");
		Scene<shapping_bubble>(13, "wheel1", "wheel2 next");
		Scene<packing>(14, "", "wheel next");
		Scene<final_boxing>(15, "", "pack1 pack2 pack3 next", () => Path("pack_path", new Vector2(0.5f, -1f), new Vector2(2f, 0f), new Vector2(4f, 0f)));
		Scene<end>(16, "home reply", "");

		ShowAds.Instance.lcAdmobBanner = "admob-banner-unit";
		ShowAds.Instance.lcAdmobIntstl = "admob-interstitial-unit";
		ShowAds.Instance.lcLbAlert = "leadbolt-alert-section";
		ShowAds.Instance.lcLbIntstl = "leadbolt-interstitial-section";
		ShowAds.Instance.InitializeAds();

		SceneManager.LoadScene(0);
		Engine.Step();
	}

	/// <summary>
	/// What the scene file held: the controller on an object of its own name, and its buttons,
	/// each sending its own name as its message but for rate and handle_on.
	/// </summary>
	static void Scene<T>(int index, string enabled, string disabled, Action more = null) where T : MonoBehaviour
	{
		Engine.Scene(index, typeof(T).Name, () =>
		{
			GameObject controller = new GameObject(typeof(T).Name);
			controller.AddComponent<T>();
			Buttons(controller, enabled, true);
			Buttons(controller, disabled, false);
			more?.Invoke();
		});
	}

	static void Buttons(GameObject controller, string names, bool enabled)
	{
		foreach (string name in names.Split(' ', StringSplitOptions.RemoveEmptyEntries))
		{
			tk2dButton button = GameObject.Find(name).GetComponent<tk2dButton>();
			button.targetObject = controller;
			button.messageName = name == "rate" ? "ratebtnaction" : name == "handle_on" ? "handle" : name;
			button.enabled = enabled;
			if (name == "next")
				GameObject.Find(name).GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0.5f);
		}
	}

	static void Path(string name, params Vector2[] nodes)
	{
		iTweenPath path = GameObject.Find(name).AddComponent<iTweenPath>();
		path.pathName = name;
		foreach (Vector2 node in nodes)
			path.nodes.Add(node);
	}

	/// <summary>
	/// The drop targets, placed so that no item is inside one before it is dragged.
	/// </summary>
	static void Targets()
	{
		GameObject.Find("rct1").transform.position = new Vector2(1f, -1.3f);
		GameObject.Find("rct2").transform.position = new Vector2(-1f, -1.3f);
		GameObject.Find("rct3").transform.position = new Vector2(-3f, -1.3f);
	}

	/// <summary>
	/// Runs one command of the text player; answers false on quit.
	/// </summary>
	public static bool Command(string line)
	{
		string[] word = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		float x, y, seconds;
		if (word.Length == 0)
			return true;
		if (word[0] == "quit" && word.Length == 1)
			return false;
		if (word[0] == "tap" && word.Length == 2)
			Tap(word[1]);
		else if (word[0] == "drag" && word.Length == 4 && Number(word[2], out x) && Number(word[3], out y))
			DragTo(word[1], x, y);
		else if (word[0] == "wait" && word.Length == 2 && Number(word[1], out seconds))
			Engine.Wait(seconds);
		else if (word[0] == "show" && word.Length == 2)
			Console.WriteLine(Show(word[1]));
		else
			Console.WriteLine("unknown command: " + line.Trim() + " (tap NAME, drag NAME X Y, wait SECONDS, show NAME, quit)");
		return true;
	}

	static bool Number(string text, out float value)
	{
		return float.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out value);
	}

	/// <summary>
	/// Presses the button of that object; a disabled one refuses, and answers false.
	/// </summary>
	public static bool Tap(string name)
	{
		tk2dButton[] button = GameObject.Find(name).GetComponents<tk2dButton>();
		if (button.Length > 0 && button[0].Press())
			return true;
		Console.WriteLine("tap " + name + " refused: " + (button.Length > 0 ? "the button is disabled" : "no such button here"));
		return false;
	}

	/// <summary>
	/// Presses the object at its position, moves it over a few frames to (x, y) and lets it go.
	/// </summary>
	public static void DragTo(string name, float x, float y)
	{
		GameObject item = GameObject.Find(name);
		Vector3 start = item.transform.position;
		Input.mousePosition = start;
		item.SendMessage("OnMouseDown");
		for (int i = 1; i <= 10; i++)
		{
			Input.mousePosition = new Vector3(start.x + (x - start.x) * i / 10f, start.y + (y - start.y) * i / 10f, 0f);
			item.SendMessage("OnMouseDrag");
			Engine.Step();
		}
		item.SendMessage("OnMouseUp");
		Engine.Step();
	}

	public static string Show(string name)
	{
		GameObject obj = GameObject.Find(name);
		Transform t = obj.transform;
		string text = name + ": position " + Pair(t.position.x, t.position.y) + ", scale " + Pair(t.localScale.x, t.localScale.y)
			+ ", rotation " + Pair(t.eulerAngles.x, t.eulerAngles.y) + " z " + Round(t.eulerAngles.z)
			+ ", parent " + (t.parent == null ? "none" : t.parent.name);
		foreach (tk2dButton button in obj.GetComponents<tk2dButton>())
			text += ", button " + (button.enabled ? "enabled" : "disabled");
		foreach (tk2dSprite sprite in obj.GetComponents<tk2dSprite>())
			text += ", order " + sprite.SortingOrder + ", colour (" + Round(sprite.color.r) + ", " + Round(sprite.color.g) + ", " + Round(sprite.color.b) + ", " + Round(sprite.color.a) + ")";
		foreach (Text label in obj.GetComponents<Text>())
			text += ", text \"" + label.text + "\"";
		return text;
	}

	static string Pair(float x, float y)
	{
		return "(" + Round(x) + ", " + Round(y) + ")";
	}

	static string Round(float value)
	{
		return Math.Round(value, 3).ToString(CultureInfo.InvariantCulture);
	}
}
