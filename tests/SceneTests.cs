using System;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// The engine's state is static.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class SceneTests {
	/// <summary>
	/// xUnit builds a new instance for each test, so every test starts with no saved ints and each
	/// GetInt reads 0.
	/// </summary>
	public SceneTests() { PlayerPrefs.ints.Clear(); }

	static bool Drawn(string kind, string text) { return GUI.drawn.Any(c => c.kind == kind && c.text == text); }

	[Theory]
	[InlineData("Missions", "AC_Missionselect")]
	[InlineData("Survival", "AC_MenuSurvival")]
	[InlineData("Quit Game", null)]
	public void MainMenuPlaysThePressSoundThenLoadsOrQuits(string caption, string level) {
		Game.Load("AC_MainMenu");
		Game.Press(caption);
		// Find<AudioSource> returns the menu's source, since Menu adds that object first; Single
		// fails unless exactly one clip played.
		Assert.Same(Game.Find<AC_main_menu>().btnPressSound, Game.Find<AudioSource>().played.Single());
		Assert.Equal(level, Application.levelAsked);
		// Only the "Quit Game" row, whose level is null, should ask to quit.
		Assert.Equal(level == null, Application.quitAsked);
	}

	[Fact]
	public void MissionSelectOffersUnlockedMissionsAndCyclesPlanes() {
		PlayerPrefs.SetInt("Levels Unlocked", 1);
		Game.Load("AC_Missionselect");
		Assert.True(Drawn("Button", "1") && Drawn("Button", "2"));
		Assert.False(Drawn("Button", "3") || Drawn("Button", "4") || Drawn("Button", "5"));
		// Takes the second control captioned "locked" and clicks 50 units in from its rect's
		// top-left corner.
		Rect third = GUI.drawn.Where(c => c.text == "locked").ElementAt(1).position;
		Game.Frame(new Vector3(third.x + 50, third.y + 50, 0));
		Assert.Null(Application.levelAsked);
		// Stepping back from Plane0 is expected to wrap round to Plane2.
		Game.Press("<");
		Assert.Equal("Plane2", Game.ActivePlanes());
		Game.Press("2");
		Assert.Equal("AC_Mission02", Application.levelAsked);
		Assert.Equal(2, PlayerPrefs.GetInt("Player Plane"));
		Game.Press(">");
		Assert.Equal("Plane0", Game.ActivePlanes());
	}

	[Fact]
	public void NegativeLevelsUnlockedHidesEveryMission() {
		PlayerPrefs.SetInt("Levels Unlocked", -1);
		Game.Load("AC_Missionselect");
		Assert.DoesNotContain(GUI.drawn, c => c.kind == "Button" && new[] { "1", "2", "3", "4", "5" }.Contains(c.text));
	}

	[Fact]
	public void SurvivalSelectShowsTheHighscorePlaysAndGoesBack() {
		PlayerPrefs.SetInt("Survival Highscore", 1200);
		Game.Load("AC_MenuSurvival");
		Assert.True(Drawn("Label", "Highscore: 1200"));
		Game.Press(">");
		Game.Press("Play");
		Assert.Equal("AC_Survival01", Application.levelAsked);
		Assert.Equal(1, PlayerPrefs.GetInt("Player Plane"));
		Game.Press("Back");
		Assert.True(Game.Load(Application.levelAsked));
		Assert.NotNull(Game.Find<AC_main_menu>());
	}

	[Fact]
	public void EndScreenPlaysItsMusicAndReturnsToTheMainMenu() {
		Game.Load(Game.EndScreen);
		Assert.Same(Game.Find<AC_end_screen>().congratsMusic, Game.Find<AudioSource>().played.Single());
		Assert.True(Drawn("Label", "Congratulations!"));
		Assert.Contains(GUI.drawn, c => c.text.StartsWith("you finished the game!"));
		Game.Press("OK");
		Assert.Equal("AC_MainMenu", Application.levelAsked);
	}

	[Fact]
	public void AdButtonShowsOneOfItsSpritesAndOpensTheURL() {
		Game.Load("AC_MainMenu");
		GameAdButton ad = Game.Find<GameAdButton>();
		Assert.Contains(ad.GetComponent<Image>().sprite, ad.adImages);
		Game.Press("ad");
		Assert.Equal(Game.AdURL, Application.urlAsked);
	}

	[Fact]
	public void RotatorTurnsFortyDegreesASecondAboutZ() {
		Game.Load("AC_MainMenu");
		Transform rotator = Game.Find<ObjectRotator>().transform;
		float before = rotator.eulerAngles.z;
		// Load's first frame set deltaTime to 0.02, so this runs 50 frames, one second of Time;
		// the check holds to three decimal places.
		for (int frame = 0; frame < Math.Round(1 / Time.deltaTime); frame++) Game.Frame(null);
		Assert.Equal(before + 40, rotator.eulerAngles.z, 3);
	}
}
