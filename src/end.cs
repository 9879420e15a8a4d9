using UnityEngine;

public class end : MonoBehaviour 
{
    // Use this for initialization
    void  Start() 
	{
        // The ad is requested on entry, before the intro animation starts.
        ShowAds.Instance.ShowChartboost();
        // With islocal, the coordinates are relative to the parent of cyle.
        iTween.MoveTo(GameObject.Find("cyle"), iTween.Hash("x", -1.79f,"y",-0.46f, "islocal", true, "time", 1f, "easetype", iTween.EaseType.linear));
     }
	void  home (){
        UnityEngine.SceneManagement.SceneManager.LoadScene(0);


    }
    /// <summary>
    /// The replay button loads build index 2, and home loads index 0.
    /// </summary>
    void  reply (){
        UnityEngine.SceneManagement.SceneManager.LoadScene(2);

    }

	// Update is called once per frame
	void  Update () {
	}
}
