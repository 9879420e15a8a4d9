/*
 * Runs a fixed sequence of controls in a tank scene, where each control is enabled only once the
 * one before it has finished. wheel1 turns its wheel, and wheel2 fills liquid1 and liquid2.
 * handle1 and handle2 each drain one liquid with particles and sound, and btn_on raises count by 5
 * per press until it reaches 80. The wheel and handle handlers disable their own tk2dButton and
 * hide their ind_ indicator by scaling it to 0. Each then starts a coroutine that ends by enabling
 * the next control and showing its indicator.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine.UI;
using UnityEngine;

public class cooling_tank : MonoBehaviour
{
    /// <summary>
    /// Value shown in temp_text, starting from its serialized value and rising by 5 per press. The
    /// end test checks for exactly 80, so from 0 it takes 16 presses. A start above 80 or not a
    /// multiple of 5 never reaches it.
    /// </summary>
    public int count;
    public Text temp_text;
	// Use this for initialization
	void Start()
	{
        // Opens the sequence by enabling wheel1 and showing its indicator at full scale.
        GameObject.Find("wheel1").GetComponent<tk2dButton>().enabled = true;
        // Assigning a Vector2 to localScale sets the z scale to 0.
        GameObject.Find("ind_wheel1").transform.localScale = new Vector2(1,1);
    }
	
    void wheel1()
    {
        GameObject.Find("wheel1").GetComponent<tk2dButton>().enabled = false;
        GameObject.Find("ind_wheel1").transform.localScale = new Vector2(0, 0);
        StartCoroutine("wheel1_action");
    }
    IEnumerator wheel1_action()
    {
        // The rotation aims at -1500 degrees over 4 s but is paused after 2 s, leaving it halfway,
        // about -750 degrees from a z of 0.
        iTween.RotateTo(GameObject.Find("wheel1"), iTween.Hash("z", -1500f, "time", 4f, "easetype", iTween.EaseType.linear));
        yield return new WaitForSeconds(2f);
        iTween.Pause(GameObject.Find("wheel1"));
        GameObject.Find("wheel2").GetComponent<tk2dButton>().enabled = true;
        GameObject.Find("ind_wheel2").transform.localScale = new Vector2(1, 1);
    }
    void wheel2()
    {
        GameObject.Find("wheel2").GetComponent<tk2dButton>().enabled = false;
        GameObject.Find("ind_wheel2").transform.localScale = new Vector2(0, 0);
        StartCoroutine("wheel2_action");
    }
    IEnumerator wheel2_action()
    {
        // Both liquids grow to a y scale of 1 over 3 s. The 3-second wait below lets them finish
        // before handle1 is enabled.
        iTween.ScaleTo(GameObject.Find("liquid1"), iTween.Hash("y", 1f,  "time", 3f, "easetype", iTween.EaseType.linear));
        iTween.ScaleTo(GameObject.Find("liquid2"), iTween.Hash("y", 1f, "time", 3f, "easetype", iTween.EaseType.linear));
        iTween.RotateTo(GameObject.Find("wheel2"), iTween.Hash("z", -1500f, "time", 4f, "easetype", iTween.EaseType.linear));
        yield return new WaitForSeconds(3f);
        // Pausing at 3 s stops wheel2 three quarters of the way through its 4-second turn.
        iTween.Pause(GameObject.Find("wheel2"));
        GameObject.Find("handle1").GetComponent<tk2dButton>().enabled = true;
        GameObject.Find("ind_handle1").transform.localScale = new Vector2(1, 1);
    }
    void handle1()
    {
        GameObject.Find("handle1").GetComponent<tk2dButton>().enabled = false;
        GameObject.Find("ind_handle1").transform.localScale = new Vector2(0, 0);
        StartCoroutine("handle1_action");
    }
    IEnumerator handle1_action()
    {
        yield return new WaitForSeconds(0.1f);
        // handle11 and handle22 stand in for the pulled handles; the original handle is hidden by
        // scaling it to 0.
        GameObject.Find("handle11").transform.localScale = new Vector2(1, 1);
        GameObject.Find("handle1").transform.localScale = new Vector2(0, 0);
        GameObject.Find("tank_particle1").GetComponent<ParticleSystem>().Play();
        GameObject.Find("gum_s").GetComponent<AudioSource>().Play();
        // liquid2 drains to a y scale of 0 over the same 3 s that the particles and sound run.
        iTween.ScaleTo(GameObject.Find("liquid2"), iTween.Hash("y", 0f, "time", 3f, "easetype", iTween.EaseType.linear));
        yield return new WaitForSeconds(3f);
        GameObject.Find("tank_particle1").GetComponent<ParticleSystem>().Stop();
        GameObject.Find("gum_s").GetComponent<AudioSource>().Stop();
        // Adds one more second before handle2 is offered.
        yield return new WaitForSeconds(1f);
        GameObject.Find("handle2").GetComponent<tk2dButton>().enabled = true;
        GameObject.Find("ind_handle2").transform.localScale = new Vector2(1, 1);
    }
    void handle2()
    {
        GameObject.Find("handle2").GetComponent<tk2dButton>().enabled = false;
        GameObject.Find("ind_handle2").transform.localScale = new Vector2(0, 0);
        StartCoroutine("handle2_action");
    }
    IEnumerator handle2_action()
    {
        yield return new WaitForSeconds(0.1f);
        GameObject.Find("handle22").transform.localScale = new Vector2(1, 1);
        GameObject.Find("handle2").transform.localScale = new Vector2(0, 0);
        GameObject.Find("tank_particle2").GetComponent<ParticleSystem>().Play();
        GameObject.Find("gum_s").GetComponent<AudioSource>().Play();
        // handle2 drains liquid1, the other liquid, in the same way.
        iTween.ScaleTo(GameObject.Find("liquid1"), iTween.Hash("y", 0f, "time", 3f, "easetype", iTween.EaseType.linear));
        yield return new WaitForSeconds(3f);
        GameObject.Find("tank_particle2").GetComponent<ParticleSystem>().Stop();
        GameObject.Find("gum_s").GetComponent<AudioSource>().Stop();
        yield return new WaitForSeconds(1f);
        GameObject.Find("btn_on").GetComponent<tk2dButton>().enabled = true;
        GameObject.Find("ind_btn").transform.localScale = new Vector2(1, 1);
    }
    void btn_on()
    {
        // btn_on does not disable the button, so each press starts its own coroutine and adds 5
        // after 0.1 s.
        StartCoroutine("btn_action");
    }
    IEnumerator btn_action()
    {
        yield return new WaitForSeconds(0.1f);
        count = (count+5);
        temp_text.text = count.ToString();
        // Only the press that lands exactly on 80 runs the ending. The button is disabled before
        // the waits that follow.
        if (count == 80)
        {
            GameObject.Find("btn_on").GetComponent<tk2dButton>().enabled = false;
            GameObject.Find("ind_btn").transform.localScale = new Vector2(0, 0);
            yield return new WaitForSeconds(1f);
            // The layer's x scale grows to 1 over 3 s, and the 3-second wait lets it finish before
            // the celebration.
            iTween.ScaleTo(GameObject.Find("layer"), iTween.Hash("x", 1f, "time", 3f, "easetype", iTween.EaseType.linear));
            yield return new WaitForSeconds(3f);
            celebrations();
            yield return new WaitForSeconds(2.5f);
            GameObject.Find("next").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 1);
            GameObject.Find("next").GetComponent<tk2dButton>().enabled = true;
        }

    }

        // Update is called once per frame
        void Update()
	{

	}
    /// <summary>
    /// Loads the scene at build index 12.
    /// </summary>
    void next()
    {
        UnityEngine.SceneManagement.SceneManager.LoadScene(12);
    }

    void celebrations()
    {
        GameObject.Find("task_s").GetComponent<AudioSource>().Play();
        GameObject.Find("taskparticles").GetComponent<ParticleSystem>().Play();
    }
}
