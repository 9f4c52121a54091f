/*
 * Static fields hold the global game state, which is persisted through PlayerPrefs. Level progress
 * is kept per language under separate keys, so LoadSetting, SaveSettings and ChangeLang read or
 * write currLvl under the key for the current isEng. The language and ads flags are stored as 0
 * for true and 1 for false. ConvertDate compares the stored date text with the current one to
 * decide whether a level skip is allowed now.
 */
using UnityEngine;
using System;

public static class GameSettings 
{
	public static float scale;

	public static int lvls = 156;
	
	public static bool isEng = true;
	
	public static int currLvl = 1;
	
	public static int coins = 150;
	
	public static bool ads = true;
	
	static string kCurrLvlE = "lvlE";
	static string kCurrLvlR = "lvlR";
	static string kCurrLng = "lng";
	static string kCoins = "coins";
	static string kADS = "ads";
	static string kDate = "date";
	
	public static string date = string.Empty;
	
	public static bool start = true;
	
	public static bool purchase = false;

	public static bool iphone = false;

	public static Texture2D[] lvlTexts = new Texture2D[4];
	
	public static void LoadSetting()
	{
		if(PlayerPrefs.HasKey(kCurrLng))
		{
			isEng = PlayerPrefs.GetInt(kCurrLng) == 0;
		}
		
		if(isEng)
		{
			if(PlayerPrefs.HasKey(kCurrLvlE))
			{
				currLvl = PlayerPrefs.GetInt(kCurrLvlE);
			}
		}
		else
		{
			if(PlayerPrefs.HasKey(kCurrLvlR))
			{
				currLvl = PlayerPrefs.GetInt(kCurrLvlR);
			}
		}
		
		if(PlayerPrefs.HasKey(kCoins))
		{
			coins = PlayerPrefs.GetInt(kCoins);
		}
		
		if(PlayerPrefs.HasKey(kADS))
		{
			ads = PlayerPrefs.GetInt(kADS) == 0;
		}
		
		if(PlayerPrefs.HasKey(kDate))
		{
			date = PlayerPrefs.GetString(kDate);
		}

		Debug.Log("setts loaded");

		// Every tenth level, for example 10 or 20, sets _AdMob.showInterstitial.
		if(currLvl % 10 == 0)
		{
			_AdMob.showInterstitial = true;
		}
	}
	
	public static void SaveSettings()
	{
		if(date != string.Empty)
		{
			PlayerPrefs.SetString(kDate,date);
		}
		
		PlayerPrefs.SetInt(kCurrLng,isEng ? 0 : 1);
		
		if(isEng)
		{
			PlayerPrefs.SetInt(kCurrLvlE,currLvl);
			
			// Seeds the other language's level at 1 if it has never been saved.
			if(!PlayerPrefs.HasKey(kCurrLvlR))
			{
				PlayerPrefs.SetInt(kCurrLvlR,1);
			}
		}
		else
		{
			PlayerPrefs.SetInt(kCurrLvlR,currLvl);
			
			if(!PlayerPrefs.HasKey(kCurrLvlE))
			{
				PlayerPrefs.SetInt(kCurrLvlE,1);
			}
		}
		
		PlayerPrefs.SetInt(kCoins,coins);
		PlayerPrefs.SetInt(kADS,ads ? 0 : 1);	
		
		PlayerPrefs.Save();
		
		Debug.Log ("setts seved " + currLvl);

		if(currLvl % 10 == 0)
		{
			_AdMob.showInterstitial = true;
		}
	}
	
	public static void ResetSettings()
	{
		PlayerPrefs.DeleteAll();
	}
	
	public static void ChangeLang()
	{
		isEng = !isEng;
		PlayerPrefs.SetInt(kCurrLng,isEng ? 0 : 1);
		
		PlayerPrefs.Save();
		
		if(isEng)
		{
			currLvl = PlayerPrefs.HasKey(kCurrLvlE) ? PlayerPrefs.GetInt(kCurrLvlE) : 1;
		}
		else
		{
			currLvl = PlayerPrefs.HasKey(kCurrLvlR) ? PlayerPrefs.GetInt(kCurrLvlR) : 1;
		}	
	}

