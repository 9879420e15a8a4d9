/*
 * Runs a four-round sequence that takes turns between two buttons. A wheel1 tap spins that wheel
 * for two seconds, pops a gum piece into place and passes the turn to wheel2. A wheel2 tap does
 * the same for its own gum, then runs the w1–w8 belt wheels while both gums slide along. Each
 * coroutine ends by enabling and showing the other wheel's button, so the two counters go up in
 * strict alternation. Rounds pair gum pieces by number: gum1/gum4, gum2/gum5, gum3/gum6,
 * gum33/gum66. After the fourth wheel2 round a celebration plays and the next button, once
 * enabled, loads the scene at build index 1.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using System.Collections;


public class shapping_bubble : MonoBehaviour {
	/// <summary>
	/// Taps on wheel1 so far. Values 1 to 4 choose which wheel1_action coroutine runs; any later
	/// tap only raises the count and starts nothing.
	/// </summary>
	private int wheel1_count;
	/// <summary>
	/// Taps on wheel2 so far, read the same way as wheel1_count; the fourth round ends the scene.
	/// </summary>
	private int wheel2_count;
	// Use this for initialization
	void Start () {
		// The machine sound plays from scene start until the first wheel_stop at the end of
		// wheel2's first round. wheel_rotate restarts it in later rounds.
		GameObject.Find ("machine_s").GetComponent<AudioSource> ().Play ();
	}

	/// <summary>
	/// Tap handler for wheel1, reached by name through the tk2dButton message. Disabling the button
	/// before the coroutine starts keeps a second tap from raising wheel1_count mid-round.
	/// </summary>
	void wheel1()
	{
		// The four checks are separate ifs, but the count holds one value, so at most one branch
		// runs per tap.
		wheel1_count++;
		if (wheel1_count == 1) {
			GameObject.Find("wheel1").GetComponent<tk2dButton> ().enabled = false;
			// Scaling the indicator to zero hides it; the coroutine that finishes the other
			// wheel's round scales it back to 1.
			GameObject.Find("ind_wheel1").transform.localScale = new Vector2(0,0);
			StartCoroutine("wheel1_action1");
		}
		if (wheel1_count == 2) {
			GameObject.Find("wheel1").GetComponent<tk2dButton> ().enabled = false;
			GameObject.Find("ind_wheel1").transform.localScale = new Vector2(0,0);
			StartCoroutine ("wheel1_action2");
		}
		if (wheel1_count == 3) {
			GameObject.Find("wheel1").GetComponent<tk2dButton> ().enabled = false;
			GameObject.Find("ind_wheel1").transform.localScale = new Vector2(0,0);
			StartCoroutine ("wheel1_action3");
		}
		if (wheel1_count == 4) {
			GameObject.Find("wheel1").GetComponent<tk2dButton> ().enabled = false;
			GameObject.Find("ind_wheel1").transform.localScale = new Vector2(0,0);
			StartCoroutine ("wheel1_action4");
		}
	}
	/// <summary>
	/// Runs the first half of a 4 s linear spin, then pauses that tween so round 2 can resume the
	/// same one instead of starting over.
	/// </summary>
	IEnumerator wheel1_action1()
	{
		iTween.RotateTo(GameObject.Find("wheel1"),iTween.Hash("z", -1500f,"time", 4f,"easetype",iTween.EaseType.linear));
		// Pausing after 2 s of a 4 s linear tween leaves the wheel halfway to its target angle.
		yield return new WaitForSeconds (2f);
		iTween.Pause (GameObject.Find ("wheel1"));
		// Scale and move both take 1 s, matching the wait below, so the gum is in place before
		// wheel2 is enabled.
		iTween.ScaleTo(GameObject.Find("gum1"), iTween.Hash("x", 1f, "y", 1f,"time", 1f,"easetype",iTween.EaseType.linear));
		iTween.MoveTo(GameObject.Find("gum1"),iTween.Hash("x",-0.0519f,"y",-2.369f,"islocal",true,"time",1f,"easetype",iTween.EaseType.linear));
		yield return new WaitForSeconds (1f);
		// Enabling wheel2 and showing its indicator is what lets the next wheel2 tap take effect.
		GameObject.Find ("wheel2").GetComponent<tk2dButton> ().enabled = true;
		GameObject.Find ("ind_wheel2").transform.localScale =new Vector2(1,1);
	}
	IEnumerator wheel1_action2()
	{
		// Resumes the paused round-1 tween for its remaining 2 s. The tween then completes, so
		// rounds 3 and 4 need a new RotateTo.
		iTween.Resume (GameObject.Find ("wheel1"));
		yield return new WaitForSeconds (2f);
		iTween.Pause (GameObject.Find ("wheel1"));
		iTween.ScaleTo(GameObject.Find("gum2"), iTween.Hash("x", 1f, "y", 1f,"time", 1f,"easetype",iTween.EaseType.linear));
		iTween.MoveTo(GameObject.Find("gum2"),iTween.Hash("x",-0.0519f,"y",-2.369f,"islocal",true,"time",1f,"easetype",iTween.EaseType.linear));
		yield return new WaitForSeconds (1f);
		GameObject.Find ("wheel2").GetComponent<tk2dButton> ().enabled = true;
		GameObject.Find ("ind_wheel2").transform.localScale = new Vector2(1,1);
	}
	/// <summary>
	/// Starts a fresh 4 s spin, because the round-1 tween finished during round 2, and pauses it
	/// halfway as before.
	/// </summary>
	IEnumerator wheel1_action3()
	{
		yield return new WaitForSeconds (0.1f);
		iTween.Resume(GameObject.Find("wheel1"));
		iTween.RotateTo (GameObject.Find ("wheel1"),iTween.Hash("z", -1500f,"time", 4f,"easetype",iTween.EaseType.linear));
		yield return new WaitForSeconds (2f);
		iTween.Pause (GameObject.Find ("wheel1"));
		iTween.ScaleTo(GameObject.Find("gum3"), iTween.Hash("x", 1f, "y", 1f,"time", 1f,"easetype",iTween.EaseType.linear));
		iTween.MoveTo(GameObject.Find("gum3"),iTween.Hash("x",-0.0519f,"y",-2.369f,"islocal",true,"time",1f,"easetype",iTween.EaseType.linear));
		yield return new WaitForSeconds (1f);
		GameObject.Find ("wheel2").GetComponent<tk2dButton> ().enabled = true;
		GameObject.Find ("ind_wheel2").transform.localScale = new Vector2(1,1);
	}
	/// <summary>
	/// Same steps as round 3, but it seats gum33, the piece that wheel2_action4 later moves out.
	/// </summary>
	IEnumerator wheel1_action4()
	{
		yield return new WaitForSeconds (0.1f);
		iTween.Resume(GameObject.Find("wheel1"));
		iTween.RotateTo (GameObject.Find ("wheel1"),iTween.Hash("z", -1500f,"time", 4f,"easetype",iTween.EaseType.linear));
		yield return new WaitForSeconds (2f);
		iTween.Pause (GameObject.Find ("wheel1"));
		iTween.ScaleTo(GameObject.Find("gum33"), iTween.Hash("x", 1f, "y", 1f,"time", 1f,"easetype",iTween.EaseType.linear));
		iTween.MoveTo(GameObject.Find("gum33"),iTween.Hash("x",-0.0519f,"y",-2.369f,"islocal",true,"time",1f,"easetype",iTween.EaseType.linear));
		yield return new WaitForSeconds (1f);
		GameObject.Find ("wheel2").GetComponent<tk2dButton> ().enabled = true;
		GameObject.Find ("ind_wheel2").transform.localScale  = new Vector2(1,1);
	}
	/// <summary>
	/// Tap handler for wheel2, reached by name like wheel1. It disables its own button and hides
	/// its indicator before each round's coroutine, so a repeat tap mid-round cannot raise
	/// wheel2_count.
	/// </summary>
	void wheel2()
	{
		wheel2_count++;
		if (wheel2_count == 1) {
			GameObject.Find("wheel2").GetComponent<tk2dButton> ().enabled = false;
			GameObject.Find("ind_wheel2").transform.localScale = new Vector2(0,0);
			StartCoroutine("wheel2_action1");
		}
		if (wheel2_count == 2) {
			GameObject.Find("wheel2").GetComponent<tk2dButton> ().enabled = false;
			GameObject.Find("ind_wheel2").transform.localScale = new Vector2(0,0);
			StartCoroutine ("wheel2_action2");
		}
		if (wheel2_count == 3) {
			GameObject.Find("wheel2").GetComponent<tk2dButton> ().enabled = false;
			GameObject.Find("ind_wheel2").transform.localScale = new Vector2(0,0);
			StartCoroutine ("wheel2_action3");
		}
		if (wheel2_count == 4) {
			GameObject.Find("wheel2").GetComponent<tk2dButton> ().enabled = false;
			GameObject.Find("ind_wheel2").transform.localScale = new Vector2(0,0);
			StartCoroutine ("wheel2_action4");
		}
	}
	/// <summary>
	/// Round 1 spins wheel2 halfway, seats gum4, then creates the looping w1–w8 spins. wheel_rotate
	/// and wheel_stop create no tweens of their own and only resume or pause these, so this round
	/// must come first.
	/// </summary>
	IEnumerator wheel2_action1()
	{
		iTween.RotateTo(GameObject.Find("wheel2"),iTween.Hash("z", -1500f,"time", 4f,"easetype",iTween.EaseType.linear));
		yield return new WaitForSeconds (2f);
		iTween.Pause (GameObject.Find ("wheel2"));
		iTween.ScaleTo(GameObject.Find("gum4"), iTween.Hash("x", 1f, "y", 1f,"time", 1f,"easetype",iTween.EaseType.linear));
		iTween.MoveTo(GameObject.Find("gum4"),iTween.Hash("x",-0.074f,"y",-2.37f,"islocal",true,"time",1f,"easetype",iTween.EaseType.linear));
		yield return new WaitForSeconds (1f);
		// Each belt wheel gets a looping linear spin. The machine sound started in Start is still
		// playing here, so no wheel_rotate call is needed this round.
		iTween.RotateTo(GameObject.Find("w1"),iTween.Hash("z", -1500f,"time", 4f,"easetype",iTween.EaseType.linear,"looptype", iTween.LoopType.loop));
		iTween.RotateTo(GameObject.Find("w2"),iTween.Hash("z", -1500f,"time", 4f,"easetype",iTween.EaseType.linear,"looptype", iTween.LoopType.loop));
		iTween.RotateTo(GameObject.Find("w3"),iTween.Hash("z", -1500f,"time", 4f,"easetype",iTween.EaseType.linear,"looptype", iTween.LoopType.loop));
		iTween.RotateTo(GameObject.Find("w4"),iTween.Hash("z", -1500f,"time", 4f,"easetype",iTween.EaseType.linear,"looptype", iTween.LoopType.loop));
		iTween.RotateTo(GameObject.Find("w5"),iTween.Hash("z", -1500f,"time", 4f,"easetype",iTween.EaseType.linear,"looptype", iTween.LoopType.loop));
		iTween.RotateTo(GameObject.Find("w6"),iTween.Hash("z", -1500f,"time", 4f,"easetype",iTween.EaseType.linear,"looptype", iTween.LoopType.loop));
		iTween.RotateTo(GameObject.Find("w7"),iTween.Hash("z", -1500f,"time", 4f,"easetype",iTween.EaseType.linear,"looptype", iTween.LoopType.loop));
		iTween.RotateTo(GameObject.Find("w8"),iTween.Hash("z", -1500f,"time", 4f,"easetype",iTween.EaseType.linear,"looptype", iTween.LoopType.loop));
		// gum1, seated in wheel1's round 1, moves to local x 8 over 2 s while gum4 moves to x
		// 3.739 in 1 s; the 2 s wait lets both finish.
		iTween.MoveTo(GameObject.Find("gum1"),iTween.Hash("x",8f,"y",-2.37f,"islocal",true,"time",2f,"easetype",iTween.EaseType.linear));
		iTween.MoveTo(GameObject.Find("gum4"),iTween.Hash("x",3.739f,"y",-2.37f,"islocal",true,"time",1f,"easetype",iTween.EaseType.linear));
		yield return new WaitForSeconds (2f);
		// Pauses the belts and stops the sound before passing the turn back to wheel1.
		wheel_stop ();
		GameObject.Find ("wheel1").GetComponent<tk2dButton> ().enabled = true;
		GameObject.Find ("ind_wheel1").transform.localScale = new Vector2(1,1);
	}
	/// <summary>
	/// Rounds 2 to 4 follow round 1 but call wheel_rotate to resume the existing belt spins and
	/// restart the sound. Round 2 also resumes wheel2's paused tween rather than starting a new
	/// one.
	/// </summary>
	IEnumerator wheel2_action2()
	{
		iTween.Resume (GameObject.Find ("wheel2"));
		yield return new WaitForSeconds (2f);
		iTween.Pause (GameObject.Find ("wheel2"));
		iTween.ScaleTo(GameObject.Find("gum5"), iTween.Hash("x", 1f, "y", 1f,"time", 1f,"easetype",iTween.EaseType.linear));
		iTween.MoveTo(GameObject.Find("gum5"),iTween.Hash("x",-0.074f,"y",-2.37f,"islocal",true,"time",1f,"easetype",iTween.EaseType.linear));
		yield return new WaitForSeconds (1f);
		wheel_rotate ();
		iTween.MoveTo(GameObject.Find("gum2"),iTween.Hash("x",8f,"y",-2.37f,"islocal",true,"time",2f,"easetype",iTween.EaseType.linear));
		iTween.MoveTo(GameObject.Find("gum5"),iTween.Hash("x",3.739f,"y",-2.37f,"islocal",true,"time",1f,"easetype",iTween.EaseType.linear));
		yield return new WaitForSeconds (2f);
		wheel_stop ();
		GameObject.Find ("wheel1").GetComponent<tk2dButton> ().enabled = true;
		GameObject.Find ("ind_wheel1").transform.localScale = new Vector2(1,1);
	}
	IEnumerator wheel2_action3()
	{
		yield return new WaitForSeconds (0.1f);
		iTween.Resume(GameObject.Find("wheel2"));
		// A fresh spin is needed because the round-1 tween finished during round 2.
		iTween.RotateTo (GameObject.Find ("wheel2"),iTween.Hash("z", -1500f,"time", 4f,"easetype",iTween.EaseType.linear));
		yield return new WaitForSeconds (2f);
		iTween.Pause (GameObject.Find ("wheel2"));
		iTween.ScaleTo(GameObject.Find("gum6"), iTween.Hash("x", 1f, "y", 1f,"time", 1f,"easetype",iTween.EaseType.linear));
		iTween.MoveTo(GameObject.Find("gum6"),iTween.Hash("x",-0.074f,"y",-2.37f,"islocal",true,"time",1f,"easetype",iTween.EaseType.linear));
		yield return new WaitForSeconds (1f);
		wheel_rotate ();
		iTween.MoveTo(GameObject.Find("gum3"),iTween.Hash("x",8f,"y",-2.37f,"islocal",true,"time",2f,"easetype",iTween.EaseType.linear));
		iTween.MoveTo(GameObject.Find("gum6"),iTween.Hash("x",3.739f,"y",-2.37f,"islocal",true,"time",1f,"easetype",iTween.EaseType.linear));
		yield return new WaitForSeconds (2f);
		wheel_stop ();
		GameObject.Find ("wheel1").GetComponent<tk2dButton> ().enabled = true;
		GameObject.Find ("ind_wheel1").transform.localScale = new Vector2(1,1);
	}
	/// <summary>
	/// Last round. After the belts stop, wheel1 is not re-enabled, so no further rounds start; the
	/// celebration plays and the next button appears.
	/// </summary>
	IEnumerator wheel2_action4()
	{
		yield return new WaitForSeconds (0.1f);
		iTween.Resume(GameObject.Find("wheel2"));
		iTween.RotateTo (GameObject.Find ("wheel2"),iTween.Hash("z", -1500f,"time", 4f,"easetype",iTween.EaseType.linear));
		yield return new WaitForSeconds (2f);
		iTween.Pause (GameObject.Find ("wheel2"));
		iTween.ScaleTo(GameObject.Find("gum66"), iTween.Hash("x", 1f, "y", 1f,"time", 1f,"easetype",iTween.EaseType.linear));
		iTween.MoveTo(GameObject.Find("gum66"),iTween.Hash("x",-0.074f,"y",-2.37f,"islocal",true,"time",1f,"easetype",iTween.EaseType.linear));
		yield return new WaitForSeconds (1f);
		wheel_rotate ();
		iTween.MoveTo(GameObject.Find("gum33"),iTween.Hash("x",8f,"y",-2.37f,"islocal",true,"time",2f,"easetype",iTween.EaseType.linear));
		iTween.MoveTo(GameObject.Find("gum66"),iTween.Hash("x",3.739f,"y",-2.37f,"islocal",true,"time",1f,"easetype",iTween.EaseType.linear));
		yield return new WaitForSeconds (2f);
		wheel_stop ();
		celebrations ();
		// Gives the celebration 2.5 s before the next button is shown.
		yield return new WaitForSeconds (2.5f);
		// Setting the sprite colour to opaque white makes the next button visible, and enabling
		// its tk2dButton makes it respond to taps.
		GameObject.Find ("next").GetComponent<tk2dSprite> ().color = new Color (1,1,1,1);
		GameObject.Find ("next").GetComponent<tk2dButton> ().enabled = true;
	}
	/// <summary>
	/// Restarts the machine sound and resumes the eight belt-wheel tweens made in wheel2_action1;
	/// pairs with wheel_stop.
	/// </summary>
	void wheel_rotate()
	{
		GameObject.Find ("machine_s").GetComponent<AudioSource> ().Play ();
		iTween.Resume(GameObject.Find("w1"));
		iTween.Resume (GameObject.Find ("w2"));
		iTween.Resume (GameObject.Find ("w3"));
		iTween.Resume (GameObject.Find ("w4"));
		iTween.Resume (GameObject.Find ("w5"));
		iTween.Resume (GameObject.Find ("w6"));
		iTween.Resume (GameObject.Find ("w7"));
		iTween.Resume (GameObject.Find ("w8"));
	}
	/// <summary>
	/// Pauses the belt tweens rather than removing them, so wheel_rotate can resume them from where
	/// they stopped.
	/// </summary>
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
	/// <summary>
	/// Plays the task sound and particle effect that mark the task as done.
	/// </summary>
	void celebrations()
	{
		GameObject.Find ("task_s").GetComponent<AudioSource> ().Play ();
		GameObject.Find ("taskparticles").GetComponent<ParticleSystem> ().Play ();
	}
	/// <summary>
	/// Loads the scene at build index 1 when the next button, enabled at the end of wheel2_action4,
	/// is tapped.
	/// </summary>
	void next()
	{
		SceneManager.LoadScene (1);
	}

	// Update is called once per frame
	void Update () {
	
	}
}
