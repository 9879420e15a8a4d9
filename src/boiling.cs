/*
 * Runs a tap-driven sequence in the same pattern: each step disables its button and hides its
 * indicator, a coroutine animates with iTween, and the next control is unlocked at the end. The
 * order is wheel1, wheel2, then btn. Btn lights nine fire particle systems and runs the gum effect
 * while layer and bar grow. Wheel3 comes last, after which celebrations play and next loads scene
 * 10 by build index.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.SceneManagement;

using GoogleMobileAds.Api;

public class boiling : MonoBehaviour {

	void Start(){
		
		GameObject.Find("wheel1").GetComponent<tk2dButton>().enabled=true; 
		GameObject.Find("ind_wheel1").transform.localScale = new Vector2(1f,1f);
		
	}
	
	void wheel1(){
		
		GameObject.Find("wheel1").GetComponent<tk2dButton>().enabled=false;
		GameObject.Find("ind_wheel1").transform.localScale = new Vector2(0f,0f);
		StartCoroutine("wheel1_action");
		
	}
	
	IEnumerator wheel1_action(){
		
		// The rotation is paused two seconds into its four seconds, so the wheel stops roughly
		// halfway before wheel2 is unlocked.
		iTween.RotateTo(GameObject.Find("wheel1"), iTween.Hash("z", -1500f, "time",4f,"easetype", iTween.EaseType.linear));
		yield return new WaitForSeconds(2f);
		iTween.Pause(GameObject.Find("wheel1"));
		
		GameObject.Find("wheel2").GetComponent<tk2dButton>().enabled=true;
		GameObject.Find("ind_wheel2").transform.localScale = new Vector2(1f,1f);
		
	}
	
	void wheel2(){
		
		GameObject.Find("wheel2").GetComponent<tk2dButton>().enabled=false;
		GameObject.Find("ind_wheel2").transform.localScale = new Vector2(0f,0f);
		StartCoroutine("wheel2_action");
		
	}
	
	IEnumerator wheel2_action(){
		
		iTween.RotateTo(GameObject.Find("wheel2"), iTween.Hash("z", -1500f, "time",4f,"easetype", iTween.EaseType.linear));
		yield return new WaitForSeconds(2f);
		iTween.Pause(GameObject.Find("wheel2"));

		GameObject.Find ("btn").GetComponent<tk2dButton> ().enabled = true;
		GameObject.Find ("ind_btn").transform.localScale = new Vector2(1f,1f);
		
	}
	
	void btn(){
		
		// Btn and btn2 swap by scale to show the pressed state.
		GameObject.Find ("btn").transform.localScale = new Vector2(0f,0f);
		GameObject.Find ("btn2").transform.localScale = new Vector2(1f,1f);
		GameObject.Find ("ind_btn").transform.localScale = new Vector2(0f,0f);
		GameObject.Find ("btn").GetComponent<tk2dButton> ().enabled = false;
		// StartCoroutine runs btn_action up to its first wait before returning, so the fires below
		// start in the same frame as the gum effect's countdown.
		StartCoroutine("btn_action");


		// These fire systems are not stopped in this class, so they keep playing for the rest of
		// the scene.
		GameObject.Find ("fire1").GetComponent<ParticleSystem> ().Play ();
		GameObject.Find ("fire2").GetComponent<ParticleSystem> ().Play ();
		GameObject.Find ("fire3").GetComponent<ParticleSystem> ().Play ();
		GameObject.Find ("fire4").GetComponent<ParticleSystem> ().Play ();
		GameObject.Find ("fire5").GetComponent<ParticleSystem> ().Play ();
		GameObject.Find ("fire6").GetComponent<ParticleSystem> ().Play ();
		GameObject.Find ("fire7").GetComponent<ParticleSystem> ().Play ();
		GameObject.Find ("fire8").GetComponent<ParticleSystem> ().Play ();
		GameObject.Find ("fire9").GetComponent<ParticleSystem> ().Play ();

	}
	
	/// <summary>
	/// Gum particles and sound start at 0.1 s, and layer and bar grow from 1.1 s to 4.1 s. The gum
	/// effect stops at 4.1 s, and wheel3 unlocks at 7.1 s.
	/// </summary>
	IEnumerator btn_action(){
	
		yield return new WaitForSeconds(0.1f);
		GameObject.Find ("gum_particle1").GetComponent<ParticleSystem> ().Play ();
		GameObject.Find ("gum_s").GetComponent<AudioSource> ().Play ();
		yield return new WaitForSeconds(1f);
		iTween.ScaleTo(GameObject.Find("layer"), iTween.Hash("x", 1f,"y", 1f, "time",3f,"easetype", iTween.EaseType.linear));
		iTween.ScaleTo(GameObject.Find("bar"), iTween.Hash("x", 1f, "time",3f,"easetype", iTween.EaseType.linear));
		yield return new WaitForSeconds(3f);
		GameObject.Find ("gum_particle1").GetComponent<ParticleSystem> ().Stop ();
		GameObject.Find ("gum_s").GetComponent<AudioSource> ().Stop ();
		yield return new WaitForSeconds(3f);
		GameObject.Find("ind_wheel3").transform.localScale = new Vector2(1f,1f);
		GameObject.Find("wheel3").GetComponent<tk2dButton>().enabled=true;
		
	}
	
	void wheel3(){
		
		GameObject.Find("ind_wheel3").transform.localScale = new Vector2(0f,0f);
		GameObject.Find("wheel3").GetComponent<tk2dButton>().enabled=false;
		StartCoroutine("wheel3_action");
		
		
	}
	
	IEnumerator wheel3_action(){
		
		// Unlike the earlier wheels, the pause comes after the full three seconds, so this
		// rotation completes before it is paused.
		iTween.RotateTo(GameObject.Find("wheel3"), iTween.Hash("z", -1500f, "time",3f,"easetype", iTween.EaseType.linear));
		yield return new WaitForSeconds(3f);
		iTween.Pause(GameObject.Find("wheel3"));
		
		yield return new WaitForSeconds(1f);
		celebrations ();
		yield return new WaitForSeconds(2.5f);
		
		GameObject.Find("next").GetComponent<tk2dSprite> ().color = new Color(1f, 1f, 1f, 1f);
		GameObject.Find("next").GetComponent<tk2dButton> ().enabled = true;
		
	}

	void Update () {
		
	}

	void next()
	{
		SceneManager.LoadScene(10);
	}

	void celebrations()
	{
		GameObject.Find ("task_s").GetComponent<AudioSource> ().Play ();
		GameObject.Find ("taskparticles").GetComponent<ParticleSystem> ().Play ();
	}
}
