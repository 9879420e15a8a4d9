/*
 * Lets the player drag 2D sprites by mouse or touch, and drop a fixed set of named lids, bowls and
 * packets onto target areas. On press, the object's position goes into a static that every Drag
 * shares. The press also lifts the sprite's sorting order, pauses its iTween animation, shows a
 * matching indicator and plays a pick sound. While dragging, the object follows the cursor. Once
 * its position lies inside the renderer bounds of its target, the component destroys itself, hides
 * the indicator and calls the matching method on a controller object. Releasing a drag that never
 * reached a target sends the object back, restoring its sorting order and animation; three events
 * fire after each phase.
 */
using System;
using UnityEngine;

/// <summary>
/// Unity only sends OnMouseDown, OnMouseDrag and OnMouseUp to objects whose collider the pointer
/// ray hits, and this attribute makes Unity add a BoxCollider2D when the component is added.
/// </summary>
[RequireComponent(typeof(BoxCollider2D))]
public class Drag : MonoBehaviour
{
	public GameObject Rect1;
	/// <summary>
	/// Never assigned in this class, so its z is 0 and every ScreenToWorldPoint call below uses
	/// depth 0; with an orthographic camera the resulting x and y do not depend on that depth.
	/// </summary>
	private Vector3 screenPoint;
	/// <summary>
	/// World-space gap between the object and the cursor, captured at press so the object keeps its
	/// grip point instead of jumping to centre on the cursor; e.g. object at (2, 1) and cursor at
	/// (1.5, 0.5) gives (0.5, 0.5), so the object stays up and right of the cursor by that amount.
	/// </summary>
	private Vector3 offset;

	/// <summary>
	/// Static, so every Drag instance shares this one slot and each press overwrites it. Being a
	/// Vector2, it drops z, and restoring it on release puts the object at z 0.
	/// </summary>
	public static Vector2 setPosOnUP;



	/// <summary>
	/// Each event is raised with no arguments at the end of its callback, after the name-specific
	/// handling; the null checks let the callbacks run with no subscribers.
	/// </summary>
	public event Action ActionDownEvent;
	public event Action ActionMoveEvent;
	public event Action ActionUpEvent;
	//获取被拖拽物体原始位置

