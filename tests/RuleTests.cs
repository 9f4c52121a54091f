using System.IO;
using UnityEngine;
using Xunit;

public class RuleTests : GameTest
{
	[Fact]
	public void SavedSettingsComeBackAtTheNextStart()
	{
		GameSettings.currLvl = 20;
		GameSettings.coins = 40;
		GameSettings.ads = false;
		GameSettings.date = "12/14/2026 10:00:00";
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
		Assert.Equal("12/14/2026 10:00:00", GameSettings.date);
		Assert.True(_AdMob.showInterstitial);
	}

	[Fact]
	public void ConvertDateAllowsOneSkipADay()
	{
		Play();
		Assert.True(GameSettings.ConvertDate("12/14/2026 10:00:00"));
		Assert.Equal("12/14/2026 10:00:00", GameSettings.date);
		Assert.True(GameSettings.ConvertDate("12/18/2026 09:00:00"));

		GameSettings.date = "12/14/2026 10:00:00";
		Assert.False(GameSettings.ConvertDate("12/14/2026 12:30:00"));
		Assert.Equal(1290, GamePlay.Instance.skipTimer);
		Assert.Equal("12/14/2026 10:00:00", GameSettings.date);

		GameSettings.date = "12/13/2026 20:00:00";
		Assert.False(GameSettings.ConvertDate("12/14/2026 10:00:00"));
		Assert.Equal(600, GamePlay.Instance.skipTimer);
		GameSettings.date = "12/13/2026 10:00:00";
		Assert.True(GameSettings.ConvertDate("12/14/2026 11:00:00"));
	}

	[Fact]
	public void SavedAnswersLoadBackWhole()
	{
		Open("GameMenu");
		XMLParser.SaveXML(Translator.answRus, Translator.answEng);
		string saved = Path.Combine(Application.streamingAssetsPath, "answers.xml");
		string resource = Path.Combine(System.AppContext.BaseDirectory, "Resources", "answers.xml");
		string original = File.ReadAllText(resource);
		try
		{
			File.Copy(saved, resource, true);
			string[] rus = new string[156], eng = new string[156];
			XMLParser.LoadXML(ref rus, ref eng);
			Assert.Equal(Translator.answRus, rus);
			Assert.Equal(Translator.answEng, eng);
		}
		finally
		{
			File.WriteAllText(resource, original);
			File.Delete(saved);
		}
	}
}
