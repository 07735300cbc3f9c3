/*
 * Clicks through the menu scenes and checks saved preferences, listener volume, shown panels,
 * logged link openings and the current scene. Start resets the engine and reopens preferences,
 * while Engine.Load only loads a scene, so Engine.Load is used wherever a test checks what
 * survives a reload.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using static Play;

public class MenuTests
{
	[Fact]
	public void J1_MainMenuKeepsSoundChoiceAndOpensPanelsLinksAndScenes()
	{
		Start("MainMenu");
		// Here a stored Sound of 1 means muted: volume drops to 0 and the SoundOff button replaces
		// SoundOn.
		Do("click Settings", "click SoundOn");
		Assert.Equal(1, PlayerPrefs.GetInt("Sound"));
		Assert.Equal(0, AudioListener.volume);
		Assert.True(Shown("SoundOff"));
		Do("click Close");
		Assert.False(Shown("SettingsPanel"));
		// Reloading without Start keeps the muted choice, so both the button states and the volume
		// come back from PlayerPrefs.
		Engine.Load("MainMenu");
		Assert.True(Get("SoundOff").activeSelf);
		Assert.False(Get("SoundOn").activeSelf);
		Assert.Equal(0, AudioListener.volume);
		Do("click Settings", "click SoundOff");
		Assert.Equal(0, PlayerPrefs.GetInt("Sound"));
		Assert.Equal(1, AudioListener.volume);
		Do("click Play", "click Rate");
		Assert.True(Shown("HeroDialog"));
		// Rate is clicked from the hero dialog, and the link opening is seen only through the
		// logged OpenURL line.
		Assert.True(Logged("OpenURL https://play.google.com/store/apps/details?id=com.example.robotfight"));
		Do("click Fish");
		Assert.Equal("Fish", Engine.scene);
		Start("MainMenu");
		Do("click Quit");
		Assert.True(Engine.quit);
	}

	[Fact]
	public void J2_OneMusicObjectLastsThroughTheMenusOnly()
	{
		Start("MainMenu");
		GameObject music = Get("Music");
		// A round trip to StartMenu keeps the very same Music object, with exactly one copy, while
		// the levels scene has none.
		Do("click Play", "click Back", "wait 0.1");
		Assert.Equal("StartMenu", Engine.scene);
		Assert.Single(Engine.objects.FindAll(go => go.name == "Music"));
		Assert.True(music == Get("Music"));
		Do("click Play", "click Select", "wait 0.1");
		Assert.Equal("levels", Engine.scene);
		Assert.Null(Get("Music"));
	}

	[Fact]
	public void J3_MoreAppsOpensTheDeveloperPage()
	{
		Start("MainMenu");
		Do("click MoreApps");
		Assert.True(Logged("OpenURL https://play.google.com/store/apps/developer?id=Example+Studio"));
	}

	[Fact]
	public void J4_HeroSelectionCyclesBothWaysSavesTheHeroAndGoesOn()
	{
		Start("MainMenu");
		// Left from the first hero wraps to Hero2, Right wraps back to Hero0, and one more Right
		// picks hero 1, which is saved as selectedJET.
		Do("click Play", "click Left");
		Assert.True(Shown("Hero2") && Shown("Description2"));
		Assert.False(Shown("Hero0") || Shown("Description0"));
		Do("click Right");
		Assert.True(Shown("Hero0") && Shown("Description0"));
		Do("click Right", "click Select");
		Assert.Equal(1, PlayerPrefs.GetInt("selectedJET"));
		Assert.Equal("levels", Engine.scene);
		Start("MainMenu");
		Do("click Play", "click Back");
		Assert.Equal("StartMenu", Engine.scene);
	}

	[Fact]
	public void J5_LevelButtonsFollowTheSavedFlags()
	{
		Start("MainMenu");
		PlayerPrefs.SetInt("levelTwo", 1);
		Engine.Load("levels");
		// With levelTwo set before loading, Level2 has one child and Level3 two, and Level3
		// refuses clicks with an answer from Program.Run.
		Assert.Equal(1, Get("Level2").transform.childCount);
		Assert.Equal(2, Get("Level3").transform.childCount);
		Assert.Equal("Level3 can't be clicked", Program.Run("click Level3"));
		// Five Left clicks hold the scrollbar at 1, and one Right lowers it by 0.25.
		Do("click Left", "click Left", "click Left", "click Left", "click Left");
		Assert.Equal(1, Get("Scrollbar").GetComponent<Scrollbar>().value);
		Do("click Right");
		Assert.Equal(0.75f, Get("Scrollbar").GetComponent<Scrollbar>().value);
		Do("click Level2");
		Assert.Equal("loading", Engine.scene);
		// Clicking Level2 stores currentLevel as 1, one less than the button's number.
		Assert.Equal(1, PlayerPositionManager.currentLevel);
		Engine.Load("levels");
		Do("click Back");
		Assert.Equal("MainMenu", Engine.scene);
	}

	[Fact]
	public void J6_LoadingShowsProgressThenActivatesTheGame()
	{
		Start("loading");
		Do("wait 0.2");
		float progress = Get("Slider").GetComponent<Slider>().value;
		// After 0.2 seconds the slider shows partial progress, and the game scene is active by 0.4
		// seconds.
		Assert.InRange(progress, 0.4f, 0.8f);
		Assert.Equal("loading", Engine.scene);
		Do("wait 0.2");
		Assert.Equal("GamePlay", Engine.scene);
	}
}
