/*
 * Plays the resin boiling, boiling, mixing tank, cooling tank, glycerine and bubble shaping
 * scenes, each booted by its build index. It checks that wheels, handles and buttons work only in
 * their turn and that fills and levels end at their set scales. Some tests preset scales with At
 * or Empty before running, so the final values show what the stage itself changed. The mixing tank
 * and bubble shaping tests set adCount so the stage passes through loading and lands on the scene
 * that count selects.
 */
using UnityEngine;
using Xunit;
using static Play;

public class ResinBoilingToBubbleShapingTests
{
	[Fact]
	public void Resin_boiling_shows_the_guide_pours_three_bowls_and_turns_four_wheels()
	{
		BootAt(8);
		Run("wait 3");
		// The guide comment carries an ArrowEffect at 3 seconds. By 8 seconds the man has walked
		// off to x 7, and the comment and black screen are shrunk away.
		Assert.NotNull(GameObject.Find("coment").GetComponent<ArrowEffect>());
		Run("wait 5");
		Assert.Equal(7f, At("man").position.x, 3);
		Near(0f, 0f, At("coment").localScale);
		Near(0f, 0f, At("black_screen").localScale);
		Empty("fill1", "fill2");
		Run("tap bowl1", "wait 7", "tap bowl2", "wait 7", "tap bowl3", "wait 7");
		// Each tapped bowl tilts to -60 degrees, and all three front pieces end at zero scale.
		Assert.Equal(-60f, At("bowl1").eulerAngles.z, 3);
		Near(0f, 0f, At("frnt1").localScale);
		Near(0f, 0f, At("frnt22").localScale);
		Near(0f, 0f, At("frnt222").localScale);
		// wheel1 needs only 2.5 seconds before wheel2 is tapped, while the other wheels get 7.
		Run("tap wheel1", "wait 2.5", "tap wheel2", "wait 7", "tap wheel3", "wait 7", "tap wheel4", "wait 7");
		Assert.Equal(1f, At("fill1").localScale.x, 3);
		Assert.Equal(1f, At("fill2").localScale.x, 3);
		Run("tap next", "wait 0.1");
		Assert.Equal("scene 9 boiling", LastScene());
	}

	[Fact]
	public void Boiling_turns_two_wheels_lights_the_burner_and_turns_the_third()
	{
		BootAt(9);
		Empty("btn2", "layer", "bar");
		// Two wheels must turn before btn is accepted. Pressing it swaps btn for btn2 and plays
		// fire1 to fire9.
		Run("wait 0.1", "tap wheel1", "wait 2.5", "tap wheel2", "wait 2.5", "tap btn", "wait 7.5");
		Near(0f, 0f, At("btn").localScale);
		Near(1f, 1f, At("btn2").localScale);
		for (int i = 1; i <= 9; i++)
			Assert.True(Logged("particles fire" + i + " play"));
		Near(1f, 1f, At("layer").localScale);
		Assert.Equal(1f, At("bar").localScale.x, 3);
		Run("tap wheel3", "wait 7", "tap next", "wait 0.1");
		Assert.Equal("scene 10 mixing_tank", LastScene());
	}

	[Fact]
	public void A_button_tapped_out_of_turn_is_refused_and_changes_nothing()
	{
		BootAt(9);
		Run("wait 0.1");
		// Before wheel1 turns, wheel2 and btn are refused. Three seconds later nothing they drive
		// has moved, and wheel1 is still enabled.
		Assert.False(Program.Tap("wheel2"));
		Assert.False(Program.Tap("btn"));
		Run("wait 3");
		Assert.Equal(0f, At("wheel2").eulerAngles.z);
		Near(1f, 1f, At("btn").localScale);
		Assert.False(Logged("particles fire1 play"));
		Assert.True(Enabled("wheel1"));
	}

	[Fact]
	public void Mixing_tank_fills_flavours_blends_and_drains_then_goes_to_loading()
	{
		BootAt(10);
		GameManager.Instance.adCount = 1;
		// fill1 starts at zero height so each wheel's effect can be measured: wheel1 raises it to
		// 0.5, wheel2 to 1, and wheel3 drains it to 0.
		At("fill1").localScale = new Vector2(1f, 0f);
		Empty("fill3", "fill2");
		Run("wait 0.1", "tap wheel1", "wait 6.5");
		Assert.Equal(0.5f, At("fill1").localScale.y, 3);
		Run("tap wheel2", "wait 6.5");
		Assert.Equal(1f, At("fill1").localScale.y, 3);
		Run("tap wheel3", "wait 7");
		Assert.Equal(0f, At("fill1").localScale.y, 3);
		Near(1f, 1f, At("fill3").localScale);
		Run("tap flavour", "wait 10");
		Near(0f, 0f, At("liquid").localScale);
		Near(1f, 1f, At("fill2").localScale);
		Run("tap blender", "wait 0.12");
		bool flipped = false;
		// The blender's flip is checked frame by frame, since a single wait could end on a frame
		// where x is positive again.
		for (int frame = 0; frame < 10; frame++)
		{
			Engine.Step();
			flipped |= At("fill2").localScale.x < 0f;
		}
		Assert.True(flipped);
		Run("wait 4");
		Assert.Equal(5.16f, At("blender").position.y, 3);
		// After blending ends, fill2 is set to 2 by hand and must stay there, which shows nothing
		// is still flipping it.
		At("fill2").localScale = new Vector2(2f, 2f);
		Run("wait 0.5");
		Near(2f, 2f, At("fill2").localScale);
		// adCount 1 sends this stage through loading to the cooling tank.
		Run("tap wheel4", "wait 6.5", "tap wheel5", "wait 7", "tap next", "wait 6");
		Assert.Contains("scene 1 loading", Engine.log);
		Assert.Equal("scene 11 cooling_tank", LastScene());
	}

