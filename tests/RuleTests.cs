/*
 * Checks that GameSettings saves and loads, the once-a-day skip rule, what the randomizer prints,
 * and that the answers file survives a save and reload.
 */
using System.IO;
using Xunit;

public class RuleTests : GameTest
{
	[Fact]
	public void SavedSettingsComeBackAtTheNextStart()
	{
		GameSettings.currLvl = 20;
		GameSettings.coins = 40;
		GameSettings.ads = false;
		GameSettings.date = "14/12/2026 10:00:00";
		GameSettings.SaveSettings();

		GameSettings.currLvl = 1;
		GameSettings.coins = 150;
		GameSettings.ads = true;
		GameSettings.date = string.Empty;
		_AdMob.showInterstitial = false;
		GameSettings.LoadSetting();

		Assert.True(GameSettings.isEng);
		Assert.Equal(20, GameSettings.currLvl);
		Assert.Equal(40, GameSettings.coins);
		Assert.False(GameSettings.ads);
		Assert.Equal("14/12/2026 10:00:00", GameSettings.date);
		// Loading also sets showInterstitial back to true.
		Assert.True(_AdMob.showInterstitial);
	}

	[Fact]
	public void ConvertDateAllowsOneSkipADay()
	{
		Play();
		// With no saved date, the skip is allowed and the new date is stored.
		Assert.True(GameSettings.ConvertDate("14/12/2026 10:00:00"));
		Assert.Equal("14/12/2026 10:00:00", GameSettings.date);
		Assert.True(GameSettings.ConvertDate("18/12/2026 9:00:00"));

		GameSettings.date = "14/12/2026 10:00:00";
		Assert.False(GameSettings.ConvertDate("14/12/2026 12:30:00"));
		// Two and a half hours after the saved time the skip is refused. skipTimer is 1290, which
		// is a day's 1440 minutes less the 150 already passed, and the saved date is kept.
		Assert.Equal(1290, GamePlay.Instance.skipTimer);
		Assert.Equal("14/12/2026 10:00:00", GameSettings.date);

		GameSettings.date = "30/11/2026 20:00:00";
		// Across a month end, 14 hours later is refused with 600 left, while 25 hours or more
		// later is allowed.
		Assert.False(GameSettings.ConvertDate("01/12/2026 10:00:00"));
		Assert.Equal(600, GamePlay.Instance.skipTimer);
		GameSettings.date = "30/11/2026 10:00:00";
		Assert.True(GameSettings.ConvertDate("01/12/2026 11:00:00"));
		GameSettings.date = "15/11/2026 20:00:00";
		Assert.True(GameSettings.ConvertDate("01/12/2026 10:00:00"));
	}

	[Fact]
	public void RandomizerLogsItsLetters()
	{
		Assert.Contains("B", Output(() => Randomizer.GenerateLetters("SUN")));
	}

	[Fact]
	public void SavedAnswersLoadBackWhole()
	{
		Open("GameMenu");
		// SaveXML writes this file, so its text is put back in finally.
		string resource = Path.Combine(System.AppContext.BaseDirectory, "Resources", "answers.xml");
		string original = File.ReadAllText(resource);
		try
		{
			string[] rus = (string[])Translator.answRus.Clone(), eng = (string[])Translator.answEng.Clone();
			// Changing the last entries shows that answer 156 survives the round trip.
			rus[155] = "ЗАКАТ";
			eng[155] = "SUNSET";
			XMLParser.SaveXML(rus, eng);
			string[] loadedRus = new string[156], loadedEng = new string[156];
			XMLParser.LoadXML(ref loadedRus, ref loadedEng);
			Assert.Equal(rus, loadedRus);
			Assert.Equal(eng, loadedEng);
		}
		finally
		{
			File.WriteAllText(resource, original);
		}
	}
}
