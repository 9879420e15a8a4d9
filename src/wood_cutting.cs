/*
 * Runs a scripted sequence in two stages, with every object looked up by name through
 * GameObject.Find on each use. Tapping btn slides a saw into place. Three saw taps then play three
 * timed cut animations, and the third one moves bowl1 into position and unlocks the wheel button.
 * Three wheel taps each spin the wheel, play liquid particles and sound, grow two objects, run the
 * gears w1 to w7 and swap bowls, and the last one enables next. saw_count and wheel_count choose
 * the step, and each button stays disabled while its step runs, so steps never overlap.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.SceneManagement;
public class wood_cutting : MonoBehaviour
{
	/// <summary>
	/// Counts saw taps that reached saw_action. It goes up after that coroutine's 0.1 s delay and
	/// is never reset, so values above 3 start nothing.
	/// </summary>
	private int saw_count;
	/// <summary>
	/// Counts wheel taps. It goes up at once in wheel and is never reset.
	/// </summary>
	private int wheel_count;
	// Use this for initialization
	void Start ()
	{
		// Only btn gets the effect here; saw gets its own in wait, once its slide has ended.
		GameObject.Find ("btn").AddComponent<ScaleBtnEffect> ();
	}

	private void btn ()
	{
		GameObject.Find ("btn").GetComponent<tk2dButton> ().enabled = false;
		// iTween.Pause halts every tween running on btn, so it stops moving once disabled.
		iTween.Pause (GameObject.Find ("btn"));
		// Slides the saw to x 1.973 in 0.5 s; easeOutBack overshoots slightly before settling.
		iTween.MoveTo (GameObject.Find ("saw"), iTween.Hash ("x", 1.973f, "time", 0.5f, "easetype", iTween.EaseType.easeOutBack));
		// wait runs 1 s later, after the 0.5 s slide has ended, so the saw can be tapped only once
		// it is in place.
		Invoke ("wait", 1f);
	}

	private void wait ()
	{
		GameObject.Find ("saw").GetComponent<tk2dButton> ().enabled = true;
		GameObject.Find ("saw").AddComponent<ScaleBtnEffect> ();
	}

	private void saw ()
	{
		// The saw is disabled and its tweens frozen before saw_action starts, which stops a second
		// tap during the 0.1 s delay from queuing another step.
		GameObject.Find ("saw").GetComponent<tk2dButton> ().enabled = false;
		iTween.Pause (GameObject.Find ("saw"));
		StartCoroutine ("saw_action");


	}

	/// <summary>
	/// Each tap on the saw raises saw_count and runs the matching cut: the first tap runs action1, the
	/// second action2, the third action3. From the fourth tap on, saw_count matches no branch and
	/// nothing happens.
	/// </summary>
	IEnumerator saw_action ()
	{
		yield return new WaitForSeconds (0.1f);
		saw_count++;

		if (saw_count == 1) {
			GameObject.Find ("saw").GetComponent<tk2dButton> ().enabled = false;
			iTween.Pause (GameObject.Find ("saw"));
			StartCoroutine ("action1");
		}

		if (saw_count == 2) {
			GameObject.Find ("saw").GetComponent<tk2dButton> ().enabled = false;
			iTween.Pause (GameObject.Find ("saw"));
			StartCoroutine ("action2");
		}

		if (saw_count == 3) {
			GameObject.Find ("saw").GetComponent<tk2dButton> ().enabled = false;
			iTween.Pause (GameObject.Find ("saw"));
			StartCoroutine ("action3");
		}
	}

	/// <summary>
	/// First cut, 5.2 s in total (0.1 + 1 + 3 + 0.5 + 0.6): shakes the saw with loop1 and its
	/// sound, scales point1 to 1 over 3 s, stops both, then lowers the saw to y 1.424 before
	/// handing the button back.
	/// </summary>
	IEnumerator action1 ()
	{
		yield return new WaitForSeconds (0.1f);
		// loop1 is started by name so that StopCoroutine("loop1") below can stop it; Unity's
		// string overload only stops coroutines that were started by string, and loop1 restarts
		// itself the same way.
		StartCoroutine ("loop1");
		GameObject.Find ("saw_s").GetComponent<AudioSource> ().Play ();
		yield return new WaitForSeconds (1f);
		iTween.ScaleTo (GameObject.Find ("point1"), iTween.Hash ("x", 1f, "y", 1f, "time", 3f, "easetype", iTween.EaseType.linear));
		// This 3 s wait matches the 3 s scale above, so the shaking and sound end as point1
		// reaches scale 1.
		yield return new WaitForSeconds (3f);
		StopCoroutine ("loop1");
		GameObject.Find ("saw_s").GetComponent<AudioSource> ().Stop ();



		yield return new WaitForSeconds (0.5f);
		iTween.MoveTo (GameObject.Find ("saw"), iTween.Hash ("y", 1.424f, "time", 0.6f, "easetype", iTween.EaseType.linear));

		yield return new WaitForSeconds (0.6f);
		// Re-enabling and resuming undo what saw and saw_action did, so the next tap reaches
		// saw_action again.
		GameObject.Find ("saw").GetComponent<tk2dButton> ().enabled = true;
		iTween.Resume (GameObject.Find ("saw"));


	}

	/// <summary>
	/// Same 5.2 s timeline as action1, on point2, with the saw stopping lower at y 1.24.
	/// </summary>
	IEnumerator action2 ()
	{
		yield return new WaitForSeconds (0.1f);
		StartCoroutine ("loop1");
		GameObject.Find ("saw_s").GetComponent<AudioSource> ().Play ();
		yield return new WaitForSeconds (1f);
		iTween.ScaleTo (GameObject.Find ("point2"), iTween.Hash ("x", 1f, "y", 1f, "time", 3f, "easetype", iTween.EaseType.linear));
		yield return new WaitForSeconds (3f);
		StopCoroutine ("loop1");
		GameObject.Find ("saw_s").GetComponent<AudioSource> ().Stop ();


		yield return new WaitForSeconds (0.5f);
		iTween.MoveTo (GameObject.Find ("saw"), iTween.Hash ("y", 1.24f, "time", 0.6f, "easetype", iTween.EaseType.linear));

		yield return new WaitForSeconds (0.6f);
		GameObject.Find ("saw").GetComponent<tk2dButton> ().enabled = true;
		iTween.Resume (GameObject.Find ("saw"));

	}

	/// <summary>
	/// Same cut on point3, but the saw then leaves to x 6 with easeInBack and stays disabled. bowl1
	/// moves to (0.99, -2.064), and the wheel button and ind_wheel are enabled in its place.
	/// </summary>
	IEnumerator action3 ()
	{
		yield return new WaitForSeconds (0.1f);
		StartCoroutine ("loop1");
		GameObject.Find ("saw_s").GetComponent<AudioSource> ().Play ();
		yield return new WaitForSeconds (1f);
		iTween.ScaleTo (GameObject.Find ("point3"), iTween.Hash ("x", 1f, "y", 1f, "time", 3f, "easetype", iTween.EaseType.linear));
		yield return new WaitForSeconds (3f);
		StopCoroutine ("loop1");
		GameObject.Find ("saw_s").GetComponent<AudioSource> ().Stop ();




		yield return new WaitForSeconds (0.5f);
		iTween.MoveTo (GameObject.Find ("saw"), iTween.Hash ("x", 6f, "time", 0.6f, "easetype", iTween.EaseType.easeInBack));

		yield return new WaitForSeconds (0.6f);
		iTween.MoveTo (GameObject.Find ("bowl1"), iTween.Hash ("x", 0.99f, "y", -2.064f, "time", 0.6f, "easetype", iTween.EaseType.linear));
		yield return new WaitForSeconds (0.6f);

		GameObject.Find ("wheel").GetComponent<tk2dButton> ().enabled = true;
		GameObject.Find ("ind_wheel").transform.localScale = new Vector2 (1f, 1f);

	}

	/// <summary>
	/// Shakes the saw. Each pass waits 0.1 s, moves it to x 1.949 with y rotation 0, waits 0.2 s,
	/// starts a move to x 2.143 with y rotation 30, then starts a new copy of itself. One pass
	/// spans 0.3 s, and it runs until StopCoroutine("loop1").
	/// </summary>
	IEnumerator loop1 ()
	{
		yield return new WaitForSeconds (0.1f);
		iTween.MoveTo (GameObject.Find ("saw"), iTween.Hash ("x", 1.949f, "time", 0.2f, "easetype", iTween.EaseType.linear));
		iTween.RotateTo (GameObject.Find ("saw"), iTween.Hash ("y", 0f, "time", 0.2f, "easetype", iTween.EaseType.linear));

		yield return new WaitForSeconds (0.2f);
		iTween.MoveTo (GameObject.Find ("saw"), iTween.Hash ("x", 2.143f, "time", 0.2f, "easetype", iTween.EaseType.linear));
		iTween.RotateTo (GameObject.Find ("saw"), iTween.Hash ("y", 30f, "time", 0.2f, "easetype", iTween.EaseType.linear));

		StartCoroutine ("loop1");

	}

	/// <summary>
	/// Called by the wheel button. wheel_count picks the turn in the same way saw_count picks the cut, and
	/// the button stays disabled until the running turn finishes.
	/// </summary>
	public void wheel ()
	{
		wheel_count++;
		if (wheel_count == 1) {
			GameObject.Find ("wheel").GetComponent<tk2dButton> ().enabled = false;
			// A scale of zero hides ind_wheel during a turn; wheel_action1 and wheel_action2 set
			// it back to 1, and wheel_action3 does not.
			GameObject.Find ("ind_wheel").transform.localScale = new Vector2 (0f, 0f);
			StartCoroutine ("wheel_action1");
		}

		if (wheel_count == 2) {
			GameObject.Find ("wheel").GetComponent<tk2dButton> ().enabled = false;
			GameObject.Find ("ind_wheel").transform.localScale = new Vector2 (0f, 0f);
			StartCoroutine ("wheel_action2");
		}

		if (wheel_count == 3) {
			GameObject.Find ("wheel").GetComponent<tk2dButton> ().enabled = false;
			GameObject.Find ("ind_wheel").transform.localScale = new Vector2 (0f, 0f);
			StartCoroutine ("wheel_action3");
		}


	}

	/// <summary>
	/// First turn, 6 s until the button returns (0.1 + 1 + 1.9 + 1 + 1 + 1).
	/// </summary>
	IEnumerator wheel_action1 ()
	{
		yield return new WaitForSeconds (0.1f);
  
		// Creates the wheel's looping rotation of -1500 degrees on z every 3 s. Later turns only
		// Resume this tween, so wheel_action2 and wheel_action3 depend on this turn having run
		// first.
		iTween.RotateTo (GameObject.Find ("wheel"), iTween.Hash ("z", -1500f, "time", 3f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.loop));
 
		StartCoroutine ("wheel_loop");
		GameObject.Find ("liquid_particles").GetComponent<ParticleSystem> ().Play ();

		GameObject.Find ("liquid_s").GetComponent<AudioSource> ().Play ();
		yield return new WaitForSeconds (1f);

		iTween.ScaleTo (GameObject.Find ("frnt1"), iTween.Hash ("x", 1f, "y", 1f, "time", 2f, "easetype", iTween.EaseType.linear));

		// frnt2 starts 1.9 s into frnt1's 2 s scale, so the two overlap by 0.1 s.
		yield return new WaitForSeconds (1.9f);
		iTween.ScaleTo (GameObject.Find ("frnt2"), iTween.Hash ("x", 1f, "y", 1f, "time", 1f, "easetype", iTween.EaseType.linear));

		yield return new WaitForSeconds (1f);
		// Pausing rather than stopping keeps the tween alive for wheel_action2 to Resume.
		iTween.Pause (GameObject.Find ("wheel"));
		StopCoroutine ("wheel_loop");
		GameObject.Find ("liquid_particles").GetComponent<ParticleSystem> ().Stop ();

		GameObject.Find ("liquid_s").GetComponent<AudioSource> ().Stop ();
		yield return new WaitForSeconds (1f);
		GameObject.Find ("machine_s").GetComponent<AudioSource> ().Play ();
		// The looping rotations of w1 to w7 are created only here; in later turns wheel_rotate
		// resumes them and wheel_stop pauses them.
		iTween.RotateTo (GameObject.Find ("w1"), iTween.Hash ("z", -1500f, "time", 4f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.loop));
		iTween.RotateTo (GameObject.Find ("w2"), iTween.Hash ("z", -1500f, "time", 4f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.loop));
		iTween.RotateTo (GameObject.Find ("w3"), iTween.Hash ("z", -1500f, "time", 4f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.loop));
		iTween.RotateTo (GameObject.Find ("w4"), iTween.Hash ("z", -1500f, "time", 4f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.loop));
		iTween.RotateTo (GameObject.Find ("w5"), iTween.Hash ("z", -1500f, "time", 4f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.loop));
		iTween.RotateTo (GameObject.Find ("w6"), iTween.Hash ("z", -1500f, "time", 4f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.loop));
		iTween.RotateTo (GameObject.Find ("w7"), iTween.Hash ("z", -1500f, "time", 4f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.loop));

		// bowl1 leaves to x 6 while bowl2 takes the spot at (0.99, -2.064) where action3 placed
		// bowl1.
		iTween.MoveTo (GameObject.Find ("bowl1"), iTween.Hash ("x", 6f, "time", 1f, "easetype", iTween.EaseType.linear));
		iTween.MoveTo (GameObject.Find ("bowl2"), iTween.Hash ("x", 0.99f, "y", -2.064f, "time", 1f, "easetype", iTween.EaseType.linear));
		yield return new WaitForSeconds (1f);

		// Comes 1 s after the gears started, so each turn spins w1 to w7 for 1 s.
		wheel_stop ();

		GameObject.Find ("wheel").GetComponent<tk2dButton> ().enabled = true;
		GameObject.Find ("ind_wheel").transform.localScale = new Vector2 (1f, 1f);

	}

	IEnumerator wheel_action2 ()
	{
		yield return new WaitForSeconds (0.1f);
		// Resumes the tween made in wheel_action1 instead of creating a new one.
		iTween.Resume (GameObject.Find ("wheel"));
		StartCoroutine ("wheel_loop");
		GameObject.Find ("liquid_particles").GetComponent<ParticleSystem> ().Play ();

		GameObject.Find ("liquid_s").GetComponent<AudioSource> ().Play ();
		yield return new WaitForSeconds (1f);

		iTween.ScaleTo (GameObject.Find ("frnt11"), iTween.Hash ("x", 1f, "y", 1f, "time", 2f, "easetype", iTween.EaseType.linear));

		yield return new WaitForSeconds (1.9f);
		iTween.ScaleTo (GameObject.Find ("frnt22"), iTween.Hash ("x", 1f, "y", 1f, "time", 1f, "easetype", iTween.EaseType.linear));

		yield return new WaitForSeconds (1f);
		iTween.Pause (GameObject.Find ("wheel"));
		StopCoroutine ("wheel_loop");
		GameObject.Find ("liquid_particles").GetComponent<ParticleSystem> ().Stop ();

		GameObject.Find ("liquid_s").GetComponent<AudioSource> ().Stop ();
		yield return new WaitForSeconds (1f);
		// Takes the place of wheel_action1's machine_s play and tween creation by resuming the w1
		// to w7 tweens that wheel_stop paused.
		wheel_rotate ();

		iTween.MoveTo (GameObject.Find ("bowl2"), iTween.Hash ("x", 6f, "time", 1f, "easetype", iTween.EaseType.linear));
		iTween.MoveTo (GameObject.Find ("bowl3"), iTween.Hash ("x", 0.99f, "y", -2.064f, "time", 1f, "easetype", iTween.EaseType.linear));
		yield return new WaitForSeconds (1f);

		wheel_stop ();

		GameObject.Find ("wheel").GetComponent<tk2dButton> ().enabled = true;
		GameObject.Find ("ind_wheel").transform.localScale = new Vector2 (1f, 1f);

	}

	/// <summary>
	/// Last turn. It runs like wheel_action2 on frnt111 and frnt222, but bowl3 leaves with no bowl
	/// taking its place and the wheel button stays disabled. 2.5 s after celebrations, next is
	/// enabled.
	/// </summary>
	IEnumerator wheel_action3 ()
	{
		yield return new WaitForSeconds (0.1f);
		iTween.Resume (GameObject.Find ("wheel"));
		StartCoroutine ("wheel_loop");
		GameObject.Find ("liquid_particles").GetComponent<ParticleSystem> ().Play ();

		GameObject.Find ("liquid_s").GetComponent<AudioSource> ().Play ();
		yield return new WaitForSeconds (1f);
    
		iTween.ScaleTo (GameObject.Find ("frnt111"), iTween.Hash ("x", 1f, "y", 1f, "time", 2f, "easetype", iTween.EaseType.linear));

		yield return new WaitForSeconds (1.9f);
		iTween.ScaleTo (GameObject.Find ("frnt222"), iTween.Hash ("x", 1f, "y", 1f, "time", 1f, "easetype", iTween.EaseType.linear));

		yield return new WaitForSeconds (1f);
		iTween.Pause (GameObject.Find ("wheel"));
		StopCoroutine ("wheel_loop");
		GameObject.Find ("liquid_particles").GetComponent<ParticleSystem> ().Stop ();

		GameObject.Find ("liquid_s").GetComponent<AudioSource> ().Stop ();
		yield return new WaitForSeconds (1f);
		wheel_rotate ();
		iTween.MoveTo (GameObject.Find ("bowl3"), iTween.Hash ("x", 6f, "time", 1f, "easetype", iTween.EaseType.linear));
		yield return new WaitForSeconds (1f);
		wheel_stop ();
		celebrations ();
		yield return new WaitForSeconds (2.5f);
		// Sets next's tint to opaque white (alpha 1) in the same step that enables its button.
		GameObject.Find ("next").GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, 1f);
		GameObject.Find ("next").GetComponent<tk2dButton> ().enabled = true;
    
    
	}





	/// <summary>
	/// Alternates the objects "1" and "2" every 0.1 s, scaling one to 1 and the other to 0, and
	/// restarts itself by name until StopCoroutine("wheel_loop"). Whichever object was shown last
	/// stays shown after it stops.
	/// </summary>
	IEnumerator wheel_loop ()
	{
		yield return new WaitForSeconds (0.1f);
		GameObject.Find ("1").transform.localScale = new Vector2 (1f, 1f);
		GameObject.Find ("2").transform.localScale = new Vector2 (0f, 0f);

		yield return new WaitForSeconds (0.1f);
		GameObject.Find ("2").transform.localScale = new Vector2 (1f, 1f);
		GameObject.Find ("1").transform.localScale = new Vector2 (0f, 0f);
		StartCoroutine ("wheel_loop");
	}

	/// <summary>
	/// Plays machine_s and resumes the w1 to w7 tweens. The resume only does something after
	/// wheel_action1 has created those tweens.
	/// </summary>
	void wheel_rotate ()
	{
		GameObject.Find ("machine_s").GetComponent<AudioSource> ().Play ();
		iTween.Resume (GameObject.Find ("w1"));
		iTween.Resume (GameObject.Find ("w2"));
		iTween.Resume (GameObject.Find ("w3"));
		iTween.Resume (GameObject.Find ("w4"));
		iTween.Resume (GameObject.Find ("w5"));
		iTween.Resume (GameObject.Find ("w6"));
		iTween.Resume (GameObject.Find ("w7"));
	}

	/// <summary>
	/// Counterpart of wheel_rotate: stops machine_s and pauses w1 to w7, keeping their tweens for
	/// the next resume.
	/// </summary>
	void wheel_stop ()
	{
		GameObject.Find ("machine_s").GetComponent<AudioSource> ().Stop ();
		iTween.Pause (GameObject.Find ("w1"));
		iTween.Pause (GameObject.Find ("w2"));
		iTween.Pause (GameObject.Find ("w3"));
		iTween.Pause (GameObject.Find ("w4"));
		iTween.Pause (GameObject.Find ("w5"));
		iTween.Pause (GameObject.Find ("w6"));
		iTween.Pause (GameObject.Find ("w7"));
	}

	private void next ()
	{
		// Loads the scene with build index 4.
		SceneManager.LoadScene (4);
	}

	/// <summary>
	/// Plays the task_s sound and the taskparticles effect; only wheel_action3 calls this.
	/// </summary>
	void celebrations ()
	{
		GameObject.Find ("task_s").GetComponent<AudioSource> ().Play ();
		GameObject.Find ("taskparticles").GetComponent<ParticleSystem> ().Play ();
	}
  
	// Update is called once per frame
	void Update ()
	{

	}
}
