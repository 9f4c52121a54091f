/*
 * Plays the game scene through taps and simulated time, covering the answer slots and tiles, right
 * and wrong answers, shuffling, hints and their coin costs, the daily skip, the coin packs, the
 * finish screen and the spinning question mark. Spell and Tiles find letters by their text, so the
 * checks follow the letters rather than fixed tile positions.
 */
using System.Globalization;
using System.Linq;
using UnityEngine;
using Xunit;

public class PlayTests : GameTest
{
	[Fact]
	public void GameShowsPicturesSlotsAndTiles()
	{
		Play();
		string answer = Translator.answers[0];
		Assert.Equal(Translator.dictionary[Translator.mmLvl] + " 1", Text("level"));
		Assert.Equal("150", Text("coins"));
		for(int i = 1; i <= 4; i++)
			Assert.EndsWith("lvl1/" + i + ".jpg", GameObject.Find("pic" + i).GetComponent<tk2dSpriteFromTexture>().texture.name.Replace('\\', '/'));

		// Slots are 60 units apart and the row is shifted left by half its span. For a five-letter
		// answer the slots sit at 0 to 240 and the row at -120, which centres it. The delete
		// button comes one step after the last slot, at 300.
		Assert.Equal(-30f * (answer.Length - 1), Position("answer").x);
		for(int i = 0; i < answer.Length; i++)
			Assert.Equal(60f * i, Position("ansLtr" + (i + 1)).x);
		Assert.False(Shown("ansLtr" + (answer.Length + 1)));
		Assert.Equal(60f * answer.Length, Position("btnDel").x);

		// Each answer letter must be removable from the 12 tiles, and every leftover tile must
		// come from the English alphabet.
		var tiles = Tiles();
		Assert.Equal(12, tiles.Count);
		foreach(char letter in answer)
			Assert.True(tiles.Remove(letter.ToString()));
		Assert.All(tiles, letter => Assert.Contains(letter, GamePlay.Instance.abcEng));
	}

	[Fact]
	public void RightAnswerShowsTheWinScreenThenTheNextLevelWithTenCoins()
	{
		Play();
		string answer = Translator.answers[0];
		Spell(answer);
		Assert.Equal("gTitleWin_eng", Sprite("wsLbl"));
		Assert.Equal("gTitleWin_eng 1", Sprite("wsLbl2"));
		Assert.Equal("Next level", Text("wsbtn"));
		for(int i = 0; i < answer.Length; i++)
			Assert.Equal(answer[i].ToString(), Text("wsAns" + i));
		// The win letters start above their place and have dropped to 0 a second later.
		Assert.True(Position("wsAns0").y > 0f);
		Player.Run(1f);
		Assert.Equal(0f, Position("wsAns0").y);
		Assert.True(Locked("bShuffle"));

		Tap("bNext");
		Player.Run(1.2f);
		// The win pays 10 coins, so 150 becomes 160, and both the next level and the coins are
		// already saved.
		Assert.Equal(160, GameSettings.coins);
		Assert.Equal(Translator.answers[1], GamePlay.Instance.answer);
		Assert.True(Shown("ansLtr" + Translator.answers[1].Length));
		Assert.False(Shown("wsLbl"));
		GameSettings.currLvl = 0;
		GameSettings.LoadSetting();
		Assert.Equal(2, GameSettings.currLvl);
		Assert.Equal(160, GameSettings.coins);
	}

	[Fact]
	public void WrongAnswerFadesAndLettersGoBack()
	{
		Play();
		string answer = Translator.answers[0];
		// Spelling the answer backwards fills every slot. Each slot's marker stays on until the
		// fade, which is over 1.2 seconds later.
		Spell(new string(answer.Reverse().ToArray()));
		for(int i = 1; i <= answer.Length; i++)
			Assert.True(GameObject.Find("ansLtr" + i).GetComponent<AnswerLetter>().sprt.activeSelf);
		Assert.Equal(12 - answer.Length, Tiles().Count);
		Player.Run(1.2f);
		for(int i = 1; i <= answer.Length; i++)
			Assert.False(GameObject.Find("ansLtr" + i).GetComponent<AnswerLetter>().sprt.activeSelf);

		// Tapping a filled slot empties it and brings its tile back. The delete button then
		// empties every slot, and all 12 tiles return.
		Tap("ansLtr1");
		Assert.Equal(string.Empty, Text("ansLtr1"));
		Assert.Equal(13 - answer.Length, Tiles().Count);
		Tap("btnDel");
		for(int i = 1; i <= answer.Length; i++)
			Assert.Equal(string.Empty, Text("ansLtr" + i));
		Assert.Equal(12, Tiles().Count);
	}

