/*
 * Runs a three-pack sequence. The ten objects w1 to w10 start a 4-second linear ping-pong rotation
 * while the machine_s sound plays, and each pack in turn slides to one fixed local spot as they
 * run. Then they pause and that pack's button turns on. Pressing a pack sends it along the
 * "pack_path" path while it shrinks to 0.7, and for pack1 and pack2 the motion restarts to bring
 * in the next pack. After pack3 leaves, celebrations play and the next button is shown; next loads
 * scene 16. Each step's coroutine enables only the following button, so presses come in the order
 * pack1, pack2, pack3, next.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.SceneManagement;//To call a new scene.
using System.Collections.Generic;
public class final_boxing : MonoBehaviour {

void Start () 
	{ 
	// All ten calls use the same settings. wheel_rotate and wheel_stop only resume and pause these
	// tweens and never create new ones, so they depend on these ping-pong loops having been
	// started here.
	iTween.RotateTo(GameObject.Find("w1"),iTween.Hash("z",-1500f,"time",4f, "easetype", iTween.EaseType.linear,"looptype",iTween.LoopType.pingPong));
	iTween.RotateTo(GameObject.Find("w2"),iTween.Hash("z",-1500f,"time",4f, "easetype", iTween.EaseType.linear,"looptype",iTween.LoopType.pingPong));
	iTween.RotateTo(GameObject.Find("w3"),iTween.Hash("z",-1500f,"time",4f, "easetype", iTween.EaseType.linear,"looptype",iTween.LoopType.pingPong));
	iTween.RotateTo(GameObject.Find("w4"),iTween.Hash("z",-1500f,"time",4f, "easetype", iTween.EaseType.linear,"looptype",iTween.LoopType.pingPong));
	iTween.RotateTo(GameObject.Find("w5"),iTween.Hash("z",-1500f,"time",4f, "easetype", iTween.EaseType.linear,"looptype",iTween.LoopType.pingPong));
	iTween.RotateTo(GameObject.Find("w6"),iTween.Hash("z",-1500f,"time",4f, "easetype", iTween.EaseType.linear,"looptype",iTween.LoopType.pingPong));
	iTween.RotateTo(GameObject.Find("w7"),iTween.Hash("z",-1500f,"time",4f, "easetype", iTween.EaseType.linear,"looptype",iTween.LoopType.pingPong));
	iTween.RotateTo(GameObject.Find("w8"),iTween.Hash("z",-1500f,"time",4f, "easetype", iTween.EaseType.linear,"looptype",iTween.LoopType.pingPong));
	iTween.RotateTo(GameObject.Find("w9"),iTween.Hash("z",-1500f,"time",4f, "easetype", iTween.EaseType.linear,"looptype",iTween.LoopType.pingPong));
	iTween.RotateTo(GameObject.Find("w10"),iTween.Hash("z",-1500f,"time",4f, "easetype", iTween.EaseType.linear,"looptype",iTween.LoopType.pingPong));
	
	GameObject.Find("machine_s").GetComponent<AudioSource> ().Play();
	StartCoroutine(strt());
	}

IEnumerator strt()
	{
	yield return new WaitForSeconds(0.1f);
	// pack1, pack2 and pack3 all move to this same local position (-0.889, -1.788), the spot a
	// pack is pressed from, so changing it means changing all three calls.
	iTween.MoveTo(GameObject.Find("pack1"),iTween.Hash("x",-0.889f,"y",-1.788f,"islocal",true,"time",2f, "easetype", iTween.EaseType.linear));
	// This 2-second wait matches the 2-second move, so wheel_stop runs as pack1 arrives, about 2.1
	// seconds after Start, midway through the first 4-second rotation leg.
	yield return new WaitForSeconds(2f);
	wheel_stop();
	GameObject.Find("pack1").GetComponent<tk2dButton> ().enabled =true;
	GameObject.Find("pack1").AddComponent<ScaleBtnEffect>();
	}


/// <summary>
/// Disables pack1's button right after starting its action, and nothing turns it back on; pack2 and
/// pack3 follow the same pattern.
/// </summary>
void pack1()
	{
		StartCoroutine(pack1_action());

		GameObject.Find("pack1").GetComponent<tk2dButton> ().enabled =false;
	}

void pack2()
	{
		StartCoroutine(pack2_action());
		
		GameObject.Find("pack2").GetComponent<tk2dButton> ().enabled =false;
	}

void pack3()
	{
		StartCoroutine(pack3_action());
		
		GameObject.Find("pack3").GetComponent<tk2dButton> ().enabled =false;
	}

/// <summary>
/// Sends pack1 along pack_path while scaling it to 0.7 over one second. It then resumes the
/// rotations and sound while pack2 slides into the same spot, and after that 2-second slide it
/// pauses them and enables pack2's button. pack2_action repeats this with pack3.
/// </summary>
IEnumerator pack1_action()
	{
	yield return new WaitForSeconds(0.1f);
	
	iTween.MoveTo(GameObject.Find("pack1"),iTween.Hash("path",iTweenPath.GetPath("pack_path"),"time",1f, "easetype", iTween.EaseType.linear));
	iTween.ScaleTo(GameObject.Find("pack1"),iTween.Hash("x",0.7f,"y",0.7f,"islocal",true,"time",1f, "easetype", iTween.EaseType.linear));
	
	yield return new WaitForSeconds(1f);
	wheel_rotate();
	iTween.MoveTo(GameObject.Find("pack2"),iTween.Hash("x",-0.889f,"y",-1.788f,"islocal",true,"time",2f, "easetype", iTween.EaseType.linear));
	
	yield return new WaitForSeconds(2f);
	wheel_stop();
	GameObject.Find("pack2").GetComponent<tk2dButton> ().enabled =true;
	GameObject.Find("pack2").AddComponent<ScaleBtnEffect>();
	}

IEnumerator pack2_action()
	{
	yield return new WaitForSeconds(0.1f);
	
	iTween.MoveTo(GameObject.Find("pack2"),iTween.Hash("path",iTweenPath.GetPath("pack_path"),"time",1f, "easetype", iTween.EaseType.linear));
	iTween.ScaleTo(GameObject.Find("pack2"),iTween.Hash("x",0.7f,"y",0.7f,"islocal",true,"time",1f, "easetype", iTween.EaseType.linear));
	
	yield return new WaitForSeconds(1f);
	wheel_rotate();
	iTween.MoveTo(GameObject.Find("pack3"),iTween.Hash("x",-0.889f,"y",-1.788f,"islocal",true,"time",2f, "easetype", iTween.EaseType.linear));
	
	yield return new WaitForSeconds(2f);
	wheel_stop();
	GameObject.Find("pack3").GetComponent<tk2dButton> ().enabled =true;
	GameObject.Find("pack3").AddComponent<ScaleBtnEffect>();
	}

IEnumerator pack3_action()
	{
	yield return new WaitForSeconds(0.1f);
	iTween.MoveTo(GameObject.Find("pack3"),iTween.Hash("path",iTweenPath.GetPath("pack_path"),"time",1f, "easetype", iTween.EaseType.linear));
	iTween.ScaleTo(GameObject.Find("pack3"),iTween.Hash("x",0.7f,"y",0.7f,"islocal",true,"time",1f, "easetype", iTween.EaseType.linear));
	
	yield return new WaitForSeconds(1f);
	celebrations();
	yield return new WaitForSeconds(2.5f);
	
	GameObject.Find("next").GetComponent<tk2dSprite>().color=new Color(1f,1f,1f,1f);
	GameObject.Find("next").GetComponent<tk2dButton> ().enabled =true;
	}


void Update () 
	{
	
	}

void wheel_rotate()
	{
	GameObject.Find("machine_s").GetComponent<AudioSource> ().Play();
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
/// Stops the sound and pauses the ten tweens where they are, so the next wheel_rotate carries on
/// the ping-pong from that angle.
/// </summary>
void wheel_stop()
	{
	GameObject.Find("machine_s").GetComponent<AudioSource> ().Stop();
	iTween.Pause(GameObject.Find("w1"));
	iTween.Pause(GameObject.Find("w2"));
	iTween.Pause(GameObject.Find("w3"));
	iTween.Pause(GameObject.Find("w4"));
	iTween.Pause(GameObject.Find("w5"));
	iTween.Pause(GameObject.Find("w6"));
	iTween.Pause(GameObject.Find("w7"));
	iTween.Pause(GameObject.Find("w8"));
	iTween.Pause(GameObject.Find("w9"));
	iTween.Pause(GameObject.Find("w10"));

	}

void celebrations()
	{
	GameObject.Find("task_s").GetComponent<AudioSource> ().Play();
	GameObject.Find("taskparticles").GetComponent<ParticleSystem> ().Play();
	}
void next()
	{
	SceneManager.LoadScene(16);//Next scene is loaded.
	}
}
