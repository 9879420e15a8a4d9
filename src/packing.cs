/*
 * Plays a three-step packing animation driven by one button. Ten objects, w1 to w10, spin in an
 * endless loop with a machine sound while items travel in, and that loop is paused and resumed
 * around each step. Start launches the spin and the strt coroutine, which brings g1 into place,
 * stops the spin and enables the wheel button. Each press goes through wheel, which uses count to
 * choose action1, action2 or action3. Each action lowers and raises a door, swaps a g object for a
 * pack object, slides the pack away and brings the next g in. After the third step the next button
 * appears, and next loads another scene.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using UnityEngine.Advertisements;

public class packing : MonoBehaviour
{
	/// <summary>
	/// Press counter kept by wheel. Values 1 to 3 select a step; each later press still increments
	/// it but starts nothing.
	/// </summary>
	public int count;
    // Use this for initialization
    void Start()
    { 
		// The ten tweens loop forever and are never restarted. wheel_stop and wheel_rotate only
		// pause and resume them, so w1 to w10 must exist when Start runs.
		iTween.RotateTo (GameObject.Find("w1"), iTween.Hash ("z", -1500f, "time", 4f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.loop));
		iTween.RotateTo (GameObject.Find("w2"), iTween.Hash ("z", -1500f, "time", 4f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.loop));
		iTween.RotateTo (GameObject.Find("w3"), iTween.Hash ("z", -1500f, "time", 4f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.loop));
		iTween.RotateTo (GameObject.Find("w4"), iTween.Hash ("z", -1500f, "time", 4f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.loop));
		iTween.RotateTo (GameObject.Find("w5"), iTween.Hash ("z", -1500f, "time", 4f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.loop));
		iTween.RotateTo (GameObject.Find("w6"), iTween.Hash ("z", -1500f, "time", 4f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.loop));
		iTween.RotateTo (GameObject.Find("w7"), iTween.Hash ("z", -1500f, "time", 4f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.loop));
		iTween.RotateTo (GameObject.Find("w8"), iTween.Hash ("z", -1500f, "time", 4f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.loop));
		iTween.RotateTo (GameObject.Find("w9"), iTween.Hash ("z", -1500f, "time", 4f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.loop));
		iTween.RotateTo (GameObject.Find("w10"), iTween.Hash ("z", -1500f, "time", 4f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.loop));
		// The machine sound plays while w1 to w10 spin; wheel_stop stops it and wheel_rotate plays
		// it again.
		GameObject.Find ("machine_s").GetComponent<AudioSource> ().Play ();
		StartCoroutine("strt");
	}

	/// <summary>
	/// g1 arrives after 2 seconds. The wait matches its 2-second tween, so the spin stops and the
	/// button appears just as g1 reaches its spot.
	/// </summary>
	IEnumerator strt(){
		iTween.MoveTo (GameObject.Find ("g1"), iTween.Hash ("x", -0.15f,"y",-1.626f,"islocal",true, "time", 2f, "easetype", iTween.EaseType.linear));
		yield return new WaitForSeconds (2f);
		wheel_stop ();
		GameObject.Find ("wheel").GetComponent<tk2dButton> ().enabled = true;
		GameObject.Find ("ind_wheel").transform.localScale = new Vector2(1f,1f);
	}

	/// <summary>
	/// Each branch hides the indicator and disables the button before starting its step. The
	/// running action turns them back on at its end, so a press cannot start a second step while
	/// one is running.
	/// </summary>
	void wheel(){
		count++;
		if (count == 1) {
			GameObject.Find ("wheel").GetComponent<tk2dButton> ().enabled = false;
			GameObject.Find ("ind_wheel").transform.localScale = new Vector2(0f,0f);
			StartCoroutine ("action1");
		}
		if (count == 2) {
			GameObject.Find ("wheel").GetComponent<tk2dButton> ().enabled = false;
			GameObject.Find ("ind_wheel").transform.localScale = new Vector2(0f,0f);
			StartCoroutine ("action2");
		}
		if (count == 3) {
			GameObject.Find ("wheel").GetComponent<tk2dButton> ().enabled = false;
			GameObject.Find ("ind_wheel").transform.localScale = new Vector2(0f,0f);
			StartCoroutine ("action3");
		}
	}

	/// <summary>
	/// The 0.1-second wait comes before anything moves. The door then drops to local y 0.31, g1 is
	/// hidden and pack1 is shown, and the door rises back to 2.31. After that the belt restarts
	/// while pack1 slides to local x 6, g2 starts in, and everything stops again.
	/// </summary>
	IEnumerator action1(){		
		yield return new WaitForSeconds (0.1f);
		// Only action1 creates the wheel's 4-second turn. action2 and action3 resume this same
		// tween. The wheel runs 1 second in each step before it is paused, so it uses 3 of its 4
		// seconds and never finishes.
		iTween.RotateTo (GameObject.Find("wheel"), iTween.Hash ("z", -1500f, "time", 4f, "easetype", iTween.EaseType.linear));
		iTween.MoveTo (GameObject.Find ("door"), iTween.Hash ("x", 0f,"y",0.31f,"islocal",true, "time", 1f, "easetype", iTween.EaseType.linear));
		yield return new WaitForSeconds (1f);
		GameObject.Find ("g1").transform.localScale = new Vector2 (0f, 0f);
		GameObject.Find ("pack1").transform.localScale = new Vector2 (1f, 1f);
		// This pause happens after the 1-second wait, so it freezes the wheel tween that action2
		// later resumes.
		iTween.Pause (GameObject.Find ("wheel"));
		yield return new WaitForSeconds (1f);
		iTween.MoveTo (GameObject.Find ("door"), iTween.Hash ("x", 0f,"y",2.31f,"islocal",true, "time", 1f, "easetype", iTween.EaseType.linear));
		yield return new WaitForSeconds (1f);
		// The belt restarts only after the door is back up, so the pack leaves with the belt
		// running.
		wheel_rotate ();
		iTween.MoveTo (GameObject.Find ("pack1"), iTween.Hash ("x", 6f,"islocal",true, "time", 1f, "easetype", iTween.EaseType.linear));
		yield return new WaitForSeconds (1f);
		 iTween.MoveTo (GameObject.Find ("g2"), iTween.Hash ("x", -0.15f,"y",-1.626f,"islocal",true, "time", 2f, "easetype", iTween.EaseType.linear));
		yield return new WaitForSeconds (1f);
		wheel_stop ();
		GameObject.Find ("wheel").GetComponent<tk2dButton> ().enabled = true;
		GameObject.Find ("ind_wheel").transform.localScale = new Vector2(1f,1f);
	}

	/// <summary>
	/// Same sequence as action1, with g2 and pack2, and it ends by bringing g3 in. The wheel is
	/// resumed rather than rotated again, continuing the tween started in action1.
	/// </summary>
	IEnumerator action2(){
		yield return new WaitForSeconds (0.1f);
		iTween.Resume (GameObject.Find("wheel"));
		iTween.MoveTo (GameObject.Find ("door"), iTween.Hash ("x", 0f,"y",0.31f,"islocal",true, "time", 1f, "easetype", iTween.EaseType.linear));
		yield return new WaitForSeconds (1f);
		iTween.Pause (GameObject.Find ("wheel"));
		GameObject.Find ("g2").transform.localScale = new Vector2 (0f, 0f);
		GameObject.Find ("pack2").transform.localScale = new Vector2 (1f, 1f);
		yield return new WaitForSeconds (1f);
		iTween.MoveTo (GameObject.Find ("door"), iTween.Hash ("x", 0f,"y",2.31f,"islocal",true, "time", 1f, "easetype", iTween.EaseType.linear));
		yield return new WaitForSeconds (1f);
		wheel_rotate ();
		iTween.MoveTo (GameObject.Find ("pack2"), iTween.Hash ("x", 6f,"islocal",true, "time", 1f, "easetype", iTween.EaseType.linear));
		yield return new WaitForSeconds (1f);
		iTween.MoveTo (GameObject.Find ("g3"), iTween.Hash ("x", -0.15f,"y",-1.626f,"islocal",true, "time", 2f, "easetype", iTween.EaseType.linear));
		yield return new WaitForSeconds (1f);
		wheel_stop ();
		GameObject.Find ("wheel").GetComponent<tk2dButton> ().enabled = true;
		GameObject.Find ("ind_wheel").transform.localScale = new Vector2(1f,1f);
	}

	/// <summary>
	/// This is the final step. pack3 leaves, and no further g object is brought in. Instead of
	/// re-enabling the wheel button, it celebrates and then unlocks next after 2.5 seconds.
	/// </summary>
	IEnumerator action3(){
		yield return new WaitForSeconds (0.1f);
		iTween.Resume (GameObject.Find("wheel"));
		iTween.MoveTo (GameObject.Find ("door"), iTween.Hash ("x", 0f,"y",0.31f,"islocal",true, "time", 1f, "easetype", iTween.EaseType.linear));
		yield return new WaitForSeconds (1f);
		iTween.Pause (GameObject.Find ("wheel"));
		GameObject.Find ("g3").transform.localScale = new Vector2 (0f, 0f);
		GameObject.Find ("pack3").transform.localScale = new Vector2 (1f, 1f);
		yield return new WaitForSeconds (1f);
		iTween.MoveTo (GameObject.Find ("door"), iTween.Hash ("x", 0f,"y",2.31f,"islocal",true, "time", 1f, "easetype", iTween.EaseType.linear));
		yield return new WaitForSeconds (1f);
		wheel_rotate ();
		iTween.MoveTo(GameObject.Find("pack3"), iTween.Hash ("x", 6f, "islocal",true, "time", 1f, "easetype", iTween.EaseType.linear));
		yield return new WaitForSeconds (1f);
		wheel_stop ();
		celebrations ();
		yield return new WaitForSeconds (2.5f);
		// Setting the sprite to opaque white makes the next button visible before it is enabled
		// for input.
		GameObject.Find ("next").GetComponent<tk2dSprite> ().color = new Color(1f,1f,1f,1f);
		GameObject.Find ("next").GetComponent<tk2dButton> ().enabled = true;
	}

	// Update is called once per frame
	void Update ()
	{
	}

	/// <summary>
	/// Resumes the paused looping spins on w1 to w10 together with their sound. It is the
	/// counterpart of wheel_stop.
	/// </summary>
	void wheel_rotate(){
		GameObject.Find ("machine_s").GetComponent<AudioSource> ().Play ();
		iTween.Resume(GameObject.Find("w1"));
		iTween.Resume(GameObject.Find("w2"));
		iTween.Resume(GameObject.Find("w3"));
		iTween.Resume(GameObject.Find("w4"));
		iTween.Resume(GameObject.Find("w5"));
		iTween.Resume(GameObject.Find("w6"));
		iTween.Resume(GameObject.Find("w7"));
		iTween.Resume(GameObject.Find("w8"));
		iTween.Resume(GameObject.Find("w9"));
		iTween.Resume(GameObject.Find("w10"));
	}

	/// <summary>
	/// Stops the sound and pauses the w1 to w10 loops in place, so the next wheel_rotate continues
	/// from the current angle.
	/// </summary>
	void wheel_stop(){
		GameObject.Find ("machine_s").GetComponent<AudioSource> ().Stop ();
		iTween.Pause(GameObject.Find("w1"));
		iTween.Pause(GameObject.Find("w2"));
		iTween.Pause (GameObject.Find("w3"));
		iTween.Pause (GameObject.Find("w4"));
		iTween.Pause (GameObject.Find("w5"));
		iTween.Pause (GameObject.Find("w6"));
		iTween.Pause (GameObject.Find("w7"));
		iTween.Pause (GameObject.Find("w8"));
		iTween.Pause (GameObject.Find("w9"));
		iTween.Pause (GameObject.Find("w10"));
	}

	void celebrations(){
		GameObject.Find ("task_s").GetComponent<AudioSource> ().Play ();
		GameObject.Find ("taskparticles").GetComponent<ParticleSystem> ().Play ();
	}

	/// <summary>
	/// Loads the scene at build index 15.
	/// </summary>
	void next(){
		SceneManager.LoadScene (15);
	}
}
