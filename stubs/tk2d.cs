// Stand-in for 2D Toolkit's tk2dSprite and tk2dButton, which can't be had here: a sprite keeps its
// sorting order and colour, and a button sends its message to its target when pressed, only while
// it is enabled.
using UnityEngine;

public class tk2dSprite : MonoBehaviour
{
	public int SortingOrder;
	public Color color = new Color(1f, 1f, 1f, 1f);
}

public class tk2dButton : MonoBehaviour
{
	public GameObject targetObject;
	public string messageName;

	/// <summary>
	/// Answers false, and sends nothing, while the button is disabled.
	/// </summary>
	public bool Press()
	{
		if (!enabled)
			return false;
		if (targetObject != null)
			targetObject.SendMessage(messageName);
		return true;
	}
}