	[Fact]
	public void ShuffleKeepsTheLettersNotInPlace()
	{
		Play();
		string answer = Translator.answers[0];
		Spell(answer.Substring(0, 1));
		Tap("bShuffle");
		var tiles = Tiles();
		Assert.Equal(11, tiles.Count);
		foreach(char letter in answer.Substring(1))
			Assert.True(tiles.Remove(letter.ToString()));

		Tap("bHints");
		Tap("bDL");
		Player.Run(0.5f);
		Spell(answer.Substring(1, 1));
		Tap("bShuffle");
		// The expected set includes the first letter again, so Delete letters also put back the
		// letter placed earlier.
		Assert.Equal(answer.Remove(1, 1).OrderBy(c => c), string.Concat(Tiles()).OrderBy(c => c));
	}

	[Fact]
	public void ShuffleLeavesALongWordSolvableAfterWrongLetters()
	{
		GameSettings.currLvl = 37;
		Play();
		string answer = Translator.answers[36];
		// Every slot but one is filled with a letter that differs from the answer at that place.
		// After shuffling and clearing, the answer must still be spellable.
		for(int i = 0; i < answer.Length - 1; i++)
			Spell(Tiles().First(letter => letter != answer[i].ToString()));
		Tap("bShuffle");
		Tap("btnDel");
		Spell(answer);
		Assert.True(Shown("wsLbl"));
	}

	[Fact]
	public void PictureZoomsAndGoesBack()
	{
		Play();
		Tap("pic3");
		Player.Run(1f);
		GameObject big = GameObject.Find("bigPic");
		Assert.Equal("pic3", big.transform.parent.name);
		Assert.Same(GameObject.Find("pic3").GetComponent<tk2dSpriteFromTexture>().texture, big.GetComponent<tk2dSpriteFromTexture>().texture);
		// When zoomed, the copy sits at 137.5, 137.5 with a scale of about 1.505. Closing it hides
		// it and returns it to 0 at scale 1.
		Assert.Equal(137.5f, big.transform.localPosition.x);
		Assert.Equal(137.5f, big.transform.localPosition.y);
		Assert.Equal(1.505f, big.transform.localScale.x, 4);

		Tap("bigPic");
		Player.Run(1f);
		Assert.False(Shown("bigPic"));
		Assert.Equal(0f, big.transform.localPosition.x);
		Assert.Equal(1f, big.transform.localScale.x, 4);
	}

	[Fact]
	public void HintsCostCoinsAndCloseTheWindow()
	{
		Play();
		string answer = Translator.answers[0];
		Tap("bHints");
		Assert.Equal("gTitleHelp_eng", Sprite("lbl"));
		Assert.Equal("gTitleHelp_eng 1", Sprite("lbl2"));
		Assert.Equal("Show letter", Text("bSLtr"));
		Assert.Equal("Delete letters", Text("bDL"));
		Assert.Equal("Skip level", Text("bSLvl"));
		Assert.Equal("Free coins", Text("bFC"));
		Assert.Equal("Buy coins", Text("bBC"));
		Assert.True(Locked("ltr1"));

		Tap("bSLtr");
		Player.Run(0.5f);
		// Show letter costs 100 coins, taking 150 down to 50.
		Assert.Equal(50, GameSettings.coins);
		int shown = System.Array.IndexOf(GamePlay.Instance.shownLtrs, 1);
		Assert.Equal(answer[shown].ToString(), Text("ansLtr" + (shown + 1)));
		Assert.False(Locked("bShuffle"));
		Tap("btnDel");
		// A letter revealed by a hint stays in place when delete is tapped.
		Assert.Equal(answer[shown].ToString(), Text("ansLtr" + (shown + 1)));

		Tap("bHints");
		Tap("bSLtr");
		Tap("bDL");
		// With 50 coins neither hint does anything.
		Assert.Equal(50, GameSettings.coins);
		Assert.Equal(11, Tiles().Count);
		GameSettings.coins = 200;
		Tap("bDL");
		Player.Run(0.5f);
		// At 200 coins, Delete letters costs 150 and leaves only the answer letters other than the
		// revealed one.
		Assert.Equal(50, GameSettings.coins);
		Assert.Equal(answer.Remove(shown, 1).OrderBy(c => c), string.Concat(Tiles()).OrderBy(c => c));

		foreach(string close in new[] { "bFC", "bHExit" })
		{
			Tap("bHints");
			Tap(close);
			Player.Run(0.5f);
			Assert.False(Shown("bSLtr"));
			Assert.False(Locked("bShuffle"));
		}
	}

