/*
 * Plays the opening of the game from the main menu through story and loading, then the production
 * stages up to the train journey. Along the way it checks positions, rotations, logged sounds and
 * the scene each stage opens next. Tests either Boot from the menu or BootAt a scene index, then
 * feed scripted taps, drags and waits to Run. A tap on an object that isn't ready makes
 * Program.Tap return false. The last three tests check Drag directly: what it tells its listeners,
 * how it locks or returns an item, and that a second packet waits for the first.
 */
using UnityEngine;
using Xunit;
using static Play;

public class MenuToTrainJourneyTests
{
	[Fact]
	public void Start_plays_the_menu_and_story_into_loading_and_wood_cutting()
	{
		Boot();
		// 3 seconds lets the menu fly in. 13 seconds after play covers the story car's whole path,
		// ending at (6, -1) turned to -90 degrees.
		Run("wait 3", "tap play", "wait 13");
		Near(6f, -1f, At("car").position);
		Assert.Equal(-90f, At("car").eulerAngles.z, 3);
		Run("tap next", "wait 6");
		// Only the first five scene and sound lines are compared, so entries logged after wood
		// cutting opens don't matter.
		Assert.Equal(new[] { "scene 0 main_menu", "sound logo_s play", "sound play_s play", "scene 2 story", "scene 1 loading" },
			Engine.log.FindAll(line => line.StartsWith("scene") || line.StartsWith("sound")).GetRange(0, 5));
		Assert.Contains(Engine.log, line => line.StartsWith("admob interstitial") && line.EndsWith(" show"));
		Assert.Equal("scene 3 wood_cutting", LastScene());
	}

	[Fact]
	public void Main_menu_flies_in_logo_and_play_and_its_buttons_work()
	{
		Boot();
		Run("wait 3");
		Near(0f, 1.03f, At("logo").position);
		Near(-1.42f, -2.21f, At("play").position);
		Assert.True(Logged("sound logo_s play") && Logged("sound play_s play"));
		Run("tap rate");
		Assert.Contains(Engine.log, line => line.StartsWith("url https://play.google.com/store/apps/details?id="));
		Run("tap play", "wait 0.1");
		Assert.Equal("scene 2 story", LastScene());
	}

	[Fact]
	public void Story_runs_the_car_along_its_path_and_only_then_opens_next()
	{
		Boot();
		// Starting the story resets adCount, here from 5 to 0, before any loading scene reads it.
		GameManager.Instance.adCount = 5;
		Run("tap play", "wait 7.2");
		Assert.Equal(0, GameManager.Instance.adCount);
		// At 7.2 seconds the car is still on its path, turned to 90 degrees. Next is refused until
		// the path ends and next turns fully opaque white.
		Assert.Equal(90f, At("car").eulerAngles.z, 3);
		Assert.False(Program.Tap("next"));
		Run("wait 5");
		Near(6f, -1f, At("car").position);
		Assert.Equal(-90f, At("car").eulerAngles.z, 3);
		Assert.Equal(new Color(1f, 1f, 1f, 1f), GameObject.Find("next").GetComponent<tk2dSprite>().color);
		Run("tap next", "wait 0.1");
		Assert.Equal("scene 1 loading", LastScene());
	}

	[Fact]
	public void Wood_cutting_makes_three_cuts_then_fills_three_bowls()
	{
		BootAt(3);
		// Empty is called on the cut points and front pieces whose scale is checked later, so a
		// scale of 1 there comes from the cuts and fills made in this run.
		Empty("point1", "point2", "point3", "frnt1", "frnt22", "frnt222");
		Run("tap btn", "wait 1.2");
		Assert.Equal(1.973f, At("saw").position.x, 3);
		// Each saw tap makes one cut. The first two get 6 seconds and the third gets 7, after
		// which the saw has left to x 6 and further saw taps are refused.
		Run("tap saw", "wait 6", "tap saw", "wait 6");
		Assert.True(Logged("sound saw_s play"));
		Near(1f, 1f, At("point1").localScale);
		Near(1f, 1f, At("point2").localScale);
		Run("tap saw", "wait 7");
		Near(1f, 1f, At("point3").localScale);
		Assert.Equal(6f, At("saw").position.x, 3);
		Near(0.99f, -2.064f, At("bowl1").position);
		Assert.False(Program.Tap("saw"));
		// Two wheel taps fill two bowls. Next stays refused until the third bowl is filled and
		// moved off to x 6 and the task sound plays.
		Run("tap wheel", "wait 7", "tap wheel", "wait 7");
		Near(1f, 1f, At("frnt1").localScale);
		Near(1f, 1f, At("frnt22").localScale);
		Near(0.99f, -2.064f, At("bowl3").position);
		Assert.False(Program.Tap("next"));
		Run("tap wheel", "wait 10");
		Near(1f, 1f, At("frnt222").localScale);
		Assert.Equal(6f, At("bowl3").position.x, 3);
		Assert.True(Logged("sound task_s play"));
		Run("tap next", "wait 0.1");
		Assert.Equal("scene 4 bowl_capping", LastScene());
	}

	[Fact]
	public void Bowl_capping_seats_each_dragged_lid_on_its_bowl()
	{
		BootAt(4);
		// Lids are dropped at x 1, -1 and -3. Each lands on its bowl at y -1.26 and becomes that
		// bowl's child.
		Run("wait 5", "drag lid1 1 -1.3", "wait 4", "drag lid2 -1 -1.3", "wait 4", "drag lid3 -3 -1.3", "wait 6");
		Near(0.986f, -1.26f, At("lid1").position);
		Assert.Same(At("bowl1"), At("lid1").parent);
		Near(-1.013f, -1.26f, At("lid2").position);
		Assert.Same(At("bowl2"), At("lid2").parent);
		Near(-2.98f, -1.26f, At("lid3").position);
		Assert.Same(At("bowl3"), At("lid3").parent);
		Run("tap next", "wait 0.1");
		Assert.Equal("scene 5 boxing", LastScene());
	}