	/// <summary>
	/// Expects today in the form dd/MM/yyyy H:mm:ss and compares it with date, the last stored skip
	/// time. It returns true and stores today when no date is stored or when the day of month or
	/// the year is later. In the same month it returns false with skipTimer set to 1440 minus the
	/// minutes between the two times of day. When the gap runs from the last day of a month to the
	/// 1st of the next, it returns false only if less than 24 hours have passed.
	/// </summary>
	public static bool ConvertDate(string today)
	{
		int todD,lasD,todM,lasM,todY,lasY,todH,lasH,todMin,lasMin;
		string todS = today;


		if(date != string.Empty)
		{
	
			string lasDate = date;
		
	
			int.TryParse(todS.Remove(todS.IndexOf("/")),out todD);
			// The fields have fixed widths: dropping three characters removes the day and its
			// slash, and dropping five later removes the year and the space.
			todS = todS.Remove(0,3);
			int.TryParse(lasDate.Remove(lasDate.IndexOf("/")),out lasD);
			lasDate = lasDate.Remove(0,3);
	
			if(lasD < todD)
			{	
				date = today;
				return true;
			}
			
			int.TryParse(todS.Remove(todS.IndexOf("/")),out todM);
			todS = todS.Remove(0,3);
			int.TryParse(lasDate.Remove(lasDate.IndexOf("/")),out lasM);
			lasDate = lasDate.Remove(0,3);
			
			int.TryParse(todS.Remove(todS.IndexOf(" ")),out todY);
			todS = todS.Remove(0,5);	
			
			int.TryParse(lasDate.Remove(lasDate.IndexOf(" ")),out lasY);
			lasDate = lasDate.Remove(0,5);	
			
			if(lasY < todY)
			{
				date = today;
				return true;	
			}
			
			int.TryParse(todS.Remove(todS.IndexOf(":")),out todH);
			
			// The hour has no leading zero, so either one digit or two digits plus the colon are
			// removed.
			if(todH >= 10)
			{
				todS = todS.Remove(0,3);
			}
			else
			{
				todS = todS.Remove(0,2);	
			}
			
			int.TryParse(lasDate.Remove(lasDate.IndexOf(":")),out lasH);
			
			if(lasH >= 10)
			{
				lasDate = lasDate.Remove(0,3);
			}
			else
			{
				lasDate = lasDate.Remove(0,2);	
			}
			
			int.TryParse(todS.Remove(todS.IndexOf(":")),out todMin);
			todS = todS.Remove(0,3);
			
			int.TryParse(lasDate.Remove(lasDate.IndexOf(":")),out lasMin);
			lasDate = lasDate.Remove(0,3);
			
			int min;
	
			if(todM == lasM)
			{
				min = 60 * 24;
			
				// Example: lasH 10, lasMin 5, todH 12, todMin 0 gives 1440 − (720 − 605) = 1325.
				min -= todH * 60 + todMin - (lasH * 60 + lasMin);
				
				GamePlay.Instance.skipTimer = min;
				
				return false;
			}
			else if(todM - lasM == 1 && todD == 1 && lasD == System.DateTime.DaysInMonth(lasY, lasM))
			{
				min = 60 * 24;
				
				// Example: lasH 23, lasMin 0, todH 1, todMin 0 gives 60 + 60 = 120, so skipTimer is 1320.
				min -=  lasH * 60 + lasMin;
		
				min +=  todH * 60 + todMin;
				
				if(min < 24* 60)
				{
					GamePlay.Instance.skipTimer = 24 * 60 - min;
					return false;
				}
			}
		}
		
		// Any other gap between the dates allows the skip, a month change too unless it is overnight.
		date = today;
		return true;
	}
}
