/*
 * Drives the Start and GameMenu scenes, the more-games window and the other-games scene through
 * taps and simulated time. It checks labels, sprites, saved settings and what the game prints.
 * Each test starts from the reset state set up in GameTest's constructor, so the values assigned
 * at the top of a test are its whole starting state.
 */
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

public class MenuTests : GameTest
{
	/// <summary>
	/// These are the six menu buttons. Counting how many have disabled colliders shows whether the
	/// more-games window is blocking the menu.
	/// </summary>
	static readonly string[] menuButtons = { "bPlay", "bSO", "bMG", "bEng", "bRus", "bOther" };

	[Fact]
	public void StartPicksThePlatformAndScaleThenOpensTheMenu()
	{
		// The screen is 1080 by 1920. 1080/1920 = 0.5625, and dividing by 0.75 (the aspect of the
		// default 768 by 1024 screen) gives a scale of 0.75. This size must also select the 2x
		// platform.
		Screen.width = 1080;
		Screen.height = 1920;
		Application.LoadLevel("Start");
		// At 5.9 seconds Start has not moved on yet, and 0.2 seconds later the menu is loaded, so
		// the switch happens between the two.
		Player.Run(5.9f);
		Assert.Equal("2x", tk2dSystem.CurrentPlatform);
		Assert.Equal(1080f / 1920f / 0.75f, GameSettings.scale, 5);
		Assert.Equal("Start", Application.loadedLevelName);

		Player.Run(0.2f);
		Assert.Equal("GameMenu", Application.loadedLevelName);
		Assert.Equal(GameSettings.scale, GameObject.Find("ui").transform.localScale.y);
	}

	[Fact]
	public void MenuShowsTheLevelAndLoadsAnswersAndPictures()
	{
		Open("GameMenu");
		Assert.Equal("gmLogo_eng 1", Sprite("gmLogo"));
		Assert.Equal("gmLogo_eng", Sprite("gmLogo2"));
		Assert.Equal("gmSC", GameObject.Find("gmLogo").GetComponent<tk2dSprite>().collection.name);
		Assert.Equal("Level 1 out of 156", Text("lvlLbl"));
		Assert.Equal(0.76f, GameObject.Find("lvlLbl").GetComponent<tk2dTextMesh>().color.a);
		Assert.Equal("Play", Text("bPtm"));
		Assert.Equal("Start over", Text("bSOtm"));

		// Each of the 156 answers in both languages must be non-empty and short enough for the 12
		// letter tiles.
		Assert.Equal(156, Translator.answEng.Count(a => a.Length > 0 && a.Length <= 12));
		Assert.Equal(156, Translator.answRus.Count(a => a.Length > 0 && a.Length <= 12));
		Assert.Same(Translator.answEng, Translator.answers);
		for(int i = 0; i < 4; i++)
			Assert.Equal(Path.Combine(Application.streamingAssetsPath, "Lvlz/lvl1/" + (i + 1) + ".jpg"), GameSettings.lvlTexts[i].name);
	}

	[Fact]
	public void EachLanguageKeepsItsLevelAndComesBackAtTheNextStart()
	{
		// Level 7 is saved for English only. Russian still shows level 1, which shows that each
		// language keeps its own level.
		GameSettings.currLvl = 7;
		GameSettings.SaveSettings();
		Open("GameMenu");
		Tap("bRus");
		Assert.Equal("Уровень 1 из 156", Text("lvlLbl"));
		Assert.Equal("Играть", Text("bPtm"));
		Assert.Equal("Начать заново", Text("bSOtm"));
		Assert.Equal("gmLogo_rus 1", Sprite("gmLogo"));
		// The Russian logo and line sit 25 units lower than the English ones checked below.
		Assert.Equal(395f, Position("gmLogo").y);
		Assert.Equal(-90f, Position("gmLine").y);
		Assert.Same(Translator.answRus, Translator.answers);

		Tap("bEng");
		Assert.Equal("Level 7 out of 156", Text("lvlLbl"));
		Assert.Equal(420f, Position("gmLogo").y);
		Assert.Equal(-115f, Position("gmLine").y);
		Assert.Same(Translator.answEng, Translator.answers);

		Tap("bRus");
		// With start set again, opening the menu reads the saved language back, so the isEng set
		// to true here ends up false.
		GameSettings.start = true;
		GameSettings.isEng = true;
		Open("GameMenu");
		Assert.False(GameSettings.isEng);
		Assert.Equal("Уровень 1 из 156", Text("lvlLbl"));
	}

