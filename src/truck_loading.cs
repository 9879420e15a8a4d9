/*
 * Shows an ad on start, then runs a two-step packet task. packet1 is given Drag and ScaleBtnEffect
 * at start. Once packet1() runs, that packet moves to a fixed spot and packet2 gets the same
 * components. packet2() moves the second packet, plays a celebration and reveals the next button,
 * which loads the scene at build index 7.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.SceneManagement;

public class truck_loading : MonoBehaviour {
	// Use this for initialization
	void Start () {
		ShowAds.Instance.ShowUnityAd ();

		GameObject.Find ("packet1").AddComponent<Drag> ();
		GameObject.Find ("packet1").AddComponent<ScaleBtnEffect>();

	}
	public void packet1()
	{
		// Raising the sorting order draws the packet above sprites at lower orders while it moves
		// to world position (1.808, -0.0185) over 1 s.
		GameObject.Find ("packet1").GetComponent<tk2dSprite> ().SortingOrder = 1;
		iTween.MoveTo(GameObject.Find("packet1"),iTween.Hash("x",1.808f,"y",-0.0185f,"time",1f,"easetype",iTween.EaseType.linear));

		// packet2 receives Drag and ScaleBtnEffect only after packet1 is placed, which orders the
		// two steps.
		GameObject.Find ("packet2").AddComponent<Drag>();
		GameObject.Find ("packet2").AddComponent<ScaleBtnEffect>();
	}
	public void packet2()
	{
		StartCoroutine ("packet2_action");
	}
	/// <summary>
	/// Waits 0.1 s, then moves packet2 to (0.698, -0.0185). The 1 s wait matches the move, so the
	/// celebration starts once it lands.
	/// </summary>
	IEnumerator packet2_action()
	{
		yield return new WaitForSeconds (0.1f);
		GameObject.Find ("packet2").GetComponent<tk2dSprite> ().SortingOrder = 1;
		iTween.MoveTo(GameObject.Find("packet2"),iTween.Hash("x",0.698f,"y",-0.0185f,"time",1f,"easetype",iTween.EaseType.linear));
		yield return new WaitForSeconds (1);
		celebrations ();
		yield return new WaitForSeconds (2.5f);
		GameObject.Find ("next").GetComponent<tk2dSprite> ().color = new Color (1,1,1,1);
		GameObject.Find ("next").GetComponent<tk2dButton> ().enabled = true;
	}

	// Update is called once per frame
	void Update () {
	
	}
	void next()
	{
		SceneManager.LoadScene (7);
	}
	void celebrations()
	{
		GameObject.Find ("task_s").GetComponent<AudioSource> ().Play ();
		GameObject.Find ("taskparticles").GetComponent<ParticleSystem> ().Play ();
	}
}
