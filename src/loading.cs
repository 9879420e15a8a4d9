/*
 * Shows an interstitial ad on start, then after 5 seconds prepares the next one and increments
 * GameManager.Instance.adCount, which main_menu resets to 0. A count of 1 loads scene 3, 2 loads
 * 11, 3 loads 14, and any other count loads nothing.
 */
using UnityEngine;

using UnityEngine.SceneManagement;//To call a new scene.

public class loading : MonoBehaviour 
	{

	void Start () 
		{
		ShowAds.Instance.ShowAdmobInterstitial();

		Invoke("wait",5f);
		
		}

	void wait()
		{
		ShowAds.Instance.InitializeAdmobInterstitial ();
		GameManager.Instance.adCount++;

		if(GameManager.Instance.adCount==1)
			{
			SceneManager.LoadScene(3);
			}

		else if(GameManager.Instance.adCount==2)
			{
			SceneManager.LoadScene(11);
			}

		else if(GameManager.Instance.adCount==3)
			{
			SceneManager.LoadScene(14);
			}
		}
	
	void Update () 
		{
		
		}
	}
