using UnityEngine;
using System.Collections;

/// <summary>
/// Moves the object to and fro without end, a hint that draws the eye to it.
/// </summary>
public class ArrowEffect : MonoBehaviour {

	// Use this for initialization
	void Start () {
		iTween.MoveTo (gameObject, iTween.Hash ("x", transform.position.x + 0.2f, "time", 0.5f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));
	}
}
