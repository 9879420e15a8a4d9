/*
 * Plays a timed car drive along the car_path path, turning the car at fixed moments, then shows a
 * next button that loads the scene at build index 1. Start also resets GameManager's adCount to 0.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.SceneManagement;

public class story : MonoBehaviour {

	// Use this for initialization
	void Start () {
		GameManager.Instance.adCount = 0;
		StartCoroutine ("strt");
	}
	IEnumerator strt()
	{
		// The car follows car_path for 12 s. The waits below total 4.2 + 2.3 + 1.3 + 1.8 + 1 =
		// 10.6 s, so the button appears before the path ends.
		iTween.MoveTo(GameObject.Find("car"),iTween.Hash("path",iTweenPath.GetPath("car_path"),"time",12f,"easetype",iTween.EaseType.linear));
		yield return new WaitForSeconds (4.2f);
		// Each turn is a 0.5 s rotation to an absolute z angle, timed by the wait before it.
		iTween.RotateTo(GameObject.Find("car"),iTween.Hash("z",0f,"time",0.5f,"easetype",iTween.EaseType.linear));
		yield return new WaitForSeconds (2.3f);
		iTween.RotateTo(GameObject.Find("car"),iTween.Hash("z",90f,"time",0.5f,"easetype",iTween.EaseType.linear));
		yield return new WaitForSeconds (1.3f);
		iTween.RotateTo(GameObject.Find("car"),iTween.Hash("z",0f,"time",0.5f,"easetype",iTween.EaseType.linear));
		yield return new WaitForSeconds (1.8f);
		iTween.RotateTo(GameObject.Find("car"),iTween.Hash("z",-90f,"time",0.5f,"easetype",iTween.EaseType.linear));
		yield return new WaitForSeconds (1f);

		GameObject.Find ("next").GetComponent<tk2dSprite> ().color = new Color (1,1,1,1);
		GameObject.Find ("next").GetComponent<tk2dButton> ().enabled = true;
	}
	void next()
	{
		SceneManager.LoadScene (1);
	}
	// Update is called once per frame
	void Update () {
	
	}
}
