using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class SettingsTests
{
	[Fact]
	public void SavedSettingsComeBackAtTheNextStart()
	{
		PlayerPrefs.DeleteAll();
		GameSettings.isEng = true;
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
}