	[Fact]
	public void Boxing_shrinks_each_dropped_bowl_into_its_slot_while_the_next_rides_in()
	{
		BootAt(5);
		// Expected x and y of bowls 1 to 8 in their slots. Bowls 1 to 4 are dropped at x 1 and
		// bowls 5 to 8 at x -1, and each ends at a quarter scale.
		float[,] slot = { { 2.078f, -1.65f }, { 1.58f, -1.65f }, { 2.078f, -1.29f }, { 1.58f, -1.29f }, { 3.44f, -1.65f }, { 2.94f, -1.65f }, { 3.44f, -1.29f }, { 2.94f, -1.29f } };
		Run("wait 1.5");
		for (int i = 1; i <= 8; i++)
		{
			Run("drag bowl" + i + (i <= 4 ? " 1 -1.3" : " -1 -1.3"), "wait 2.5");
			Near(slot[i - 1, 0], slot[i - 1, 1], At("bowl" + i).position);
			Near(0.25f, 0.25f, At("bowl" + i).localScale);
			// After each drop, the next bowl must already have ridden in to x -1.29.
			if (i < 8)
				Assert.Equal(-1.29f, At("bowl" + (i + 1)).position.x, 3);
		}
		Run("wait 3", "tap next", "wait 0.1");
		Assert.Equal("scene 6 truck_loading", LastScene());
	}

	[Fact]
	public void Truck_loading_shows_an_ad_and_slides_both_packets_into_the_truck()
	{
		BootAt(6);
		Run("wait 0.5");
		// Truck loading shows a Unity ad within half a second of opening.
		Assert.True(Logged("unity ad show"));
		Run("drag packet1 -1 -1.3", "wait 1.5", "drag packet2 -1 -1.3", "wait 5");
		Near(1.808f, -0.0185f, At("packet1").position);
		Near(0.698f, -0.0185f, At("packet2").position);
		Run("tap next", "wait 0.1");
		Assert.Equal("scene 7 story2", LastScene());
	}

	[Fact]
	public void Train_journey_follows_the_path_celebrates_and_opens_next()
	{
		BootAt(7);
		Run("wait 3.8");
		Assert.Equal(-90f, At("car").eulerAngles.z, 3);
		Run("wait 17");
		Near(5f, -11f, At("car").position);
		Assert.Equal(-90f, At("car").eulerAngles.z, 3);
		// After the path the car rests at (5, -11), and both the task sound and its particles play
		// before next is tapped.
		Assert.True(Logged("sound task_s play") && Logged("particles taskparticles play"));
		Run("tap next", "wait 0.1");
		Assert.Equal("scene 8 resin_boiling", LastScene());
	}

	[Fact]
	public void Drag_locks_an_item_dropped_on_its_target_and_tells_its_listeners()
	{
		BootAt(4);
		Run("wait 5");
		string told = "";
		Drag drag = GameObject.Find("lid1").GetComponent<Drag>();
		drag.ActionDownEvent += () => told += "down ";
		drag.ActionMoveEvent += () => told += "move ";
		drag.ActionUpEvent += () => told += "up ";
		Run("drag lid1 1 -1.3");
		// A drop on the target raises down and move but not up. It then removes the Drag component
		// so the lid can't be picked again, raises its sorting order to 10 and hides the
		// indicator.
		Assert.StartsWith("down move ", told);
		Assert.DoesNotContain("up", told);
		Assert.Null(GameObject.Find("lid1").GetComponent<Drag>());
		Assert.Equal(10, GameObject.Find("lid1").GetComponent<tk2dSprite>().SortingOrder);
		Near(0f, 0f, At("ind_lid1").localScale);
		Assert.True(Logged("sound pick_s play"));
	}

	[Fact]
	public void Drag_dropped_away_from_its_target_puts_the_item_back_and_tells_no_controller()
	{
		BootAt(4);
		Run("wait 5");
		bool up = false;
		GameObject.Find("lid1").GetComponent<Drag>().ActionUpEvent += () => up = true;
		// Dropped away at (0, 2), the lid returns to (3.05, 0.511) at sorting order 3 and up is
		// raised. Drag stays so the lid can be tried again.
		Run("drag lid1 0 2");
		Near(3.05f, 0.511f, At("lid1").position);
		Near(0f, 0f, At("ind_lid1").localScale);
		Assert.Equal(3, GameObject.Find("lid1").GetComponent<tk2dSprite>().SortingOrder);
		Assert.True(up);
		Assert.NotNull(GameObject.Find("lid1").GetComponent<Drag>());
		Vector3 scale = At("lid1").localScale;
		Run("wait 0.2");
		// The lid's scale keeps changing after the failed drop, while lid2 stays at the origin, so
		// no next item is brought in.
		Assert.NotEqual(scale.x, At("lid1").localScale.x);
		Run("wait 3");
		Near(0f, 0f, At("lid2").position);
	}

	[Fact]
	public void Packet2_cannot_be_dragged_before_packet1_is_placed()
	{
		BootAt(6);
		Run("wait 0.5", "drag packet2 -1 -1.3", "wait 2");
		// Before packet1 is placed, a drag on packet2 neither moves it nor plays the pick sound.
		Near(0f, 0f, At("packet2").position);
		Assert.False(Logged("sound pick_s play"));
		Run("drag packet1 -1 -1.3", "wait 1.5", "drag packet2 -1 -1.3", "wait 2");
		Near(0.698f, -0.0185f, At("packet2").position);
	}
}