	[Fact]
	public void StartOverSavesLevelOne()
	{
		GameSettings.currLvl = 5;
		GameSettings.SaveSettings();
		Open("GameMenu");
		Assert.Equal("Level 5 out of 156", Text("lvlLbl"));

		Tap("bSO");
		Assert.Equal("Level 1 out of 156", Text("lvlLbl"));
		Assert.EndsWith("lvl1/4.jpg", GameSettings.lvlTexts[3].name.Replace('\\', '/'));
		// Zeroing the level before loading proves that the 1 came from the saved settings.
		GameSettings.currLvl = 0;
		GameSettings.LoadSetting();
		Assert.Equal(1, GameSettings.currLvl);
	}

	[Fact]
	public void MoreGamesWindowLocksTheMenuUntilBack()
	{
		Open("GameMenu");
		Tap("bMG");
		Assert.Equal("Our best other games", Text("mgLbl"));
		Assert.Equal(Translator.dictionary[Translator.mgDT], Text("dttm"));
		Assert.Equal(Translator.dictionary[Translator.mgFTC], Text("ftctm"));
		// Five of the six buttons are locked while the window is open. The English window has no
		// bOS button, but the Russian one below does.
		Assert.Equal(5, menuButtons.Count(Locked));
		Assert.False(Shown("bOS"));
		Assert.Contains("open URL: " + Translator.dictionary[Translator.urlDT], Output(() => Tap("bDT")));

		Tap("bMGBack");
		// The window needs a short time to close before the buttons unlock.
		Player.Run(0.3f);
		Assert.Equal(0, menuButtons.Count(Locked));
		Assert.False(Shown("mgLbl"));

		Tap("bRus");
		Tap("bMG");
		Assert.Equal("Наши лучшие другие игры", Text("mgLbl"));
		Assert.Contains("open URL: https://apps.example/", Output(() => Tap("bOS")));
		Assert.Contains("open URL: " + Translator.dictionary[Translator.urlDT], Output(() => Tap("bDT")));
		Assert.Contains("/ru/", Translator.dictionary[Translator.urlDT]);
	}

	[Fact]
	public void OtherGamesOpensThreeStoreLinksAndGoesBack()
	{
		Open("GameMenu");
		Tap("bOther");
		Assert.Equal("Other_Games", Application.loadedLevelName);
		string links = Output(() => { Tap("bV1"); Tap("bV2"); Tap("bV3"); });
		string[] opened = links.Split('\n').Where(l => l.StartsWith("open URL: https://play.google.com/store/apps/details?id=")).ToArray();
		// The three buttons must open three different store pages.
		Assert.Equal(3, opened.Distinct().Count());

		Tap("bOtherBack");
		Player.Run(0.1f);
		Assert.Equal("GameMenu", Application.loadedLevelName);
	}

	[Fact]
	public void InterstitialAtStartAndAtEveryTenthLevel()
	{
		string start = Output(() => { Application.LoadLevel("Start"); Player.Run(0.1f); });
		Assert.Contains("interstitial ad shown", start);
		// Showing the start ad clears this flag.
		Assert.False(_AdMob.showInterstitial);

		GameSettings.currLvl = 9;
		Play();
		// Skipping from level 9 reaches level 10, and a multiple of ten shows an interstitial.
		string tenth = Output(() => { Tap("bHints"); Tap("bSLvl"); Player.Run(0.5f); });
		Assert.Equal(10, GameSettings.currLvl);
		Assert.Contains("interstitial ad shown", tenth);
	}
}
