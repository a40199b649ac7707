/*
 * Builds the objects MAIN_SCENE and level_selection expect and checks the loading screen, the
 * sliding main and exit panels, the bus material choice, and level unlocking and loading. The
 * static MAIN_SCENE.IsTrue picks whether the menu opens on the main or the level panel, so most
 * tests set it first. Empty builders in Host.scenes let buttons load scenes 1 and 2.
 */
using System.Linq;
using UnityEngine;
using Xunit;
using static Scenes;

public class MenuTests
{
	MAIN_SCENE menu;
	level_selection levels;
	/// <summary>
	/// Indexed by level number; only 2 to 13 are filled, as children of the level panel.
	/// </summary>
	readonly GameObject[] covers = new GameObject[14];

	// The menu scene: MAIN_SCENE with its slide-in button and exit panel, and the level panel.
	void BuildMenu()
	{
		Load(() => {
			menu = new GameObject("MAIN_SCENE").AddComponent<MAIN_SCENE>();
			menu.main_btn = new GameObject("main_btn").AddComponent<RectTransform>();
			menu.extit_panel = new GameObject("extit_panel").AddComponent<RectTransform>();
			menu.level_scene = new GameObject("level_pan");
			menu.main_manu = new GameObject("main_pan");
			for (int k = 2; k <= 13; k++)
				covers[k] = Child(k + "l", menu.level_scene);
			levels = new GameObject("level_selection").AddComponent<level_selection>();
			levels.loading = new GameObject("Loading");
			levels.level_pan = menu.level_scene;
			levels.main_pan = menu.main_manu;
		});
	}

	[Fact]
	public void LoadingHandler_loads_scene_1_after_two_seconds()
	{
		bool built = false;
		Host.scenes[1] = () => built = true;
		MAIN_SCENE.IsTrue = false;
		Load(() => new GameObject("loading").AddComponent<LoadingHandler>());
		// 95 frames are too few and 105 enough, bracketing the load delay.
		Frames(95);
		Assert.False(built);
		Frames(10);
		Assert.True(built);
		Assert.True(MAIN_SCENE.IsTrue);
	}

	[Fact]
	public void Main_menu_slides_in_plays_exits_and_links()
	{
		MAIN_SCENE.IsTrue = true;
		int ads = AdsManager.Instance.asked.Count;
		BuildMenu();
		Frames(40);
		// With IsTrue set, 40 frames slide the main button to -300 and keep the level panel
		// hidden.
		Assert.Equal(-300, menu.main_btn.anchoredPosition3D.x);
		Assert.False(menu.level_scene.activeSelf);
		Assert.Equal("ShowStartappSplash", AdsManager.Instance.asked[ads]);

		// Escape brings the main button back to 0, slides the exit panel to 300 and requests an
		// ad.
		Host.Press(KeyCode.Escape);
		Frames(50);
		Assert.Equal(0, menu.main_btn.anchoredPosition3D.x);
		Assert.Equal(300, menu.extit_panel.anchoredPosition3D.x);
		Assert.Equal("QuitorBackPress", AdsManager.Instance.asked.Last());
		menu.yes();
		Assert.True(Host.quit);
		menu.rate();
		Assert.Contains("details?id=", Host.openedUrl);
		menu.more();
		Assert.Contains("developer?id=", Host.openedUrl);

		menu.play();
		Assert.True(menu.level_scene.activeSelf);
		Assert.False(menu.main_manu.activeSelf);
		// With the level panel open, Escape must request no ad.
		ads = AdsManager.Instance.asked.Count;
		Host.Press(KeyCode.Escape);
		Frames(1);
		Assert.Equal(ads, AdsManager.Instance.asked.Count);
	}

	[Fact]
	public void Menu_opens_on_the_level_panel_after_a_level()
	{
		MAIN_SCENE.IsTrue = false;
		BuildMenu();
		Frames(1);
		Assert.True(menu.level_scene.activeSelf);
		Assert.False(menu.main_manu.activeSelf);
	}

	[Fact]
	public void Escape_opens_the_exit_panel_again_after_No()
	{
		MAIN_SCENE.IsTrue = true;
		BuildMenu();
		Frames(40);
		Host.Press(KeyCode.Escape);
		Frames(50);
		menu.no();
		Frames(50);
		// No returns the exit panel to 0, and a later Escape slides it out again.
		Assert.Equal(0, menu.extit_panel.anchoredPosition3D.x);
		Host.Press(KeyCode.Escape);
		Frames(50);
		Assert.Equal(300, menu.extit_panel.anchoredPosition3D.x);
	}

	[Fact]
	public void Bus_choice_stays_within_its_four_schemes_and_shows_the_chosen_one()
	{
		bus_selection choice = null;
		Renderer bus = null;
		Material[] mat = Materials(4);
		// Static, so reset first; left at 0 stays 0 and four ryt presses stop at 3.
		bus_selection.sel_bus = 0;
		Load(() => {
			choice = new GameObject("bus_selection").AddComponent<bus_selection>();
			bus = new GameObject("bus").AddComponent<Renderer>();
			bus.gameObject.AddComponent<bus_material>().mat = mat;
		});
		choice.left();
		Assert.Equal(0, bus_selection.sel_bus);
		for (int k = 0; k < 4; k++)
			choice.ryt();
		Assert.Equal(3, bus_selection.sel_bus);
		Frames(1);
		// A frame lets bus_material apply the chosen scheme.
		Assert.Same(mat[3], bus.sharedMaterial);
		choice.left();
		Frames(1);
		Assert.Same(mat[2], bus.sharedMaterial);
	}

	[Fact]
	public void Level_menu_lifts_covers_loads_levels_and_goes_back()
	{
		// g1 = 1 uncovers level 2; g2 = 0 keeps level 3 covered.
		PlayerPrefs.SetInt("g1", 1);
		PlayerPrefs.SetInt("g2", 0);
		Host.scenes[1] = () => { };
		Host.scenes[2] = () => { };
		BuildMenu();
		Frames(1);
		Assert.False(covers[2].activeSelf);
		Assert.True(covers[3].activeSelf);
		Assert.False(levels.loading.activeSelf);

		menu.play();
		levels.btn_back();
		Assert.True(MAIN_SCENE.IsTrue);
		Assert.False(levels.level_pan.activeSelf);
		Assert.True(levels.main_pan.activeSelf);

		// scene2 loads scene 1 with game_manger.i = 2, and scene5 loads scene 2 with i = 5, so the
		// level number and scene index differ.
		levels.scene2();
		Assert.True(levels.loading.activeSelf);
		Assert.Equal("ShowInterstitial", AdsManager.Instance.asked.Last());
		Frames(1);
		Assert.Equal(1, Application.loadedLevel);
		Assert.Equal(2, game_manger.i);

		// Loading scene 1 replaced the menu, so it is built again.
		BuildMenu();
		levels.scene5();
		Frames(1);
		Assert.Equal(2, Application.loadedLevel);
		Assert.Equal(5, game_manger.i);
	}
}
