/*
 * Drives the loading, packing, final boxing and end scenes through the shared Play helpers and
 * checks the ad calls they make, mostly by reading the text lines collected in Engine.log. Each
 * test boots straight into one scene by build index and may preset GameManager.Instance.adCount.
 * It then runs scripted taps and waits, and checks transforms and the last scene opened. The log
 * formats checked here, such as "scene N name" and "admob interstitial ID unit action", are what
 * ties these tests to the engine.
 */
using System.Linq;
using UnityEngine;
using Xunit;
using static Play;

public class LoadingPackingToEndAndAdsTests
{
	[Fact]
	public void Loading_shows_the_loaded_interstitial_then_loads_a_new_one_and_opens_the_next_stage()
	{
		BootAt(1);
		GameManager.Instance.adCount = 0;
		Run("wait 0.1");
		string[] ads = Engine.log.Where(line => line.StartsWith("admob interstitial")).ToArray();
		Assert.Equal(2, ads.Length);
		// The show line must match the load line with only the action changed, so the interstitial
		// shown is the one loaded at boot, with the same number.
		Assert.Equal(ads[0].Replace(" load", " show"), ads[1]);
		Run("wait 5");
		ads = Engine.log.Where(line => line.StartsWith("admob interstitial")).ToArray();
		Assert.Equal(3, ads.Length);
		Assert.EndsWith(" admob-interstitial-unit load", ads[2]);
		// The third line is a fresh load with a different number, so after showing, loading
		// creates a new interstitial rather than reusing the old one.
		Assert.NotEqual(ads[0], ads[2]);
		Assert.Equal(1, GameManager.Instance.adCount);
		Assert.Equal("scene 3 wood_cutting", LastScene());
	}

	/// <summary>
	/// adCount 1 opens scene 11 and 2 opens scene 14. Count 3 has no stage, so loading is still the
	/// last scene after 6 seconds, yet adCount still rises by one to 4.
	/// </summary>
	[Theory]
	[InlineData(1, "scene 11 cooling_tank")]
	[InlineData(2, "scene 14 packing")]
	[InlineData(3, "scene 1 loading")]
	public void Loading_opens_the_stage_that_adCount_picks_and_stays_open_for_any_other(int adCount, string scene)
	{
		BootAt(1);
		GameManager.Instance.adCount = adCount;
		Run("wait 6");
		Assert.Equal(adCount + 1, GameManager.Instance.adCount);
		Assert.Equal(scene, LastScene());
	}

	[Fact]
	public void Packing_boxes_three_goods_and_sends_each_box_away()
	{
		BootAt(14);
		Empty("pack1", "pack2", "pack3");
		Run("wait 2.2");
		Near(-0.15f, -1.626f, At("g1").localPosition);
		for (int good = 1; good <= 3; good++)
		{
			// The last good gets 7 seconds rather than 5.5 before its box is checked at x 6. After
			// all three, a wheel tap is refused.
			Run("tap wheel", "wait " + (good < 3 ? 5.5 : 7));
			Near(0f, 0f, At("g" + good).localScale);
			Near(1f, 1f, At("pack" + good).localScale);
			Assert.Equal(6f, At("pack" + good).localPosition.x, 3);
		}
		Assert.False(Program.Tap("wheel"));
		Run("tap next", "wait 0.1");
		Assert.Equal("scene 15 final_boxing", LastScene());
	}

	[Fact]
	public void Final_boxing_sends_each_tapped_pack_along_its_path_while_the_next_rides_in()
	{
		BootAt(15);
		Run("wait 2.5");
		Near(-0.889f, -1.788f, At("pack1").localPosition);
		Assert.False(Program.Tap("pack2"));
		for (int pack = 1; pack <= 3; pack++)
		{
			Run("tap pack" + pack, "wait " + (pack < 3 ? 3.5 : 4));
			Near(4f, 0f, At("pack" + pack).position);
			Near(0.7f, 0.7f, At("pack" + pack).localScale);
			if (pack < 3)
				Near(-0.889f, -1.788f, At("pack" + (pack + 1)).localPosition);
		}
		Run("tap next", "wait 0.1");
		Assert.Equal("scene 16 end", LastScene());
	}

	[Fact]
	public void End_shows_an_ad_rides_the_cycle_in_and_goes_home_or_replays()
	{
		BootAt(16);
		// With adCount 3 the end scene shows a Chartboost interstitial, and going home resets
		// adCount to 0.
		GameManager.Instance.adCount = 3;
		Run("wait 1.5");
		Assert.True(Logged("chartboost interstitial Default show"));
		Near(-1.79f, -0.46f, At("cyle").localPosition);
		Run("tap home", "wait 0.1");
		Assert.Equal("scene 0 main_menu", LastScene());
		Assert.Equal(0, GameManager.Instance.adCount);
		// Scene 16 is loaded again directly so the replay button, named "reply", can be tested
		// after home has left the end scene.
		UnityEngine.SceneManagement.SceneManager.LoadScene(16);
		Run("wait 0.1", "tap reply", "wait 0.1");
		Assert.Equal("scene 2 story", LastScene());
	}

	[Fact]
	public void Ads_are_set_up_at_the_start_and_each_call_reaches_its_unit()
	{
		Boot();
		// Boot sets ads up in this order: Chartboost cache, AdMob banner load and show, then an
		// AdMob interstitial load. The interstitial's number varies, hence the regex.
		Assert.Equal(new[] { "chartboost interstitial Default cache", "admob banner admob-banner-unit load", "admob banner admob-banner-unit show" }, Engine.log.Take(3));
		Assert.Matches("^admob interstitial [0-9]+ admob-interstitial-unit load$", Engine.log[3]);
		ShowAds.Instance.HideAdmobBanner();
		ShowAds.Instance.VisibleAdmobBanner();
		ShowAds.Instance.ShowLeadboltAlert();
		ShowAds.Instance.ShowLeadboltInterstitial();
		// Each ShowAds call must add its own lines at the end. A Leadbolt call logs an init of the
		// display, then a load for the same section.
		Assert.Equal(new[] { "admob banner admob-banner-unit hide", "admob banner admob-banner-unit show",
			"leadbolt display leadbolt-alert-section init", "leadbolt leadbolt-alert-section load",
			"leadbolt display leadbolt-interstitial-section init", "leadbolt leadbolt-interstitial-section load" }, Engine.log.Skip(Engine.log.Count - 6));
	}
}