	void OnMouseDown()
	{
		// Object position minus the cursor's world point at press time; OnMouseDrag adds this back
		// to the cursor point each frame.
		offset = transform.gameObject.transform.position - Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z));
		// Saved before any branch runs so OnMouseUp can send the object back here if no drop
		// happens.
		Drag.setPosOnUP = transform.gameObject.transform.position;
		// Each named branch sets sorting order 10 so the held sprite draws above the order 3 it
		// gets on release. It also pauses the object's iTween so the tween does not fight the
		// drag, forces scale to 1 in case the tween left it scaled, shows the paired indicator by
		// scaling it to 1, and plays the pick sound.
		if (transform.name == "lid1")
		{
			GameObject.Find("lid1").GetComponent<tk2dSprite>().SortingOrder = 10;
			iTween.Pause(GameObject.Find("lid1"));
			GameObject.Find("lid1").transform.localScale = new Vector2(1f, 1f);
			GameObject.Find("ind_lid1").transform.localScale = new Vector2(1f, 1f);
			GameObject.Find("pick_s").GetComponent<AudioSource>().Play();

		}
		if (transform.name == "lid2")
		{
			GameObject.Find("lid2").GetComponent<tk2dSprite>().SortingOrder = 10;
			iTween.Pause(GameObject.Find("lid2"));
			GameObject.Find("lid2").transform.localScale = new Vector2(1f, 1f);
			GameObject.Find("ind_lid2").transform.localScale = new Vector2(1f, 1f);
			GameObject.Find("pick_s").GetComponent<AudioSource>().Play();

		}
		if (transform.name == "lid3")
		{
			GameObject.Find("lid3").GetComponent<tk2dSprite>().SortingOrder = 10;
			iTween.Pause(GameObject.Find("lid3"));
			GameObject.Find("lid3").transform.localScale = new Vector2(1f, 1f);
			GameObject.Find("ind_lid3").transform.localScale = new Vector2(1f, 1f);
			GameObject.Find("pick_s").GetComponent<AudioSource>().Play();

		}
		// Bowls 1 to 4 all show the shared ind_bowl1 indicator, and bowls 5 to 8 below use
		// ind_bowl2, matching the two target areas they drop into.
		if (transform.name == "bowl1")
		{
			GameObject.Find("bowl1").GetComponent<tk2dSprite>().SortingOrder = 10;
			iTween.Pause(GameObject.Find("bowl1"));
			GameObject.Find("bowl1").transform.localScale = new Vector2(1f, 1f);
			GameObject.Find("ind_bowl1").transform.localScale = new Vector2(1f, 1f);
			GameObject.Find("pick_s").GetComponent<AudioSource>().Play();

		}
		if (transform.name == "bowl2")
		{
			GameObject.Find("bowl2").GetComponent<tk2dSprite>().SortingOrder = 10;
			iTween.Pause(GameObject.Find("bowl2"));
			GameObject.Find("bowl2").transform.localScale = new Vector2(1f, 1f);
			GameObject.Find("ind_bowl1").transform.localScale = new Vector2(1f, 1f);
			GameObject.Find("pick_s").GetComponent<AudioSource>().Play();

		}
		if (transform.name == "bowl3")
		{
			GameObject.Find("bowl3").GetComponent<tk2dSprite>().SortingOrder = 10;
			iTween.Pause(GameObject.Find("bowl3"));
			GameObject.Find("bowl3").transform.localScale = new Vector2(1f, 1f);
			GameObject.Find("ind_bowl1").transform.localScale = new Vector2(1f, 1f);
			GameObject.Find("pick_s").GetComponent<AudioSource>().Play();

		}
		if (transform.name == "bowl4")
		{
			GameObject.Find("bowl4").GetComponent<tk2dSprite>().SortingOrder = 10;
			iTween.Pause(GameObject.Find("bowl4"));
			GameObject.Find("bowl4").transform.localScale = new Vector2(1f, 1f);
			GameObject.Find("ind_bowl1").transform.localScale = new Vector2(1f, 1f);
			GameObject.Find("pick_s").GetComponent<AudioSource>().Play();

		}
		if (transform.name == "bowl5")
		{
			GameObject.Find("bowl5").GetComponent<tk2dSprite>().SortingOrder = 10;
			iTween.Pause(GameObject.Find("bowl5"));
			GameObject.Find("bowl5").transform.localScale = new Vector2(1f, 1f);
			GameObject.Find("ind_bowl2").transform.localScale = new Vector2(1f, 1f);
			GameObject.Find("pick_s").GetComponent<AudioSource>().Play();

		}
		if (transform.name == "bowl6")
		{
			GameObject.Find("bowl6").GetComponent<tk2dSprite>().SortingOrder = 10;
			iTween.Pause(GameObject.Find("bowl6"));
			GameObject.Find("bowl6").transform.localScale = new Vector2(1f, 1f);
			GameObject.Find("ind_bowl2").transform.localScale = new Vector2(1f, 1f);
			GameObject.Find("pick_s").GetComponent<AudioSource>().Play();

		}
		if (transform.name == "bowl7")
		{
			GameObject.Find("bowl7").GetComponent<tk2dSprite>().SortingOrder = 10;
			iTween.Pause(GameObject.Find("bowl7"));
			GameObject.Find("bowl7").transform.localScale = new Vector2(1f, 1f);
			GameObject.Find("ind_bowl2").transform.localScale = new Vector2(1f, 1f);
			GameObject.Find("pick_s").GetComponent<AudioSource>().Play();

		}
		if (transform.name == "bowl8")
		{
			GameObject.Find("bowl8").GetComponent<tk2dSprite>().SortingOrder = 10;
			iTween.Pause(GameObject.Find("bowl8"));
			GameObject.Find("bowl8").transform.localScale = new Vector2(1f, 1f);
			GameObject.Find("ind_bowl2").transform.localScale = new Vector2(1f, 1f);
			GameObject.Find("pick_s").GetComponent<AudioSource>().Play();

		}
		// Both packets use the single arrow object as their indicator.
		if (transform.name == "packet1")
		{
			GameObject.Find("packet1").GetComponent<tk2dSprite>().SortingOrder = 10;
			iTween.Pause(GameObject.Find("packet1"));
			GameObject.Find("packet1").transform.localScale = new Vector2(1f, 1f);
			GameObject.Find("arrow").transform.localScale = new Vector2(1f, 1f);
			GameObject.Find("pick_s").GetComponent<AudioSource>().Play();

		}
		if (transform.name == "packet2")
		{
			GameObject.Find("packet2").GetComponent<tk2dSprite>().SortingOrder = 10;
			iTween.Pause(GameObject.Find("packet2"));
			GameObject.Find("packet2").transform.localScale = new Vector2(1f, 1f);
			GameObject.Find("arrow").transform.localScale = new Vector2(1f, 1f);
			GameObject.Find("pick_s").GetComponent<AudioSource>().Play();

		}





		// Raised after the press setup above, so subscribers see the raised sorting order and
		// paused tween.
		if (ActionDownEvent != null)
		{
			ActionDownEvent();
		}
	}

	void OnMouseDrag()
	{

		// A global input setting, turned off again on every drag frame rather than once.
		Input.multiTouchEnabled = false;
		// Cursor world point plus the press offset gives the new position, which is applied before
		// the drop test so the test uses where the object now is.
		Vector3 curPosition = Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z)) + offset;
		transform.gameObject.transform.position = curPosition;

				// The drop test is a strict point-in-rectangle check of the object's position
				// against the world-space renderer bounds of the target; z is ignored. E.g. with
				// rct1 spanning x 2 to 4 and y -1 to 1, a position of (3, 0) hits, while (4, 0) on
				// the edge misses.
				if (transform.name == "lid1")
				{
					if (curPosition.x > GameObject.Find("rct1").GetComponent<Renderer>().bounds.min.x)
					{
						if (curPosition.x < GameObject.Find("rct1").GetComponent<Renderer>().bounds.max.x)
						{
							if (curPosition.y > GameObject.Find("rct1").GetComponent<Renderer>().bounds.min.y)
							{
								if (curPosition.y < GameObject.Find("rct1").GetComponent<Renderer>().bounds.max.y)
								{
									// Destroy removes the Drag found by this name, which is this
									// component when the name is unique, and it takes effect at
									// the end of the frame. From then on no more drag callbacks
									// arrive, and OnMouseUp does not run for this drag, so the
									// snap-back and sorting/tween reset there are skipped and the
									// object stays where it was dropped.
									Destroy(GameObject.Find("lid1").GetComponent<Drag>());
									GameObject.Find("ind_lid1").transform.localScale = new Vector2(0f, 0f);
									// Hands the completed drop to the controller on the
									// bowl_capping object; what happens next is decided by that
									// method.
									GameObject.Find("bowl_capping").GetComponent<bowl_capping>().lid1();
								}
							}
						}
					}
				}

		// lid2 uses target rct2 and lid3 below uses rct3, so each lid has its own target area,
		// unlike the bowls.
		if (transform.name == "lid2")
		{
			if (curPosition.x > GameObject.Find("rct2").GetComponent<Renderer>().bounds.min.x)
			{
				if (curPosition.x < GameObject.Find("rct2").GetComponent<Renderer>().bounds.max.x)
				{
					if (curPosition.y > GameObject.Find("rct2").GetComponent<Renderer>().bounds.min.y)
					{
						if (curPosition.y < GameObject.Find("rct2").GetComponent<Renderer>().bounds.max.y)
						{
							Destroy(GameObject.Find("lid2").GetComponent<Drag>());
							GameObject.Find("ind_lid2").transform.localScale = new Vector2(0f, 0f);
							GameObject.Find("bowl_capping").GetComponent<bowl_capping>().lid2();

						}
					}
				}
			}
		}


		if (transform.name == "lid3")
		{
			if (curPosition.x > GameObject.Find("rct3").GetComponent<Renderer>().bounds.min.x)
			{
				if (curPosition.x < GameObject.Find("rct3").GetComponent<Renderer>().bounds.max.x)
				{
					if (curPosition.y > GameObject.Find("rct3").GetComponent<Renderer>().bounds.min.y)
					{
						if (curPosition.y < GameObject.Find("rct3").GetComponent<Renderer>().bounds.max.y)
						{
							Destroy(GameObject.Find("lid3").GetComponent<Drag>());
							GameObject.Find("ind_lid3").transform.localScale = new Vector2(0f, 0f);
							GameObject.Find("bowl_capping").GetComponent<bowl_capping>().lid3();

						}
					}
				}
			}
		}


		// Bowls 1 to 4 share target rct1 and report to the boxing controller, each through its own
		// numbered method.
		if (transform.name == "bowl1")
		{
			if (curPosition.x > GameObject.Find("rct1").GetComponent<Renderer>().bounds.min.x)
			{
				if (curPosition.x < GameObject.Find("rct1").GetComponent<Renderer>().bounds.max.x)
				{
					if (curPosition.y > GameObject.Find("rct1").GetComponent<Renderer>().bounds.min.y)
					{
						if (curPosition.y < GameObject.Find("rct1").GetComponent<Renderer>().bounds.max.y)
						{
							Destroy(GameObject.Find("bowl1").GetComponent<Drag>());
							GameObject.Find("ind_bowl1").transform.localScale = new Vector2(0f, 0f);
							GameObject.Find("boxing").GetComponent<boxing>().bowl1();

						}
					}
				}
			}
		}

		if (transform.name == "bowl2")
		{
			if (curPosition.x > GameObject.Find("rct1").GetComponent<Renderer>().bounds.min.x)
			{
				if (curPosition.x < GameObject.Find("rct1").GetComponent<Renderer>().bounds.max.x)
				{
					if (curPosition.y > GameObject.Find("rct1").GetComponent<Renderer>().bounds.min.y)
					{
						if (curPosition.y < GameObject.Find("rct1").GetComponent<Renderer>().bounds.max.y)
						{
							Destroy(GameObject.Find("bowl2").GetComponent<Drag>());
							GameObject.Find("ind_bowl1").transform.localScale = new Vector2(0f, 0f);
							GameObject.Find("boxing").GetComponent<boxing>().bowl2();

						}
					}
				}
			}
		}

		if (transform.name == "bowl3")
		{
			if (curPosition.x > GameObject.Find("rct1").GetComponent<Renderer>().bounds.min.x)
			{
				if (curPosition.x < GameObject.Find("rct1").GetComponent<Renderer>().bounds.max.x)
				{
					if (curPosition.y > GameObject.Find("rct1").GetComponent<Renderer>().bounds.min.y)
					{
						if (curPosition.y < GameObject.Find("rct1").GetComponent<Renderer>().bounds.max.y)
						{
							Destroy(GameObject.Find("bowl3").GetComponent<Drag>());
							GameObject.Find("ind_bowl1").transform.localScale = new Vector2(0f, 0f);
							GameObject.Find("boxing").GetComponent<boxing>().bowl3();

						}
					}
				}
			}
		}

		if (transform.name == "bowl4")
		{
			if (curPosition.x > GameObject.Find("rct1").GetComponent<Renderer>().bounds.min.x)
			{
				if (curPosition.x < GameObject.Find("rct1").GetComponent<Renderer>().bounds.max.x)
				{
					if (curPosition.y > GameObject.Find("rct1").GetComponent<Renderer>().bounds.min.y)
					{
						if (curPosition.y < GameObject.Find("rct1").GetComponent<Renderer>().bounds.max.y)
						{
							Destroy(GameObject.Find("bowl4").GetComponent<Drag>());
							GameObject.Find("ind_bowl1").transform.localScale = new Vector2(0f, 0f);
							GameObject.Find("boxing").GetComponent<boxing>().bowl4();

						}
					}
				}
			}
		}

		// Bowls 5 to 8 share target rct2, the same boxing controller, and indicator ind_bowl2.
		if (transform.name == "bowl5")
		{
			if (curPosition.x > GameObject.Find("rct2").GetComponent<Renderer>().bounds.min.x)
			{
				if (curPosition.x < GameObject.Find("rct2").GetComponent<Renderer>().bounds.max.x)
				{
					if (curPosition.y > GameObject.Find("rct2").GetComponent<Renderer>().bounds.min.y)
					{
						if (curPosition.y < GameObject.Find("rct2").GetComponent<Renderer>().bounds.max.y)
						{
							Destroy(GameObject.Find("bowl5").GetComponent<Drag>());
							GameObject.Find("ind_bowl2").transform.localScale = new Vector2(0f, 0f);
							GameObject.Find("boxing").GetComponent<boxing>().bowl5();

						}
					}
				}
			}
		}

		if (transform.name == "bowl6")
		{
			if (curPosition.x > GameObject.Find("rct2").GetComponent<Renderer>().bounds.min.x)
			{
				if (curPosition.x < GameObject.Find("rct2").GetComponent<Renderer>().bounds.max.x)
				{
					if (curPosition.y > GameObject.Find("rct2").GetComponent<Renderer>().bounds.min.y)
					{
						if (curPosition.y < GameObject.Find("rct2").GetComponent<Renderer>().bounds.max.y)
						{
							Destroy(GameObject.Find("bowl6").GetComponent<Drag>());
							GameObject.Find("ind_bowl2").transform.localScale = new Vector2(0f, 0f);
							GameObject.Find("boxing").GetComponent<boxing>().bowl6();

						}
					}
				}
			}
		}

		if (transform.name == "bowl7")
		{
			if (curPosition.x > GameObject.Find("rct2").GetComponent<Renderer>().bounds.min.x)
			{
				if (curPosition.x < GameObject.Find("rct2").GetComponent<Renderer>().bounds.max.x)
				{
					if (curPosition.y > GameObject.Find("rct2").GetComponent<Renderer>().bounds.min.y)
					{
						if (curPosition.y < GameObject.Find("rct2").GetComponent<Renderer>().bounds.max.y)
						{
							Destroy(GameObject.Find("bowl7").GetComponent<Drag>());
							GameObject.Find("ind_bowl2").transform.localScale = new Vector2(0f, 0f);
							GameObject.Find("boxing").GetComponent<boxing>().bowl7();

						}
					}
				}
			}
		}

		if (transform.name == "bowl8")
		{
			if (curPosition.x > GameObject.Find("rct2").GetComponent<Renderer>().bounds.min.x)
			{
				if (curPosition.x < GameObject.Find("rct2").GetComponent<Renderer>().bounds.max.x)
				{
					if (curPosition.y > GameObject.Find("rct2").GetComponent<Renderer>().bounds.min.y)
					{
						if (curPosition.y < GameObject.Find("rct2").GetComponent<Renderer>().bounds.max.y)
						{
							Destroy(GameObject.Find("bowl8").GetComponent<Drag>());
							GameObject.Find("ind_bowl2").transform.localScale = new Vector2(0f, 0f);
							GameObject.Find("boxing").GetComponent<boxing>().bowl8();

						}
					}
				}
			}
		}


		// Both packets drop onto rct2 and report to the truck_loading controller; each successful
		// drop hides the shared arrow.
		if (transform.name == "packet1")
		{
			if (curPosition.x > GameObject.Find("rct2").GetComponent<Renderer>().bounds.min.x)
			{
				if (curPosition.x < GameObject.Find("rct2").GetComponent<Renderer>().bounds.max.x)
				{
					if (curPosition.y > GameObject.Find("rct2").GetComponent<Renderer>().bounds.min.y)
					{
						if (curPosition.y < GameObject.Find("rct2").GetComponent<Renderer>().bounds.max.y)
						{
							Destroy(GameObject.Find("packet1").GetComponent<Drag>());
							GameObject.Find("arrow").transform.localScale = new Vector2(0f, 0f);
							GameObject.Find("truck_loading").GetComponent<truck_loading>().packet1();

						}
					}
				}
			}
		}

		if (transform.name == "packet2")
		{
			if (curPosition.x > GameObject.Find("rct2").GetComponent<Renderer>().bounds.min.x)
			{
				if (curPosition.x < GameObject.Find("rct2").GetComponent<Renderer>().bounds.max.x)
				{
					if (curPosition.y > GameObject.Find("rct2").GetComponent<Renderer>().bounds.min.y)
					{
						if (curPosition.y < GameObject.Find("rct2").GetComponent<Renderer>().bounds.max.y)
						{
							Destroy(GameObject.Find("packet2").GetComponent<Drag>());
							GameObject.Find("arrow").transform.localScale = new Vector2(0f, 0f);
							GameObject.Find("truck_loading").GetComponent<truck_loading>().packet2();

						}
					}
				}
			}
		}
		



		// This still fires on the frame a drop succeeds, because the Destroy above has not yet
		// taken effect.
		if (ActionMoveEvent != null)
		{
			ActionMoveEvent();
		}
	}

	void OnMouseUp()
	{
		// Makes the cursor visible on release; nothing in this class hides it.
		Cursor.visible = true;
		// Sends the object back to the position saved at press, so any drag that did not end in a
		// drop leaves the object where it started. Since the value is shared, it is the position
		// from the most recent press on any Drag.
		transform.gameObject.transform.position = Drag.setPosOnUP;
		// Each named branch undoes its press setup: sorting order back to 3, indicator hidden by
		// scaling it to 0, and the paused iTween resumed.
		if (transform.name == "lid1")
		{
			GameObject.Find("lid1").GetComponent<tk2dSprite>().SortingOrder = 3;
			GameObject.Find("ind_lid1").transform.localScale = new Vector2(0f, 0f);
			iTween.Resume(GameObject.Find("lid1"));
		}
		if (transform.name == "lid2")
		{
			GameObject.Find("lid2").GetComponent<tk2dSprite>().SortingOrder = 3;
			GameObject.Find("ind_lid2").transform.localScale = new Vector2(0f, 0f);
			iTween.Resume(GameObject.Find("lid2"));
		}
		if (transform.name == "lid3")
		{
			GameObject.Find("lid3").GetComponent<tk2dSprite>().SortingOrder = 3;
			GameObject.Find("ind_lid3").transform.localScale = new Vector2(0f, 0f);
			iTween.Resume(GameObject.Find("lid3"));
		}
		if (transform.name == "bowl1")
		{
			GameObject.Find("bowl1").GetComponent<tk2dSprite>().SortingOrder = 3;
			GameObject.Find("ind_bowl1").transform.localScale = new Vector2(0f, 0f);
			iTween.Resume(GameObject.Find("bowl1"));
		}
		if (transform.name == "bowl2")
		{
			GameObject.Find("bowl2").GetComponent<tk2dSprite>().SortingOrder = 3;
			GameObject.Find("ind_bowl1").transform.localScale = new Vector2(0f, 0f);
			iTween.Resume(GameObject.Find("bowl2"));
		}
		if (transform.name == "bowl3")
		{
			GameObject.Find("bowl3").GetComponent<tk2dSprite>().SortingOrder = 3;
			GameObject.Find("ind_bowl1").transform.localScale = new Vector2(0f, 0f);
			iTween.Resume(GameObject.Find("bowl3"));
		}
		if (transform.name == "bowl4")
		{
			GameObject.Find("bowl4").GetComponent<tk2dSprite>().SortingOrder = 3;
			GameObject.Find("ind_bowl1").transform.localScale = new Vector2(0f, 0f);
			iTween.Resume(GameObject.Find("bowl4"));
		}
		if (transform.name == "bowl5")
		{
			GameObject.Find("bowl5").GetComponent<tk2dSprite>().SortingOrder = 3;
			GameObject.Find("ind_bowl2").transform.localScale = new Vector2(0f, 0f);
			iTween.Resume(GameObject.Find("bowl5"));
		}
		if (transform.name == "bowl6")
		{
			GameObject.Find("bowl6").GetComponent<tk2dSprite>().SortingOrder = 3;
			GameObject.Find("ind_bowl2").transform.localScale = new Vector2(0f, 0f);
			iTween.Resume(GameObject.Find("bowl6"));
		}
		if (transform.name == "bowl7")
		{
			GameObject.Find("bowl7").GetComponent<tk2dSprite>().SortingOrder = 3;
			GameObject.Find("ind_bowl2").transform.localScale = new Vector2(0f, 0f);
			iTween.Resume(GameObject.Find("bowl7"));
		}
		if (transform.name == "bowl8")
		{
			GameObject.Find("bowl8").GetComponent<tk2dSprite>().SortingOrder = 3;
			GameObject.Find("ind_bowl2").transform.localScale = new Vector2(0f, 0f);
			iTween.Resume(GameObject.Find("bowl8"));
		}
		// Hiding the arrow here also hides it for the other packet, since they share it.
		if (transform.name == "packet1")
		{
			GameObject.Find("packet1").GetComponent<tk2dSprite>().SortingOrder = 3;
			GameObject.Find("arrow").transform.localScale = new Vector2(0f, 0f);
			iTween.Resume(GameObject.Find("packet1"));
		}
		if (transform.name == "packet2")
		{
			GameObject.Find("packet2").GetComponent<tk2dSprite>().SortingOrder = 3;
			GameObject.Find("arrow").transform.localScale = new Vector2(0f, 0f);
			iTween.Resume(GameObject.Find("packet2"));
		}












		// Raised after the position and sprite state have been restored, so subscribers see the
		// object back at its start.
		if (ActionUpEvent != null)
		{
			ActionUpEvent();
		}
	}
}
