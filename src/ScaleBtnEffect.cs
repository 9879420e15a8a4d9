using UnityEngine;
using System.Collections;

/// <summary>
/// Makes a tappable or draggable item pulse a little over its full size, so the player sees what
/// to use next. The item's handlers stop it with iTween.Pause.
/// </summary>
public class ScaleBtnEffect : MonoBehaviour {

	// Use this for initialization
	void Start () {
		iTween.ScaleTo (gameObject, iTween.Hash ("x", 1.1f, "y", 1.1f, "time", 0.5f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));
	}
}
