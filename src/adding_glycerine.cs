/*
 * Drives a tap-by-tap animation sequence. Each step method disables its own button, hides its
 * indicator and starts a coroutine of timed iTween animations, effects and sound. The coroutine
 * ends by enabling the next object's button and indicator. The chain runs wheel1, wheel2,
 * glucose_pot, handle, wheel3 and wheel4; then celebrations play and the next button is shown and
 * enabled, loading scene 13. Every object is looked up by name with GameObject.Find each time, so
 * the scene needs objects with these exact names.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.SceneManagement;

using GoogleMobileAds.Api;

public class adding_glycerine : MonoBehaviour {

	void Start(){

		GameObject.Find("wheel1").GetComponent<tk2dButton>().enabled=true; 
		// Scale 1 shows the indicator and scale 0 hides it; the Vector2 converts to a Vector3 with
		// z set to 0.
		GameObject.Find("ind_wheel1").transform.localScale = new Vector2(1f,1f);

	}

	void wheel1(){

		// Disabling the button first keeps this step from being triggered again while its
		// coroutine runs.
		GameObject.Find("wheel1").GetComponent<tk2dButton>().enabled=false;
		GameObject.Find("ind_wheel1").transform.localScale = new Vector2(0f,0f);
		StartCoroutine("wheel1_action");

	}

	/// <summary>
	/// The waits overlap the tweens. Path1 runs from 0.1 s to 2.1 s, path2 from 2.0 s to 5.0 s and
	/// path3 from 4.9 s to 6.9 s, and wheel2 unlocks at 6.9 s as path3 finishes.
	/// </summary>
	IEnumerator wheel1_action(){

		iTween.RotateTo(GameObject.Find("wheel1"), iTween.Hash("z", -1500f, "time",2f,"easetype", iTween.EaseType.linear));
		yield return new WaitForSeconds(0.1f);
		iTween.ScaleTo(GameObject.Find("path1"), iTween.Hash("x", 1f, "time",2f,"easetype", iTween.EaseType.linear));
		yield return new WaitForSeconds(1.9f);
		iTween.ScaleTo(GameObject.Find("path2"), iTween.Hash("y", 1f, "time",3f,"easetype", iTween.EaseType.linear));
		yield return new WaitForSeconds(2.9f);
		iTween.ScaleTo(GameObject.Find("path3"), iTween.Hash("x", 1f, "time",2f,"easetype", iTween.EaseType.linear));
		yield return new WaitForSeconds(2f);


		GameObject.Find("wheel2").GetComponent<tk2dButton>().enabled=true;
		GameObject.Find("ind_wheel2").transform.localScale = new Vector2(1f,1f);


	}

	void wheel2(){

		GameObject.Find("wheel2").GetComponent<tk2dButton>().enabled=false;
		GameObject.Find("ind_wheel2").transform.localScale = new Vector2(0f,0f);
		StartCoroutine("wheel2_action");

	}

	IEnumerator wheel2_action(){

		iTween.RotateTo(GameObject.Find("wheel2"), iTween.Hash("z", -1500f, "time",2f,"easetype", iTween.EaseType.linear));
		yield return new WaitForSeconds(0.1f);
		iTween.ScaleTo(GameObject.Find("path4"), iTween.Hash("y", 1f, "time",3f,"easetype", iTween.EaseType.linear));
		yield return new WaitForSeconds(3f);
		// This starts at 3.1 s, just as path4's three-second scale ends. The pot's button is
		// enabled at 4.1 s, once this one-second move is done.
		iTween.MoveTo(GameObject.Find("glucose_pot"), iTween.Hash("x", 2.074f, "time",1f,"easetype", iTween.EaseType.linear));
		yield return new WaitForSeconds(1f);

		GameObject.Find("glucose_pot").GetComponent<tk2dButton>().enabled=true;
		GameObject.Find("glucose_pot").AddComponent<ScaleBtnEffect>();



	}

	void glucose_pot(){

		GameObject.Find("glucose_pot").GetComponent<tk2dButton>().enabled=false;
		// Pauses any iTween still running on the pot before the pour animation begins.
		iTween.Pause (GameObject.Find("glucose_pot"));
		StartCoroutine("glucose_pot_action");

	}

	IEnumerator glucose_pot_action(){
		
		yield return new WaitForSeconds(0.1f);
		iTween.RotateTo(GameObject.Find("glucose_pot"), iTween.Hash("z", 75f, "time",1f,"easetype", iTween.EaseType.linear));
		yield return new WaitForSeconds(1f);
		GameObject.Find("glucose_particles").GetComponent<ParticleSystem>().Play();
		GameObject.Find ("gum_s").GetComponent<AudioSource> ().Play ();
		yield return new WaitForSeconds(3f);
		GameObject.Find("glucose_particles").GetComponent<ParticleSystem>().Stop();
		GameObject.Find ("gum_s").GetComponent<AudioSource> ().Stop ();
		yield return new WaitForSeconds(1f);
		// The handle is enabled right after this call, without waiting for the one-second exit
		// move to finish.
		iTween.MoveTo(GameObject.Find("glucose_pot"), iTween.Hash("x", 6f, "time",1f,"easetype", iTween.EaseType.easeInBack));

		GameObject.Find("handle_on").GetComponent<tk2dButton>().enabled=true;
		GameObject.Find("ind_handle").transform.localScale = new Vector2(1f,1f);

	}

	void handle(){

		GameObject.Find("handle_on").GetComponent<tk2dButton>().enabled=false;
		GameObject.Find("ind_handle").transform.localScale = new Vector2(0f,0f);
		StartCoroutine("handle_action");

	}

	IEnumerator handle_action(){
		
		yield return new WaitForSeconds(0.1f);
		// Swaps the handle sprites by scale, hiding handle_on and showing handle_off.
		GameObject.Find("handle_on").transform.localScale = new Vector2(0f,0f);
		GameObject.Find("handle_off").transform.localScale = new Vector2(1f,1f);

		yield return new WaitForSeconds(0.5f);
		iTween.ScaleTo(GameObject.Find("fill1"), iTween.Hash("x", 1f, "time",5f,"easetype", iTween.EaseType.linear));
		yield return new WaitForSeconds(5f);
		GameObject.Find("wheel3").GetComponent<tk2dButton>().enabled=true;
		GameObject.Find("ind_wheel3").transform.localScale = new Vector2(1f,1f);

	}

	void wheel3(){

		GameObject.Find("wheel3").GetComponent<tk2dButton>().enabled=false; 
		GameObject.Find("ind_wheel3").transform.localScale = new Vector2(0f,0f);
		StartCoroutine("wheel3_action");


	}

	IEnumerator wheel3_action(){

		// The four-second rotation is paused after two seconds, so the wheel stops about halfway
		// through its turn; wheel4 below does the same.
		iTween.RotateTo(GameObject.Find("wheel3"), iTween.Hash("z", -1500f, "time",4f,"easetype", iTween.EaseType.linear));
		yield return new WaitForSeconds(2f);
		iTween.Pause(GameObject.Find("wheel3"));
		
		GameObject.Find("wheel4").GetComponent<tk2dButton>().enabled=true; 
		GameObject.Find("ind_wheel4").transform.localScale = new Vector2(1f,1f);

	}

	void wheel4(){
		
		GameObject.Find("wheel4").GetComponent<tk2dButton>().enabled=false;
		GameObject.Find("ind_wheel4").transform.localScale = new Vector2(0f,0f);
		StartCoroutine("wheel4_action");	

	}

	IEnumerator wheel4_action(){

		iTween.RotateTo(GameObject.Find("wheel4"), iTween.Hash("z", -1500f, "time",4f,"easetype", iTween.EaseType.linear));
		yield return new WaitForSeconds(2f);
		iTween.Pause(GameObject.Find("wheel4"));

		yield return new WaitForSeconds(0.5f);
		celebrations ();
		yield return new WaitForSeconds(2.5f);
	
		// Full alpha makes the next button visible at the moment it becomes tappable.
		GameObject.Find("next").GetComponent<tk2dSprite> ().color = new Color(1f, 1f, 1f, 1f);
		GameObject.Find("next").GetComponent<tk2dButton> ().enabled = true;

	}

	void next()
	{
		// Loads by build index, so the result depends on the scene order in the build settings.
		SceneManager.LoadScene(13);
	}

	void celebrations()
	{
		GameObject.Find ("task_s").GetComponent<AudioSource> ().Play ();
		GameObject.Find ("taskparticles").GetComponent<ParticleSystem> ().Play ();
	}

	void Update () {

	}
}