	[Fact]
	public void Cooling_tank_fills_drains_and_counts_the_temperature_up_to_80()
	{
		BootAt(11);
		// Both liquids start at zero height, so the wheels filling them to 1 and the handles
		// draining them back to 0 can both be seen.
		At("liquid1").localScale = new Vector2(1f, 0f);
		At("liquid2").localScale = new Vector2(1f, 0f);
		Empty("layer");
		Run("wait 0.1", "tap wheel1", "wait 2.5", "tap wheel2", "wait 3.5");
		Assert.Equal(1f, At("liquid1").localScale.y, 3);
		Assert.Equal(1f, At("liquid2").localScale.y, 3);
		Run("tap handle1", "wait 4.5", "tap handle2", "wait 4.5");
		Assert.Equal(0f, At("liquid1").localScale.y, 3);
		Assert.Equal(0f, At("liquid2").localScale.y, 3);
		UnityEngine.UI.Text temp = GameObject.Find("temp_text").GetComponent<UnityEngine.UI.Text>();
		Run("tap btn_on", "wait 0.2");
		Assert.Equal("5", temp.text);
		// Each press adds 5: press 1 shows 5 and press 16 shows 16 × 5 = 80. After that btn_on is
		// refused and the text stays 80.
		for (int press = 2; press <= 16; press++)
			Run("tap btn_on", "wait 0.2");
		Assert.Equal("80", temp.text);
		Assert.False(Program.Tap("btn_on"));
		Run("wait 7");
		Assert.Equal("80", temp.text);
		Assert.Equal(1f, At("layer").localScale.x, 3);
		Run("tap next", "wait 0.1");
		Assert.Equal("scene 12 adding_glycerine", LastScene());
	}

	[Fact]
	public void Adding_glycerine_fills_the_pipes_pours_glucose_and_runs_the_handle()
	{
		BootAt(12);
		Empty("path1", "path2", "path3", "path4", "handle_off", "fill1");
		Run("wait 0.1", "tap wheel1", "wait 7.5");
		Assert.Equal(1f, At("path1").localScale.x, 3);
		Assert.Equal(1f, At("path2").localScale.y, 3);
		Assert.Equal(1f, At("path3").localScale.x, 3);
		Run("tap wheel2", "wait 4.5");
		Assert.Equal(1f, At("path4").localScale.y, 3);
		// Once the pipes fill, the glucose pot has moved to x 2.074, ready to be tapped.
		Assert.Equal(2.074f, At("glucose_pot").position.x, 3);
		Run("tap glucose_pot", "wait 5.5");
		Assert.True(Logged("particles glucose_particles play"));
		Run("tap handle_on", "wait 6");
		// Running the handle swaps handle_on for handle_off and fills fill1 in x.
		Near(0f, 0f, At("handle_on").localScale);
		Near(1f, 1f, At("handle_off").localScale);
		Assert.Equal(1f, At("fill1").localScale.x, 3);
		Run("tap wheel3", "wait 2.5", "tap wheel4", "wait 5.5", "tap next", "wait 0.1");
		Assert.Equal("scene 13 shapping_bubble", LastScene());
	}

	[Fact]
	public void Bubble_shaping_takes_four_rounds_of_two_sweets_then_goes_to_loading()
	{
		BootAt(13);
		GameManager.Instance.adCount = 2;
		Run("wait 0.1");
		for (int round = 1; round <= 4; round++)
			Run("tap wheel1", "wait 3.5", "tap wheel2", "wait 5.5");
		Near(8f, -2.37f, At("gum1").localPosition);
		Near(3.739f, -2.37f, At("gum4").localPosition);
		Near(8f, -2.37f, At("gum33").localPosition);
		Near(3.739f, -2.37f, At("gum66").localPosition);
		// adCount 2 sends this stage through loading to packing, scene 14.
		Run("wait 3", "tap next", "wait 6");
		Assert.Contains("scene 1 loading", Engine.log);
		Assert.Equal("scene 14 packing", LastScene());
	}
}
