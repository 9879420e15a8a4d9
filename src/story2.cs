/*
 * Drives the car along car_path for 15 s with seven timed turns, then plays a celebration and
 * shows the next button, which loads the scene at build index 8.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.SceneManagement;

public class story2 : MonoBehaviour {
	// Use this for initialization
	void Start () {
		StartCoroutine ("strt");
	}
	IEnumerator strt()
	{
		// The waits below add up to 3 + 3 + 1.2 + 1.5 + 1 + 1.5 + 2.5 + 2 = 15.7 s, so the
		// celebration starts just after the 15 s path ends.
		iTween.MoveTo(GameObject.Find("car"),iTween.Hash("path",iTweenPath.GetPath("car_path"),"time",15f,"easetype",iTween.EaseType.linear));
		yield return new WaitForSeconds (3f);
		iTween.RotateTo(GameObject.Find("car"),iTween.Hash("z",-90f,"time",0.5f,"easetype",iTween.EaseType.linear));
		yield return new WaitForSeconds (3f);
		iTween.RotateTo(GameObject.Find("car"),iTween.Hash("z",-129f,"time",0.5f,"easetype",iTween.EaseType.linear));
		yield return new WaitForSeconds (1.2f);
		iTween.RotateTo(GameObject.Find("car"),iTween.Hash("z",-90f,"time",0.5f,"easetype",iTween.EaseType.linear));
		yield return new WaitForSeconds (1.5f);
		// This turn takes 1 s, not 0.5 s, and the 1 s wait after it lets it finish before the next
		// turn starts.
		iTween.RotateTo(GameObject.Find("car"),iTween.Hash("z",-55f,"time",1f,"easetype",iTween.EaseType.linear));
		yield return new WaitForSeconds (1f);
		iTween.RotateTo(GameObject.Find("car"),iTween.Hash("z",-90f,"time",0.5f,"easetype",iTween.EaseType.linear));
		yield return new WaitForSeconds (1.5f);
		iTween.RotateTo(GameObject.Find("car"),iTween.Hash("z",0f,"time",0.5f,"easetype",iTween.EaseType.linear));
		yield return new WaitForSeconds (2.5f);
		iTween.RotateTo(GameObject.Find("car"),iTween.Hash("z",-90f,"time",0.5f,"easetype",iTween.EaseType.linear));
		yield return new WaitForSeconds (2f);

		celebrations ();
		// Gives the celebration 2.5 s before the next button turns opaque and responds to taps.
		yield return new WaitForSeconds (2.5f);
		GameObject.Find ("next").GetComponent<tk2dSprite> ().color = new Color (1,1,1,1);
		GameObject.Find ("next").GetComponent<tk2dButton> ().enabled = true;
	}
	// Update is called once per frame
	void Update () {
	
	}
	void next()
	{
		SceneManager.LoadScene (8);
	}
	void celebrations()
	{
		GameObject.Find ("task_s").GetComponent<AudioSource> ().Play ();
		GameObject.Find ("taskparticles").GetComponent<ParticleSystem> ().Play ();
	}
}
