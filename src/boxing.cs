/*
 * Runs a scene in which eight bowls are brought in one at a time and set down in a grid while
 * seven wheel objects spin. Start sets the wheels looping, and strt slides bowl1 in and then
 * pauses them. Each public bowlN method starts a coroutine that moves and shrinks bowl N into its
 * slot, runs the wheels while bowl N+1 slides in, pauses them again and adds Drag and
 * ScaleBtnEffect to the new bowl. Bowl N+1 receives those components only at the end of bowl N's
 * coroutine, which chains the steps in order. The bowl8 step ends by playing the celebration and
 * enabling the next button.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class boxing : MonoBehaviour
{

	// Use this for initialization
	void Start()
	{
        // Each wheel tweens its z rotation toward -1500 degrees over 4 seconds with linear easing
        // and looping, which is 375 degrees per second from a z of 0. These tweens are created
        // only here and are later paused and resumed, so they keep their place in the loop.
        iTween.RotateTo(GameObject.Find("w1"), iTween.Hash("z", -1500f, "time", 4f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.loop));
        iTween.RotateTo(GameObject.Find("w2"), iTween.Hash("z", -1500f, "time", 4f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.loop));
        iTween.RotateTo(GameObject.Find("w3"), iTween.Hash("z", -1500f, "time", 4f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.loop));
        iTween.RotateTo(GameObject.Find("w4"), iTween.Hash("z", -1500f, "time", 4f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.loop));
        iTween.RotateTo(GameObject.Find("w5"), iTween.Hash("z", -1500f, "time", 4f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.loop));
        iTween.RotateTo(GameObject.Find("w6"), iTween.Hash("z", -1500f, "time", 4f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.loop));
        iTween.RotateTo(GameObject.Find("w7"), iTween.Hash("z", -1500f, "time", 4f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.loop));
        // The coroutine is started by its name as a string, so renaming strt or any bowlN_action
        // also means changing the matching StartCoroutine string.
        StartCoroutine("strt");
    }
    /// <summary>
    /// Brings the first bowl in while the wheels started in Start are still spinning, then stops
    /// them.
    /// </summary>
    IEnumerator strt()
    {
        yield return new WaitForSeconds(0.1f);
        // Only x is given, so bowl1 keeps its y and z as it slides to -1.29. Every later bowl also
        // waits at this x to be dragged.
        iTween.MoveTo(GameObject.Find("bowl1"), iTween.Hash("x", -1.29f,  "time", 1f, "easetype", iTween.EaseType.linear));
        // The 1-second wait matches the 1-second tween, so the wheels stop as the bowl arrives.
        // That is about 1.1 seconds after Start.
        yield return new WaitForSeconds(1f);
        wheel_stop();
        // The components are added only after the move has finished, so bowl1 does not get them
        // while it is still sliding.
        GameObject.Find("bowl1").AddComponent<Drag>();
        GameObject.Find("bowl1").AddComponent<ScaleBtnEffect>();
    }
    /// <summary>
    /// Sets bowl1's sorting order to 3 at once, before its coroutine starts moving it.
    /// </summary>
    public void bowl1()
    {
        GameObject.Find("bowl1").GetComponent<tk2dSprite>().SortingOrder = 3;
        StartCoroutine("bowl1_action");
    }
    /// <summary>
    /// Every bowlN_action follows this pattern. After 0.1 s it moves bowl N to its slot and scales
    /// it to 0.25 over 1 s, then resumes the wheels, slides bowl N+1 to x -1.29, pauses the wheels
    /// and gives bowl N+1 its components. The slots lie in two rows, y -1.65 and -1.29. Bowl1 to
    /// bowl4 use x 2.078 and 1.58, and bowl5 to bowl8 use x 3.44 and 2.94.
    /// </summary>
    IEnumerator bowl1_action()
    {
        yield return new WaitForSeconds(0.1f);
        iTween.MoveTo(GameObject.Find("bowl1"), iTween.Hash("x", 2.078f, "y", -1.65f, "time", 1f, "easetype", iTween.EaseType.linear));
        // ScaleTo sets an absolute scale of 0.25 in x and y, whatever scale the bowl started at.
        iTween.ScaleTo(GameObject.Find("bowl1"), iTween.Hash("x", 0.25f, "y", 0.25f, "time", 1f, "easetype", iTween.EaseType.linear));
        yield return new WaitForSeconds(1f);
        // The wheels turn only while the next bowl slides in, from here until wheel_stop one
        // second later. At 375 degrees per second that is roughly one full turn.
        wheel_rotate();
        iTween.MoveTo(GameObject.Find("bowl2"), iTween.Hash("x", -1.29f, "time", 1f, "easetype", iTween.EaseType.linear));
        yield return new WaitForSeconds(1f);
        wheel_stop();
        GameObject.Find("bowl2").AddComponent<Drag>();
        GameObject.Find("bowl2").AddComponent<ScaleBtnEffect>();
    }
    public void bowl2()
    {
        StartCoroutine("bowl2_action");
    }
    IEnumerator bowl2_action()
    {
        yield return new WaitForSeconds(0.1f);
        iTween.MoveTo(GameObject.Find("bowl2"), iTween.Hash("x", 1.58f, "y", -1.65f, "time", 1f, "easetype", iTween.EaseType.linear));
        iTween.ScaleTo(GameObject.Find("bowl2"), iTween.Hash("x", 0.25f, "y", 0.25f, "time", 1f, "easetype", iTween.EaseType.linear));
        yield return new WaitForSeconds(1f);
        // From bowl2 on, sorting order 3 is set only after the 1-second move, so during the move
        // each bowl draws with its earlier order.
        GameObject.Find("bowl2").GetComponent<tk2dSprite>().SortingOrder = 3;
        wheel_rotate();
        iTween.MoveTo(GameObject.Find("bowl3"), iTween.Hash("x", -1.29f, "time", 1f, "easetype", iTween.EaseType.linear));
        yield return new WaitForSeconds(1f);
        wheel_stop();
        GameObject.Find("bowl3").AddComponent<Drag>();
        GameObject.Find("bowl3").AddComponent<ScaleBtnEffect>();
    }
    public void bowl3()
    {
        StartCoroutine("bowl3_action");
    }
    IEnumerator bowl3_action()
    {
        yield return new WaitForSeconds(0.1f);
        iTween.MoveTo(GameObject.Find("bowl3"), iTween.Hash("x", 2.078f, "y", -1.29f, "time", 1f, "easetype", iTween.EaseType.linear));
        iTween.ScaleTo(GameObject.Find("bowl3"), iTween.Hash("x", 0.25f, "y", 0.25f, "time", 1f, "easetype", iTween.EaseType.linear));
        yield return new WaitForSeconds(1f);
        GameObject.Find("bowl3").GetComponent<tk2dSprite>().SortingOrder = 3;
        wheel_rotate();
        iTween.MoveTo(GameObject.Find("bowl4"), iTween.Hash("x", -1.29f, "time", 1f, "easetype", iTween.EaseType.linear));
        yield return new WaitForSeconds(1f);
        wheel_stop();
        GameObject.Find("bowl4").AddComponent<Drag>();
        GameObject.Find("bowl4").AddComponent<ScaleBtnEffect>();
    }
    public void bowl4()
    {
        StartCoroutine("bowl4_action");
    }
    IEnumerator bowl4_action()
    {
        yield return new WaitForSeconds(0.1f);
        iTween.MoveTo(GameObject.Find("bowl4"), iTween.Hash("x", 1.58f, "y", -1.29f, "time", 1f, "easetype", iTween.EaseType.linear));
        iTween.ScaleTo(GameObject.Find("bowl4"), iTween.Hash("x", 0.25f, "y", 0.25f, "time", 1f, "easetype", iTween.EaseType.linear));
        yield return new WaitForSeconds(1f);
        GameObject.Find("bowl4").GetComponent<tk2dSprite>().SortingOrder = 3;
        wheel_rotate();
        iTween.MoveTo(GameObject.Find("bowl5"), iTween.Hash("x", -1.29f, "time", 1f, "easetype", iTween.EaseType.linear));
        yield return new WaitForSeconds(1f);
        wheel_stop();
        GameObject.Find("bowl5").AddComponent<Drag>();
        GameObject.Find("bowl5").AddComponent<ScaleBtnEffect>();
    }
    public void bowl5()
    {
        StartCoroutine("bowl5_action");
    }
    IEnumerator bowl5_action()
    {
        yield return new WaitForSeconds(0.1f);
        iTween.MoveTo(GameObject.Find("bowl5"), iTween.Hash("x",  3.44f, "y", -1.65f, "time", 1f, "easetype", iTween.EaseType.linear));
        iTween.ScaleTo(GameObject.Find("bowl5"), iTween.Hash("x", 0.25f, "y", 0.25f, "time", 1f, "easetype", iTween.EaseType.linear));
        yield return new WaitForSeconds(1f);
        GameObject.Find("bowl5").GetComponent<tk2dSprite>().SortingOrder = 3;
        wheel_rotate();
        iTween.MoveTo(GameObject.Find("bowl6"), iTween.Hash("x", -1.29f, "time", 1f, "easetype", iTween.EaseType.linear));
        yield return new WaitForSeconds(1f);
        wheel_stop();
        GameObject.Find("bowl6").AddComponent<Drag>();
        GameObject.Find("bowl6").AddComponent<ScaleBtnEffect>();
    }
    public void bowl6()
    {
        StartCoroutine("bowl6_action");
    }
    IEnumerator bowl6_action()
    {
        yield return new WaitForSeconds(0.1f);
        iTween.MoveTo(GameObject.Find("bowl6"), iTween.Hash("x", 2.94f, "y", -1.65f, "time", 1f, "easetype", iTween.EaseType.linear));
        iTween.ScaleTo(GameObject.Find("bowl6"), iTween.Hash("x", 0.25f, "y", 0.25f, "time", 1f, "easetype", iTween.EaseType.linear));
        yield return new WaitForSeconds(1f);
        GameObject.Find("bowl6").GetComponent<tk2dSprite>().SortingOrder = 3;
        wheel_rotate();
        iTween.MoveTo(GameObject.Find("bowl7"), iTween.Hash("x", -1.29f, "time", 1f, "easetype", iTween.EaseType.linear));
        yield return new WaitForSeconds(1f);
        wheel_stop();
        GameObject.Find("bowl7").AddComponent<Drag>();
        GameObject.Find("bowl7").AddComponent<ScaleBtnEffect>();
    }
    public void bowl7()
    {
        StartCoroutine("bowl7_action");
    }
    IEnumerator bowl7_action()
    {
        yield return new WaitForSeconds(0.1f);
        iTween.MoveTo(GameObject.Find("bowl7"), iTween.Hash("x", 3.44f, "y", -1.29f, "time", 1f, "easetype", iTween.EaseType.linear));
        iTween.ScaleTo(GameObject.Find("bowl7"), iTween.Hash("x", 0.25f, "y", 0.25f, "time", 1f, "easetype", iTween.EaseType.linear));
        yield return new WaitForSeconds(1f);
        wheel_rotate();
        iTween.MoveTo(GameObject.Find("bowl8"), iTween.Hash("x", -1.29f, "time", 1f, "easetype", iTween.EaseType.linear));
        GameObject.Find("bowl7").GetComponent<tk2dSprite>().SortingOrder = 3;
        yield return new WaitForSeconds(1f);
        wheel_stop();
        GameObject.Find("bowl8").AddComponent<Drag>();
        GameObject.Find("bowl8").AddComponent<ScaleBtnEffect>();
    }
    public void bowl8()
    {
        StartCoroutine("bowl8_action");
    }

    /// <summary>
    /// The last step has no following bowl, so it leaves the wheels paused and ends the scene's
    /// task instead.
    /// </summary>
    IEnumerator bowl8_action()
    {
        yield return new WaitForSeconds(0.1f);
        iTween.MoveTo(GameObject.Find("bowl8"), iTween.Hash("x", 2.94f, "y", -1.29f, "time", 1f, "easetype", iTween.EaseType.linear));
        iTween.ScaleTo(GameObject.Find("bowl8"), iTween.Hash("x", 0.25f, "y", 0.25f, "time", 1f, "easetype", iTween.EaseType.linear));
        yield return new WaitForSeconds(1f);
        GameObject.Find("bowl8").GetComponent<tk2dSprite>().SortingOrder = 3;
        celebrations();
        // The 2.5-second wait lets the celebration play before the next button appears.
        yield return new WaitForSeconds(2.5f);
        // A color of (1,1,1,1) is opaque white, so the next sprite shows fully with no tint.
        GameObject.Find("next").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 1);
        GameObject.Find("next").GetComponent<tk2dButton>().enabled = true;
    }

    // Update is called once per frame
    void Update()
	{

	}
    /// <summary>
    /// Loads the scene at build index 6. Nothing in this class calls it.
    /// </summary>
    void next()
    {
        UnityEngine.SceneManagement.SceneManager.LoadScene(6);
    }

    /// <summary>
    /// Starts the task sound and particle effect on the objects found by name.
    /// </summary>
    void celebrations()
    {
        GameObject.Find("task_s").GetComponent<AudioSource>().Play();
        GameObject.Find("taskparticles").GetComponent<ParticleSystem>().Play();
    }

    /// <summary>
    /// Resume and Pause act on the iTween tweens already on each wheel, so the looping rotations
    /// from Start carry on where they stopped. The machine sound plays only while the wheels turn.
    /// </summary>
    void wheel_rotate()
    {
        GameObject.Find("machine_s").GetComponent<AudioSource>().Play();
        iTween.Resume(GameObject.Find("w1"));
        iTween.Resume(GameObject.Find("w2"));
        iTween.Resume(GameObject.Find("w3"));
        iTween.Resume(GameObject.Find("w4"));
        iTween.Resume(GameObject.Find("w5"));
        iTween.Resume(GameObject.Find("w6"));
        iTween.Resume(GameObject.Find("w7"));
    }
    /// <summary>
    /// Stops the machine sound and freezes all seven wheels at their current angles until the next
    /// wheel_rotate.
    /// </summary>
    void wheel_stop()
    {
        GameObject.Find("machine_s").GetComponent<AudioSource>().Stop();
        iTween.Pause(GameObject.Find("w1"));
        iTween.Pause(GameObject.Find("w2"));
        iTween.Pause(GameObject.Find("w3"));
        iTween.Pause(GameObject.Find("w4"));
        iTween.Pause(GameObject.Find("w5"));
        iTween.Pause(GameObject.Find("w6"));
        iTween.Pause(GameObject.Find("w7"));
    }
}
