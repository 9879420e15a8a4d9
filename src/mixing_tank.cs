/*
 * Drives a step-by-step mixing sequence in the order wheel1, wheel2, wheel3, flavour, blender,
 * wheel4, wheel5, then next, which loads scene 1. Each press disables its own button and hides its
 * indicator by scaling it to zero, and the step's coroutine enables the following button and
 * indicator when its animation ends. The fill1, fill2 and fill3 sprites are shared across steps:
 * each step scales them up or down from where the previous step left them. Particle systems and
 * the gum_s sound run only during a step's transfer.
 */
using UnityEngine;
using System.Collections;

using UnityEngine.SceneManagement;//To call a new scene.
using System.Collections.Generic;

public class mixing_tank : MonoBehaviour 
	{
	void Start () 
		{
		// Only wheel1 starts enabled; every later button is turned on only at the end of the
		// previous step's coroutine.
		GameObject.Find("wheel1").GetComponent<tk2dButton> ().enabled =true;
		GameObject.Find("ind_wheel1").transform.localScale=new Vector2(1f,1f);
		}

	void wheel1()
		{
		GameObject.Find("wheel1").GetComponent<tk2dButton> ().enabled =false;
		GameObject.Find("ind_wheel1").transform.localScale=new Vector2(0f,0f);
		StartCoroutine(wheel1_action());
		}

	IEnumerator wheel1_action()
		{
		// Every wheel step starts a 4-second turn to z = -1500 and pauses it after 2 seconds, so
		// each wheel stops about halfway through its rotation.
		iTween.RotateTo(GameObject.Find("wheel1"),iTween.Hash("z",-1500f,"time",4f, "easetype", iTween.EaseType.linear));
		yield return new WaitForSeconds(2f);
		iTween.Pause(GameObject.Find("wheel1"));
		GameObject.Find("tank_particle1").GetComponent<ParticleSystem> ().Play();
		GameObject.Find("gum_s").GetComponent<AudioSource> ().Play();
		// The needle's 4-second turn to -28 ends together with the 1 + 3 seconds of waits that
		// follow, and only this step moves it.
		iTween.RotateTo(GameObject.Find("needle"),iTween.Hash("z",-28f,"time",4f, "easetype", iTween.EaseType.linear));
		yield return new WaitForSeconds(1f);
		// fill1 reaches half height here; wheel2_action takes it from 0.5 to 1 and wheel3_action
		// empties it to 0.
		iTween.ScaleTo(GameObject.Find("fill1"),iTween.Hash("y",0.5f,"time",3f, "easetype", iTween.EaseType.linear));
		yield return new WaitForSeconds(3f);
		GameObject.Find("tank_particle1").GetComponent<ParticleSystem> ().Stop();
		GameObject.Find("gum_s").GetComponent<AudioSource> ().Stop();
		GameObject.Find("wheel2").GetComponent<tk2dButton> ().enabled =true;
		GameObject.Find("ind_wheel2").transform.localScale=new Vector2(1f,1f);
		}


	void wheel2()
		{
		GameObject.Find("wheel2").GetComponent<tk2dButton> ().enabled =false;
		GameObject.Find("ind_wheel2").transform.localScale=new Vector2(0f,0f);
		StartCoroutine(wheel2_action());
		}

	IEnumerator wheel2_action()
		{
		iTween.RotateTo(GameObject.Find("wheel2"),iTween.Hash("z",-1500f,"time",4f, "easetype", iTween.EaseType.linear));
		yield return new WaitForSeconds(2f);
		iTween.Pause(GameObject.Find("wheel2"));
		GameObject.Find("gum_particle3").GetComponent<ParticleSystem> ().Play();
		GameObject.Find("gum_s").GetComponent<AudioSource> ().Play();

		yield return new WaitForSeconds(1f);
		iTween.ScaleTo(GameObject.Find("fill1"),iTween.Hash("y",1f,"time",3f, "easetype", iTween.EaseType.linear));
		yield return new WaitForSeconds(3f);
		GameObject.Find("gum_particle3").GetComponent<ParticleSystem> ().Stop();
		GameObject.Find("gum_s").GetComponent<AudioSource> ().Stop();
		GameObject.Find("wheel3").GetComponent<tk2dButton> ().enabled =true;
		GameObject.Find("ind_wheel3").transform.localScale=new Vector2(1f,1f);
		}

	void wheel3()
		{
		GameObject.Find("wheel3").GetComponent<tk2dButton> ().enabled =false;
		GameObject.Find("ind_wheel3").transform.localScale=new Vector2(0f,0f);
		StartCoroutine(wheel3_action());
		}

	IEnumerator wheel3_action()
		{
		iTween.RotateTo(GameObject.Find("wheel3"),iTween.Hash("z",-1500f,"time",4f, "easetype", iTween.EaseType.linear));
		yield return new WaitForSeconds(2f);
		iTween.Pause(GameObject.Find("wheel3"));
		// fill1 drains to 0 while fill3 grows to full size over the same 4 seconds, and the wait
		// below matches that length.
		iTween.ScaleTo(GameObject.Find("fill1"),iTween.Hash("y",0f,"time",4f, "easetype", iTween.EaseType.linear));
		iTween.ScaleTo(GameObject.Find("fill3"),iTween.Hash("x",1f,"y",1f,"time",4f, "easetype", iTween.EaseType.linear));
		yield return new WaitForSeconds(4f);
		// flavour drops in only after the transfer finishes, and its button is enabled 1 second
		// later, when the bounce ends.
		iTween.MoveTo(GameObject.Find("flavour"),iTween.Hash("y",0.867f,"time",1f, "easetype", iTween.EaseType.easeOutBounce));
		yield return new WaitForSeconds(1f);
		GameObject.Find("flavour").GetComponent<tk2dButton> ().enabled =true;
		GameObject.Find("flavour").AddComponent<ScaleBtnEffect>();
		}

	void flavour()
		{
		GameObject.Find("flavour").GetComponent<tk2dButton> ().enabled =false;
		iTween.Pause(GameObject.Find("flavour"));
		StartCoroutine(flavour_action());
		}

	IEnumerator flavour_action()
		{
		yield return new WaitForSeconds(0.1f);
		// Tilts flavour to -60 degrees. A second later particles and sound start, and after one
		// more second liquid shrinks to nothing while fill2 grows to full over 3 seconds.
		iTween.RotateTo(GameObject.Find("flavour"),iTween.Hash("z",-60f,"time",1f, "easetype", iTween.EaseType.linear));
		yield return new WaitForSeconds(1f);
		GameObject.Find("flavour_particles").GetComponent<ParticleSystem> ().Play();
		GameObject.Find("gum_s").GetComponent<AudioSource> ().Play();
		yield return new WaitForSeconds(1f);
		iTween.ScaleTo(GameObject.Find("liquid"),iTween.Hash("x",0f,"y",0f,"time",3f, "easetype", iTween.EaseType.linear));
		iTween.ScaleTo(GameObject.Find("fill2"),iTween.Hash("x",1f,"y",1f,"time",3f, "easetype", iTween.EaseType.linear));
		yield return new WaitForSeconds(3f);
		GameObject.Find("flavour_particles").GetComponent<ParticleSystem> ().Stop();
		GameObject.Find("gum_s").GetComponent<AudioSource> ().Stop();
		yield return new WaitForSeconds(1f);
		// flavour moves out upward for one second before blender moves in, and blender's button
		// waits for that move to end.
		iTween.MoveTo(GameObject.Find("flavour"),iTween.Hash("y",4.29f,"time",1f, "easetype", iTween.EaseType.easeInBounce));
		yield return new WaitForSeconds(1f);
		iTween.MoveTo(GameObject.Find("blender"),iTween.Hash("x",3.46f,"y",0.41f,"time",1f, "easetype", iTween.EaseType.easeInBounce));
		yield return new WaitForSeconds(1f);
		GameObject.Find("blender").GetComponent<tk2dButton> ().enabled =true;
		GameObject.Find("blender").AddComponent<ScaleBtnEffect>();
		}

	void blender()
		{
		GameObject.Find("blender").GetComponent<tk2dButton> ().enabled =false;
		iTween.Pause(GameObject.Find("blender"));
		StartCoroutine(blender_action());
		}

	IEnumerator blender_action()
		{
		yield return new WaitForSeconds(0.1f);
		// loop is started by name so that StopCoroutine("loop") 3 seconds later can end it.
		// Started this way, that call stops every running coroutine named loop, including the
		// copies loop starts of itself.
		StartCoroutine("loop");
		// The 0.2-second ping-pong shakes blender between its position and x = 1.53 until the
		// pause below, after which a new MoveTo sends it up to y = 5.16.
		iTween.MoveTo(GameObject.Find("blender"),iTween.Hash("x",1.53f,"time",0.2f, "easetype", iTween.EaseType.linear,"looptype",iTween.LoopType.pingPong));
		yield return new WaitForSeconds(3f);
		StopCoroutine("loop");
		iTween.Pause(GameObject.Find("blender"));
		iTween.MoveTo(GameObject.Find("blender"),iTween.Hash("y",5.16f,"time",1f, "easetype", iTween.EaseType.linear));
		yield return new WaitForSeconds(1f);
		GameObject.Find("wheel4").GetComponent<tk2dButton> ().enabled =true;
		GameObject.Find("ind_wheel4").transform.localScale=new Vector2(1f,1f);
		}

	void wheel4()
		{
		GameObject.Find("wheel4").GetComponent<tk2dButton> ().enabled =false;
		GameObject.Find("ind_wheel4").transform.localScale=new Vector2(0f,0f);
		StartCoroutine(wheel4_action());
		}

	IEnumerator wheel4_action()
		{
		iTween.RotateTo(GameObject.Find("wheel4"),iTween.Hash("z",-1500f,"time",4f, "easetype", iTween.EaseType.linear));
		yield return new WaitForSeconds(2f);
		iTween.Pause(GameObject.Find("wheel4"));
		// fill2 and fill3 drop to zero height over the same 4 seconds as the wait, leaving fill1,
		// fill2 and fill3 all at zero y scale.
		iTween.ScaleTo(GameObject.Find("fill2"),iTween.Hash("y",0f,"time",4f, "easetype", iTween.EaseType.linear));
		iTween.ScaleTo(GameObject.Find("fill3"),iTween.Hash("y",0f,"time",4f, "easetype", iTween.EaseType.linear));
		yield return new WaitForSeconds(4f);
		GameObject.Find("wheel5").GetComponent<tk2dButton> ().enabled =true;
		GameObject.Find("ind_wheel5").transform.localScale=new Vector2(1f,1f);
		}

	void wheel5()
		{
		GameObject.Find("wheel5").GetComponent<tk2dButton> ().enabled =false;
		GameObject.Find("ind_wheel5").transform.localScale=new Vector2(0f,0f);
		StartCoroutine(wheel5_action());
		}

	IEnumerator wheel5_action()
		{
		iTween.RotateTo(GameObject.Find("wheel5"),iTween.Hash("z",-1500f,"time",4f, "easetype", iTween.EaseType.linear));
		yield return new WaitForSeconds(2f);
		iTween.Pause(GameObject.Find("wheel5"));
		// The two 1-second waits give a 2-second gap after the pause before celebrations start.
		yield return new WaitForSeconds(1f);

		yield return new WaitForSeconds(1f);
		celebrations();
		yield return new WaitForSeconds(2.5f);

		GameObject.Find("next").GetComponent<tk2dSprite>().color=new Color(1f,1f,1f,1f);
		GameObject.Find("next").GetComponent<tk2dButton> ().enabled =true;
		}


	/// <summary>
	/// Flips fill2 horizontally by switching its x scale between -1 and 1 every 0.1 seconds, then
	/// restarts itself by name, so it repeats until blender_action stops it.
	/// </summary>
	IEnumerator loop()
		{
		GameObject.Find("fill2").transform.localScale=new Vector2(-1f,1f);
		yield return new WaitForSeconds(0.1f);
		GameObject.Find("fill2").transform.localScale=new Vector2(1f,1f);
		yield return new WaitForSeconds(0.1f);
		StartCoroutine("loop");
		}
	void Update () 
		{
		
		}
	void next()
		{
		SceneManager.LoadScene(1);//Next scene is loaded.
		}

	void celebrations()
		{
		GameObject.Find("task_s").GetComponent<AudioSource> ().Play();
		GameObject.Find("taskparticles").GetComponent<ParticleSystem> ().Play();
		}
	}
