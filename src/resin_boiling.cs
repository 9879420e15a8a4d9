/*
 * Runs a scripted scene in which three bowls are emptied one after another and four wheels are
 * then turned in a fixed order. Each step is unlocked only when the coroutine of the previous step
 * finishes. Start launches strt, which slides a character in with a speech bubble, takes the
 * character out, hides the black screen and brings bowl1 in as the first active button. Each bowl
 * handler disables its own button and starts a coroutine that tilts the bowl, runs particles and
 * sound while two front objects shrink, then removes the bowl and brings in the next one; bowl3's
 * coroutine instead enables wheel1. wheel1 to wheel4 chain in the same way, with wheel2 and wheel3
 * also filling a tank, and wheel4 ends with celebrations and the next button, whose handler loads
 * another scene.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using UnityEngine.Advertisements;

public class resin_boiling : MonoBehaviour
{

	// Use this for initialization
	void Start ()
	{
		// The whole scene is driven from this one coroutine. No field tracks progress; the order
		// is kept only by which button each step enables.
		StartCoroutine ("strt");
	}

	/// <summary>
	/// The man's 1-second moves are each followed by a 1-second wait, so the speech bubble grows
	/// only after he has arrived. The bubble stays up 1 + 3 seconds before shrinking. Hiding
	/// black_screen waits until the man's exit tween has run its second.
	/// </summary>
	IEnumerator strt(){
		yield return new WaitForSeconds (0.1f);
		iTween.MoveTo (GameObject.Find ("man"), iTween.Hash ("x", 3.16f, "time", 1f, "easetype", iTween.EaseType.easeOutBack));
		yield return new WaitForSeconds (1f);
		iTween.ScaleTo (GameObject.Find ("coment"), iTween.Hash ("x", 1f, "y", 1f, "time", 1f, "easetype", iTween.EaseType.easeOutBounce));
		yield return new WaitForSeconds (1f);
		GameObject.Find ("coment").AddComponent<ArrowEffect> ();
		yield return new WaitForSeconds (3f);		
		iTween.ScaleTo (GameObject.Find ("coment"), iTween.Hash ("x", 0f, "y", 0f, "time", 1f, "easetype", iTween.EaseType.easeInBounce));
		iTween.MoveTo (GameObject.Find ("man"), iTween.Hash ("x", 7f, "time", 1f, "easetype", iTween.EaseType.easeInBack));
		yield return new WaitForSeconds (1f);
		GameObject.Find("black_screen").transform.localScale = new Vector2 (0f, 0f);
		yield return new WaitForSeconds (0.5f);
		// Every bowl uses the same target position, x -4.725, y 1.87, so the pouring spot stays
		// the same for all three.
		iTween.MoveTo (GameObject.Find ("bowl1"), iTween.Hash ("x", -4.725f,"y",1.87f, "time", 1f, "easetype", iTween.EaseType.easeOutBack));
		yield return new WaitForSeconds (1f);
		// The bowl's button is enabled only after its 1-second entry tween, so it cannot be
		// pressed mid-flight.
		GameObject.Find ("bowl1").GetComponent<tk2dButton> ().enabled = true;
		GameObject.Find ("bowl1").AddComponent<ScaleBtnEffect> ();
	}

	/// <summary>
	/// Disabling the button first keeps a second press from starting bowl1_action twice. Pausing
	/// iTween on bowl1 halts any tween on it, such as one from the added ScaleBtnEffect, before the
	/// tilt starts.
	/// </summary>
	public void bowl1(){
		GameObject.Find ("bowl1").GetComponent<tk2dButton> ().enabled = false;
		iTween.Pause (GameObject.Find("bowl1"));
		StartCoroutine ("bowl1_action");
	}

	/// <summary>
	/// Timing: 0.1 seconds, a 1-second tilt to z -60, then a 3-second pour in which particles,
	/// sound and the shrinking of frnt1 and frnt2 run together. A 0.5-second pause follows before
	/// the bowl exits to x -6 and bowl2 enters.
	/// </summary>
	IEnumerator bowl1_action(){
		yield return new WaitForSeconds (0.1f);
		iTween.RotateTo (GameObject.Find ("bowl1"), iTween.Hash ("z", -60f, "time", 1f, "easetype", iTween.EaseType.linear));
		yield return new WaitForSeconds (1f);
		GameObject.Find ("gum_particle1").GetComponent<ParticleSystem>().Play();
		GameObject.Find ("gum_s").GetComponent<AudioSource> ().Play ();
		// Both fronts shrink over exactly the 3 seconds that the following wait lasts, so they
		// reach zero as the particles and sound stop.
		iTween.ScaleTo (GameObject.Find ("frnt1"), iTween.Hash ("x", 0f, "y", 0f, "time", 3f, "easetype", iTween.EaseType.linear));
		iTween.ScaleTo (GameObject.Find ("frnt2"), iTween.Hash ("x", 0f, "y", 0f, "time", 3f, "easetype", iTween.EaseType.linear));
		yield return new WaitForSeconds (3f);
		GameObject.Find ("gum_particle1").GetComponent<ParticleSystem>().Stop();
		GameObject.Find ("gum_s").GetComponent<AudioSource> ().Stop ();
		yield return new WaitForSeconds (0.5f);
		iTween.MoveTo (GameObject.Find ("bowl1"), iTween.Hash ("x", -6f, "time", 1f, "easetype", iTween.EaseType.easeInBack));
		yield return new WaitForSeconds (1f);
		// bowl2 comes in only after bowl1 has left, and it becomes pressable 1 second later.
		iTween.MoveTo (GameObject.Find ("bowl2"), iTween.Hash ("x", -4.725f,"y",1.87f, "time", 1f, "easetype", iTween.EaseType.easeOutBack));
		yield return new WaitForSeconds (1f);
		GameObject.Find ("bowl2").GetComponent<tk2dButton> ().enabled = true;
		GameObject.Find ("bowl2").AddComponent<ScaleBtnEffect> ();
	}

	public void bowl2(){
		GameObject.Find ("bowl2").GetComponent<tk2dButton> ().enabled = false;
		iTween.Pause (GameObject.Find ("bowl2"));
		StartCoroutine ("bowl2_action");
	}

	/// <summary>
	/// Same pour as bowl1_action, but with gum_particle2 and the fronts frnt11 and frnt22. It ends
	/// by bringing in bowl3.
	/// </summary>
	IEnumerator bowl2_action(){
		yield return new WaitForSeconds (0.1f);
		iTween.RotateTo (GameObject.Find ("bowl2"), iTween.Hash ("z", -60f, "time", 1f, "easetype", iTween.EaseType.linear));
		yield return new WaitForSeconds (1f);
		GameObject.Find ("gum_particle2").GetComponent<ParticleSystem>().Play();
		GameObject.Find ("gum_s").GetComponent<AudioSource> ().Play ();
		iTween.ScaleTo (GameObject.Find ("frnt11"), iTween.Hash ("x", 0f, "y", 0f, "time", 3f, "easetype", iTween.EaseType.linear));
		iTween.ScaleTo (GameObject.Find ("frnt22"), iTween.Hash ("x", 0f, "y", 0f, "time", 3f, "easetype", iTween.EaseType.linear));
		yield return new WaitForSeconds (3f);
		GameObject.Find ("gum_particle2").GetComponent<ParticleSystem>().Stop();
		GameObject.Find ("gum_s").GetComponent<AudioSource> ().Stop ();
		yield return new WaitForSeconds (0.5f);
		iTween.MoveTo (GameObject.Find ("bowl2"), iTween.Hash ("x", -6f, "time", 1f, "easetype", iTween.EaseType.easeInBack));
		yield return new WaitForSeconds (1f);
		iTween.MoveTo (GameObject.Find ("bowl3"), iTween.Hash ("x", -4.725f,"y",1.87f, "time", 1f, "easetype", iTween.EaseType.easeOutBack));
		yield return new WaitForSeconds (1f);
		GameObject.Find ("bowl3").GetComponent<tk2dButton> ().enabled = true;
		GameObject.Find ("bowl3").AddComponent<ScaleBtnEffect> ();
	}

	public void bowl3(){
		GameObject.Find ("bowl3").GetComponent<tk2dButton> ().enabled = false;
		iTween.Pause (GameObject.Find ("bowl3"));
		StartCoroutine ("bowl3_action");
	}

	/// <summary>
	/// Same pour again, with gum_particle3, frnt111 and frnt222. No bowl follows. After a 2-second
	/// wait it unlocks wheel1 and shows its indicator, which moves the scene to the wheel stage.
	/// </summary>
	IEnumerator bowl3_action(){
		yield return new WaitForSeconds (0.1f);
		iTween.RotateTo (GameObject.Find ("bowl3"), iTween.Hash ("z", -60f, "time", 1f, "easetype", iTween.EaseType.linear));
		yield return new WaitForSeconds (1f);
		GameObject.Find ("gum_particle3").GetComponent<ParticleSystem>().Play();
		GameObject.Find ("gum_s").GetComponent<AudioSource> ().Play ();
		iTween.ScaleTo (GameObject.Find ("frnt111"), iTween.Hash ("x", 0f, "y", 0f, "time", 3f, "easetype", iTween.EaseType.linear));
		iTween.ScaleTo (GameObject.Find ("frnt222"), iTween.Hash ("x", 0f, "y", 0f, "time", 3f, "easetype", iTween.EaseType.linear));
		yield return new WaitForSeconds (3f);
		GameObject.Find ("gum_particle3").GetComponent<ParticleSystem>().Stop();
		GameObject.Find ("gum_s").GetComponent<AudioSource> ().Stop ();
		yield return new WaitForSeconds (0.5f);
		iTween.MoveTo (GameObject.Find ("bowl3"), iTween.Hash ("x", -6f, "time", 1f, "easetype", iTween.EaseType.easeInBack));
		yield return new WaitForSeconds (2f);
		GameObject.Find ("wheel1").GetComponent<tk2dButton> ().enabled = true;
		GameObject.Find ("ind_wheel1").transform.localScale = new Vector2(1f,1f);
	}

	/// <summary>
	/// Each wheel handler disables its own button and hides its indicator before starting its
	/// coroutine, so one press gives one run.
	/// </summary>
	void wheel1(){
		GameObject.Find ("wheel1").GetComponent<tk2dButton> ().enabled = false;
		GameObject.Find ("ind_wheel1").transform.localScale = new Vector2(0f,0f);
		StartCoroutine ("wheel1_action");
	}

	/// <summary>
	/// The wheel is paused after 2 seconds of its 4-second linear turn, which is halfway. Only then
	/// is wheel2 unlocked.
	/// </summary>
	IEnumerator wheel1_action(){		
		iTween.RotateTo (GameObject.Find("wheel1"), iTween.Hash ("z", -1500f, "time", 4f, "easetype", iTween.EaseType.linear));
		yield return new WaitForSeconds (2f);
		iTween.Pause (GameObject.Find ("wheel1"));	
		GameObject.Find ("wheel2").GetComponent<tk2dButton> ().enabled = true;
		GameObject.Find ("ind_wheel2").transform.localScale = new Vector2(1f,1f);
	}

	void wheel2(){
		GameObject.Find ("wheel2").GetComponent<tk2dButton> ().enabled = false;
		GameObject.Find ("ind_wheel2").transform.localScale = new Vector2(0f,0f);
		StartCoroutine ("wheel2_action");
	}

	/// <summary>
	/// After the 2-second turn, tank_particle1 and the sound run for 1 second before fill1 grows
	/// along x to 1 over 3 seconds. The effects stop when the fill completes, and wheel3 unlocks
	/// 0.5 seconds later.
	/// </summary>
	IEnumerator wheel2_action(){		
		iTween.RotateTo (GameObject.Find("wheel2"), iTween.Hash ("z", -1500f, "time", 4f, "easetype", iTween.EaseType.linear));
		yield return new WaitForSeconds (2f);
		iTween.Pause (GameObject.Find ("wheel2"));
		GameObject.Find ("tank_particle1").GetComponent<ParticleSystem> ().Play ();
		GameObject.Find ("tank_s").GetComponent<AudioSource> ().Play ();
		yield return new WaitForSeconds (1f);
		iTween.ScaleTo (GameObject.Find ("fill1"), iTween.Hash ("x", 1f, "time", 3f, "easetype", iTween.EaseType.linear));
		yield return new WaitForSeconds (3f);
		GameObject.Find ("tank_particle1").GetComponent<ParticleSystem> ().Stop ();
		GameObject.Find ("tank_s").GetComponent<AudioSource> ().Stop ();
		yield return new WaitForSeconds (0.5f);
		GameObject.Find ("wheel3").GetComponent<tk2dButton> ().enabled = true;
		GameObject.Find ("ind_wheel3").transform.localScale = new Vector2(1f,1f);
	}

	void wheel3(){
		GameObject.Find ("wheel3").GetComponent<tk2dButton> ().enabled = false;
		GameObject.Find ("ind_wheel3").transform.localScale = new Vector2(0f,0f);
		StartCoroutine ("wheel3_action");
	}

	/// <summary>
	/// Same as wheel2_action, using tank_particle2 and fill2, and it unlocks wheel4.
	/// </summary>
	IEnumerator wheel3_action(){		
		iTween.RotateTo (GameObject.Find("wheel3"), iTween.Hash ("z", -1500f, "time", 4f, "easetype", iTween.EaseType.linear));
		yield return new WaitForSeconds (2f);
		iTween.Pause (GameObject.Find ("wheel3"));
		GameObject.Find ("tank_particle2").GetComponent<ParticleSystem> ().Play ();
		GameObject.Find ("tank_s").GetComponent<AudioSource> ().Play ();
		yield return new WaitForSeconds (1f);
		iTween.ScaleTo (GameObject.Find ("fill2"), iTween.Hash ("x", 1f, "time", 3f, "easetype", iTween.EaseType.linear));
		yield return new WaitForSeconds (3f);
		GameObject.Find ("tank_particle2").GetComponent<ParticleSystem> ().Stop ();
		GameObject.Find ("tank_s").GetComponent<AudioSource> ().Stop ();
		yield return new WaitForSeconds (0.5f);
		GameObject.Find ("wheel4").GetComponent<tk2dButton> ().enabled = true;
		GameObject.Find ("ind_wheel4").transform.localScale = new Vector2(1f,1f);
	}

	void wheel4(){
		GameObject.Find ("wheel4").GetComponent<tk2dButton> ().enabled = false;
		GameObject.Find ("ind_wheel4").transform.localScale = new Vector2(0f,0f);
		StartCoroutine ("wheel4_action");
	}

	/// <summary>
	/// This wheel turns for 3 of its 4 seconds before the pause. After 1 second the celebration
	/// plays, and 2.5 seconds later the next button is made opaque and enabled.
	/// </summary>
	IEnumerator wheel4_action(){		
		iTween.RotateTo (GameObject.Find("wheel4"), iTween.Hash ("z", -1500f, "time", 4f, "easetype", iTween.EaseType.linear));
		yield return new WaitForSeconds (3f);
		iTween.Pause (GameObject.Find ("wheel4"));		
		yield return new WaitForSeconds (1f);
		celebrations ();
		yield return new WaitForSeconds (2.5f);
		GameObject.Find ("next").GetComponent<tk2dSprite> ().color = new Color(1f,1f,1f,1f);
		GameObject.Find ("next").GetComponent<tk2dButton> ().enabled = true;
	}

	// Update is called once per frame
	void Update ()
	{
	}

	/// <summary>
	/// Loads the scene at build index 9.
	/// </summary>
	void next(){
		SceneManager.LoadScene (9);
	}

	/// <summary>
	/// Plays the task sound and the taskparticles system together. Both objects must exist in the
	/// scene, because GameObject.Find returns null otherwise.
	/// </summary>
	void celebrations(){
		GameObject.Find ("task_s").GetComponent<AudioSource> ().Play ();
		GameObject.Find ("taskparticles").GetComponent<ParticleSystem> ().Play ();
	}
}
