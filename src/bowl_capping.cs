/*
 * Plays an automated bowl-capping scene followed by three drag steps. Start spins eight wheels in
 * a loop with a machine sound. Strt then moves three bowls into place, stops the wheels, and
 * brings lid1 to a staging point with Drag and ScaleBtnEffect added. Calling lid1, lid2 and lid3
 * in turn drops each lid onto its bowl, parents it there and brings the next lid to the same
 * staging point. After lid3 the celebration plays and next loads scene 5.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.SceneManagement;

using GoogleMobileAds.Api;

public class bowl_capping : MonoBehaviour {

	void Start(){

		GameObject.Find ("machine_s").GetComponent<AudioSource> ().Play ();

		// With looptype set to loop, each rotation repeats without end, so the wheels keep
		// spinning until wheel_stop pauses them.
		iTween.RotateTo(GameObject.Find("w1"), iTween.Hash("z", -1500f, "time",4f,"easetype", iTween.EaseType.linear,"looptype", iTween.LoopType.loop));
		iTween.RotateTo(GameObject.Find("w2"), iTween.Hash("z", -1500f, "time",4f,"easetype", iTween.EaseType.linear,"looptype", iTween.LoopType.loop));
		iTween.RotateTo(GameObject.Find("w3"), iTween.Hash("z", -1500f, "time",4f,"easetype", iTween.EaseType.linear,"looptype", iTween.LoopType.loop));
		iTween.RotateTo(GameObject.Find("w4"), iTween.Hash("z", -1500f, "time",4f,"easetype", iTween.EaseType.linear,"looptype", iTween.LoopType.loop));
		iTween.RotateTo(GameObject.Find("w5"), iTween.Hash("z", -1500f, "time",4f,"easetype", iTween.EaseType.linear,"looptype", iTween.LoopType.loop));
		iTween.RotateTo(GameObject.Find("w6"), iTween.Hash("z", -1500f, "time",4f,"easetype", iTween.EaseType.linear,"looptype", iTween.LoopType.loop));
		iTween.RotateTo(GameObject.Find("w7"), iTween.Hash("z", -1500f, "time",4f,"easetype", iTween.EaseType.linear,"looptype", iTween.LoopType.loop));
		iTween.RotateTo(GameObject.Find("w8"), iTween.Hash("z", -1500f, "time",4f,"easetype", iTween.EaseType.linear,"looptype", iTween.LoopType.loop));

		StartCoroutine("strt");

	}

	IEnumerator strt(){

		yield return new WaitForSeconds(0.1f);
		// Bowls start 0.15 s apart, at 0.1, 0.25 and 0.4 s, and each move takes one second. All
		// three are placed by 1.4 s, and wheel_stop follows at 3.1 s.
		iTween.MoveTo(GameObject.Find("bowl1"), iTween.Hash("x", 0.984f,"y", -1.76f, "time",1f,"easetype", iTween.EaseType.linear));
		yield return new WaitForSeconds(0.15f);
		iTween.MoveTo(GameObject.Find("bowl2"), iTween.Hash("x", -1.008f,"y", -1.76f, "time",1f,"easetype", iTween.EaseType.linear));
		yield return new WaitForSeconds(0.15f);
		iTween.MoveTo(GameObject.Find("bowl3"), iTween.Hash("x", -2.99f,"y", -1.76f, "time",1f,"easetype", iTween.EaseType.linear));
		yield return new WaitForSeconds(2.7f);
		wheel_stop ();

		// (3.05, 0.511) is the staging point that each lid in turn is moved to before it gets its
		// Drag component.
		iTween.MoveTo(GameObject.Find("lid1"), iTween.Hash("x", 3.05f,"y", 0.511f, "time",1f,"easetype", iTween.EaseType.easeOutBack));
		yield return new WaitForSeconds(1f);
		// These are added only once the one-second move has ended.
		GameObject.Find("lid1").AddComponent<Drag>();
		GameObject.Find("lid1").AddComponent<ScaleBtnEffect>();

	}

	/// <summary>
	/// Lid1, lid2 and lid3 must be called in that order, since each action is what brings the next
	/// lid out and adds its Drag.
	/// </summary>
	public void lid1()
	{
		StartCoroutine("lid1_action");
	}

	public void lid2()
	{
		StartCoroutine("lid2_action");
	}

	public void lid3()
	{
		StartCoroutine("lid3_action");
	}

	IEnumerator lid1_action(){

		yield return new WaitForSeconds(0.1f);
		// The target sits 0.5 above bowl1's resting point (0.984, -1.76), so the lid lands on top
		// of the bowl.
		iTween.MoveTo(GameObject.Find("lid1"), iTween.Hash("x", 0.986f,"y", -1.26f, "time",1f,"easetype", iTween.EaseType.linear));
		yield return new WaitForSeconds(1f);
		// Parenting to the bowl makes the lid follow any later movement of the bowl.
		GameObject.Find("lid1").transform.parent=GameObject.Find("bowl1").transform;

		iTween.MoveTo(GameObject.Find("lid2"), iTween.Hash("x", 3.05f,"y", 0.511f, "time",1f,"easetype", iTween.EaseType.easeOutBack));
		yield return new WaitForSeconds(1f);
		GameObject.Find("lid2").AddComponent<Drag>();
		GameObject.Find("lid2").AddComponent<ScaleBtnEffect>();

	}

	IEnumerator lid2_action(){
		
		yield return new WaitForSeconds(0.1f);
		iTween.MoveTo(GameObject.Find("lid2"), iTween.Hash("x", -1.013f,"y", -1.26f, "time",1f,"easetype", iTween.EaseType.linear));
		yield return new WaitForSeconds(1f);
		GameObject.Find("lid2").transform.parent=GameObject.Find("bowl2").transform;

		iTween.MoveTo(GameObject.Find("lid3"), iTween.Hash("x", 3.05f,"y", 0.511f, "time",1f,"easetype", iTween.EaseType.easeOutBack));
		yield return new WaitForSeconds(1f);
		GameObject.Find("lid3").AddComponent<Drag>();
		GameObject.Find("lid3").AddComponent<ScaleBtnEffect>();
		
	}

	IEnumerator lid3_action(){
		
		yield return new WaitForSeconds(0.1f);
		iTween.MoveTo(GameObject.Find("lid3"), iTween.Hash("x", -2.98f,"y", -1.26f, "time",1f,"easetype", iTween.EaseType.linear));
		yield return new WaitForSeconds(1f);
		GameObject.Find("lid3").transform.parent=GameObject.Find("bowl3").transform;

		// Waits one second after the last lid is parented before celebrating, then 2.5 s more
		// before next is shown.
		yield return new WaitForSeconds(1f);
		celebrations ();
		yield return new WaitForSeconds(2.5f);

		GameObject.Find("next").GetComponent<tk2dSprite> ().color = new Color(1f, 1f, 1f, 1f);
		GameObject.Find("next").GetComponent<tk2dButton> ().enabled = true;
		
	}

	void next()
	{
		// Build index 5, so this depends on the scene order in the build settings.
		SceneManager.LoadScene(5);
	}

	void celebrations()
	{
		GameObject.Find ("task_s").GetComponent<AudioSource> ().Play ();
		GameObject.Find ("taskparticles").GetComponent<ParticleSystem> ().Play ();
	}
	/// <summary>
	/// Undoes wheel_stop by restarting the machine sound and resuming the paused rotations of w1 to
	/// w8.
	/// </summary>
	void wheel_rotate()
	{
		GameObject.Find ("machine_s").GetComponent<AudioSource> ().Play ();

		iTween.Resume (GameObject.Find ("w1"));
		iTween.Resume (GameObject.Find ("w2"));
		iTween.Resume (GameObject.Find ("w3"));
		iTween.Resume (GameObject.Find ("w4"));
		iTween.Resume (GameObject.Find ("w5"));
		iTween.Resume (GameObject.Find ("w6"));
		iTween.Resume (GameObject.Find ("w7"));
		iTween.Resume (GameObject.Find ("w8"));
	}
	void wheel_stop()
	{
		GameObject.Find ("machine_s").GetComponent<AudioSource> ().Stop ();

		iTween.Pause (GameObject.Find ("w1"));
		iTween.Pause (GameObject.Find ("w2"));
		iTween.Pause (GameObject.Find ("w3"));
		iTween.Pause (GameObject.Find ("w4"));
		iTween.Pause (GameObject.Find ("w5"));
		iTween.Pause (GameObject.Find ("w6"));
		iTween.Pause (GameObject.Find ("w7"));
		iTween.Pause (GameObject.Find ("w8"));
	}
	void Update () {
		
	}
}
