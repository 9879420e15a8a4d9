/*
 * Resets GameManager.Instance.adCount to 0, the counter the loading scene increments to pick its
 * destination, then plays the menu intro. The logo bounces in and its sound plays, then the play
 * button arrives and its sound plays. play loads scene 2; ratebtnaction opens an external store
 * page.
 */
using UnityEngine;
using System.Collections;

using UnityEngine.SceneManagement;//To call a new scene.
using System.Collections.Generic;
public class main_menu : MonoBehaviour 
	{
	void Start () 
		{
		GameManager.Instance.adCount=0;
		StartCoroutine(strt());
		}

	IEnumerator strt()
		{
		yield return new WaitForSeconds(0.1f);
		iTween.MoveTo(GameObject.Find("logo"),iTween.Hash("x",0f,"y",1.03f,"time",1f, "easetype", iTween.EaseType.easeOutBack));
		yield return new WaitForSeconds(1f);
		GameObject.Find("logo_s").GetComponent<AudioSource> ().Play();
		iTween.MoveTo(GameObject.Find("play"),iTween.Hash("x",-1.42f,"y",-2.21f,"time",1f, "easetype", iTween.EaseType.easeOutBounce));
		yield return new WaitForSeconds(1f);
		GameObject.Find("play_s").GetComponent<AudioSource> ().Play();
		}

	//Buttons to activate.
	void play()
		{
		SceneManager.LoadScene(2);//Next scene is loaded.
		}
	void ratebtnaction()
		{
		Application.OpenURL("https://play.google.com/store/apps/details?id=com.sampledev.bubblegum.factory");
		}
	void Update () 
		{
		
		}
	}