	[Fact]
	public void SkipOnceADayThenTheSkipWindow()
	{
		CultureInfo culture = CultureInfo.CurrentCulture;
		// The skip runs under the ru-RU culture, and the caller's culture is restored even if an
		// assertion fails.
		CultureInfo.CurrentCulture = new CultureInfo("ru-RU");
		try
		{
			SkipTwice();
		}
		finally
		{
			CultureInfo.CurrentCulture = culture;
		}
	}

	static void SkipTwice()
	{
		Play();
		Tap("bHints");
		Tap("bSLvl");
		Player.Run(1.5f);
		Assert.Equal(2, GameSettings.currLvl);
		Assert.Equal(Translator.answers[1], GamePlay.Instance.answer);

		Tap("bHints");
		Tap("bSLvl");
		// A second skip on the same day leaves the level unchanged and opens the skip window
		// instead.
		Assert.Equal(2, GameSettings.currLvl);
		Assert.Equal("You can skip a level\nonce a day", Text("skipLbl"));
		Assert.Equal("Skip now", Text("skiptm"));
		Assert.Equal("$0.99", Text("costtm"));
		int left = GamePlay.Instance.skipTimer + 1;
		// The timer splits skipTimer + 1 by 60 into two two-digit fields, so a skipTimer of 1290
		// reads 21:31.
		Assert.Equal((left / 60).ToString("00") + ":" + (left % 60).ToString("00"), Text("timer"));
		Assert.False(Shown("bSLtr"));
	}

	[Fact]
	public void BuyCoinsShowsThePacksOfTheLanguage()
	{
		Open("GameMenu");
		Tap("bRus");
		Tap("bPlay");
		Player.Run(2f);
		Tap("bHints");
		Tap("bBC");
		Assert.Equal("gBuyCoins_rus", Sprite("lbl"));
		Assert.Equal("600 монет", Text("bbc600"));
		Assert.Equal("33 р.", Text("bbc600c"));
		Assert.Equal("20000 монет", Text("bbc20000"));
		Assert.Equal("649 р.", Text("bbc20000c"));
		Assert.False(Shown("bSLtr"));
	}

	[Fact]
	public void LastLevelShowsTheFinishScreen()
	{
		GameSettings.isEng = false;
		GameSettings.currLvl = 156;
		Play();
		// Solving level 156 opens the finish screen instead of the win screen.
		Spell(Translator.answers[155]);
		Assert.False(Shown("wsLbl"));
		Assert.Equal("gFinishText_rus", Sprite("fsLbl"));
		Assert.Equal("gFinishText_rus 1", Sprite("fsLbl2"));
		Assert.Equal("Другие игры", Text("mgBtn"));

		Tap("bOK");
		Player.Run(0.1f);
		Assert.Equal("GameMenu", Application.loadedLevelName);
		// Back in the menu, the level stays at 156.
		Assert.Equal("Уровень 156 из 156", Text("lvlLbl"));
	}

	[Fact]
	public void BackReturnsToTheMenuWithATapSound()
	{
		GameSettings.currLvl = 3;
		Play();
		Assert.Contains("sound: tap", Output(() => Tap("bBack")));
		Player.Run(0.1f);
		Assert.Equal("GameMenu", Application.loadedLevelName);
		Assert.Equal("Level 3 out of 156", Text("lvlLbl"));
	}

	[Fact]
	public void QuestionMarkSpinsEveryThirtySeconds()
	{
		Play();
		// The game scene is about two seconds old when Play returns. So the marker is still at
		// rest near 29.5 seconds, is turning by about 30.3, and is at rest again a second later.
		Player.Run(27.5f);
		Assert.Equal(0f, GameObject.Find("question").transform.localEulerAngles.y);
		Player.Run(0.8f);
		Assert.InRange(GameObject.Find("question").transform.localEulerAngles.y, 1f, 359f);
		Player.Run(1f);
		Assert.Equal(0f, GameObject.Find("question").transform.localEulerAngles.y);
	}
}
