/*
 * Holds the English and Russian interface texts and level answers, and keeps the main-menu objects
 * in step with the chosen language. Init must run where the objects gmLogo, gmLogo2, lvlLbl, bPtm,
 * bSOtm and gmLine exist, because InitGOs looks them up once and UpdateMM reuses them. SetEng and
 * SetRus point dictionary and answers at one language's arrays and redraw the menu. The entry at
 * mmTitle is a sprite name looked up in the gmSC collection.
 */
using UnityEngine;

public static class Translator
{

	static tk2dSprite titleSprite;
	static tk2dSprite titleSprite2;
	
	static tk2dSpriteCollectionData	mmSCD;
	
	/// <summary>
	/// Indices into dictionary; each language array holds 28 entries, one per constant from 0 to
	/// 27.
	/// </summary>
	public const int mmTitle  = 0; 

	public const int mmLvl    = 1;
	public const int mmLvlsOf = 2;

	public const int btnPlay  = 3; 
	public const int btnMG    = 4;
	public const int btnSO    = 5;
	
	public const int hsLbl         = 6;   
	public const int hsBtnSLtr     = 7;
	public const int hsBtnDL       = 8;
	public const int hsBtnSLvl     = 9;
	public const int hsBtnFC       = 10;
	public const int hsBtnBC       = 11;
	
	public const int bcsLbl           = 12;
	public const int bcsCoins         = 13;
	public const int c600             = 14;
	public const int c1300            = 15;
	public const int c3500            = 16;
	public const int c8000            = 17;
	public const int c20000           = 18;

	public const int wsLbl = 19;
	public const int wsNL = 20;
	
	public const int fsLbl = 21;
	
	public const int mgLbl = 22;
	public const int mgDT = 23;
	public const int mgFTC = 24;
	public const int urlDT = 25;
	
	public const int cslvl = 26;
	public const int csBtn = 27;

	public static string[] dictionary;

	static string[] dictEng;
	static string[] dictRus;
	
	/// <summary>
	/// answEng and answRus are each sized to GameSettings.lvls. answers refers to one of them after
	/// SetEng or SetRus, and GamePlay reads it at currLvl − 1.
	/// </summary>
	public static string[] answers = new string[GameSettings.lvls];
	public static string[] answEng = new string[GameSettings.lvls];
	public static string[] answRus = new string[GameSettings.lvls];
	
	static tk2dTextMesh lvls;
	static tk2dTextMesh bPlay;
	static tk2dTextMesh bSO;
	
	static Transform titleTrns;
	static Transform lineTrns;
	
	static GameObject isEng,isRus;
	
	/// <summary>
	/// Reused vectors; UpdateMM changes only their y before assigning them to the transforms.
	/// </summary>
	static Vector3 titlePos = new Vector3(0,420,-1);
	static Vector3 linePos = new Vector3(0,-115,0);

	public static void Init()
	{
		// Objects and dictionaries must exist before SetEng or SetRus, because UpdateMM reads
		// both.
		InitGOs();
		InitEngDict();
		InitRusDict();
		
		if(GameSettings.isEng)
		{
			SetEng();
		}
		else
		{
			SetRus();
		}
	}

	static void InitGOs()
	{
		mmSCD = tk2dSystem.LoadResourceByName<tk2dSpriteCollectionData>("gmSC");
		titleSprite = GameObject.Find("gmLogo").GetComponent<tk2dSprite>();
		titleSprite2 = GameObject.Find("gmLogo2").GetComponent<tk2dSprite>();

		lvls = GameObject.Find("lvlLbl").GetComponent<tk2dTextMesh>();
		bPlay = GameObject.Find("bPtm").GetComponent<tk2dTextMesh>();
		bSO = GameObject.Find("bSOtm").GetComponent<tk2dTextMesh>();
		
		titleTrns = titleSprite.gameObject.transform;
		lineTrns = GameObject.Find("gmLine").transform;
	}
	
	static void InitEngDict()
	{
		// Sized 28 to fit the constants 0 to 27.
		dictEng = new string[28];
		dictEng[mmTitle] = "gmLogo_eng";
		dictEng[mmLvl] = "Level ";
		dictEng[mmLvlsOf] = " out of 156";
		dictEng[btnPlay] = "Play";
		dictEng[btnMG] = "More Games";
		dictEng[btnSO] = "Start over";
		
		dictEng[hsLbl] = "gTitleHelp_eng";
		dictEng[hsBtnSLtr] = "Show letter";
		dictEng[hsBtnDL] = "Delete letters";
		dictEng[hsBtnSLvl] = "Skip level";
		dictEng[hsBtnFC] = "Free coins";
		dictEng[hsBtnBC] = "Buy coins";
		
		dictEng[bcsLbl] = "gBuyCoins_eng";
		dictEng[bcsCoins] = "coins";
		dictEng[c600] = "$0.99";
		dictEng[c1300] = "$1.99";
		dictEng[c3500] = "$4.99";
		dictEng[c8000] = "$9.99";
		dictEng[c20000] = "$19.99";
		
		dictEng[wsLbl] = "gTitleWin_eng";	
		dictEng[wsNL] = "Next level";	
		
		dictEng[fsLbl] = "gFinishText_eng";
		
		dictEng[mgLbl] = "Our best other games";
		dictEng[mgDT] = "Darvin's\nTheory";
		dictEng[mgFTC] = "Find the cat";
		dictEng[urlDT] = "https://itunes.apple.com/us/app/darwins-theory/id776828062?l=ru&ls=1&mt=8";
		
		dictEng[cslvl] = "You can skip a level\nonce a day";
		dictEng[csBtn] = "Skip now";
	}

	static void InitRusDict()
	{
		dictRus = new string[28];
		dictRus[mmTitle] = "gmLogo_rus";
		dictRus[mmLvl] = "Уровень ";
		dictRus[mmLvlsOf] = " из 156";
		dictRus[btnPlay] = "Играть";
		dictRus[btnMG] = "Другие игры";
		dictRus[btnSO] = "Начать заново";
		
		dictRus[hsLbl] = "gTitleHelp_rus";
		dictRus[hsBtnSLtr] = "Показать букву";
		dictRus[hsBtnDL] = "Удалить буквы";
		dictRus[hsBtnSLvl] = "Пропустить уровень";
		dictRus[hsBtnFC] = "Бесплатные монеты";
		dictRus[hsBtnBC] = "Купить монеты";
		
		dictRus[bcsLbl] = "gBuyCoins_rus";
		dictRus[bcsCoins] = "монет";
		dictRus[c600] = "33 р.";
		dictRus[c1300] = "66 р.";
		dictRus[c3500] = "169 р.";
		dictRus[c8000] = "329 р.";
		dictRus[c20000] = "649 р.";
		
		dictRus[wsLbl] = "gTitleWin_rus";	
		dictRus[wsNL] = "Следующий уровень";	
		
		dictRus[fsLbl] = "gFinishText_rus";
		
		dictRus[mgLbl] = "Наши лучшие другие игры";
		dictRus[mgDT] = "Теория\nДарвина";
		dictRus[mgFTC] = "Найди кота";
		dictRus[urlDT] = "https://itunes.apple.com/ru/app/darwins-theory-teoria-darvina/id776828062?mt=8";
		
		dictRus[cslvl] = "Пропустить уровень\nможно один раз в сутки";
		dictRus[csBtn] = "Пропустить сейчас";
	}
	
	public static void SetEng()
	{
		GameSettings.isEng = true;
		dictionary = dictEng;
		
		answers = answEng;
		
		UpdateMM();
	}
	
	public static void SetRus()
	{
		GameSettings.isEng = false;
		dictionary = dictRus;
		
		answers = answRus;
		
		UpdateMM();
	}
	
	public static void UpdateMM()
	{
		// The first logo uses the name with " 1" appended, for example gmLogo_eng 1, and the
		// second uses the plain name; Build is called after each SetSprite.
		titleSprite.SetSprite(mmSCD,dictionary[mmTitle] + " 1");
		
		titleSprite.Build();
		titleSprite2.SetSprite(mmSCD,dictionary[mmTitle]);
		
		titleSprite2.Build();
		
		// The Russian layout moves the title down by 25 units and the line up by 25 units.
		if(GameSettings.isEng)
		{
			titlePos.y =  420;
			linePos.y = -115;
			
			titleTrns.localPosition = titlePos;
			lineTrns.localPosition = linePos;
		}
		else
		{
			titlePos.y =  395;
			linePos.y = -90;
			
			titleTrns.localPosition = titlePos;
			lineTrns.localPosition = linePos;
		}
		
		// For English level 7 this gives "Level 7 out of 156".
		lvls.text = dictionary[mmLvl] + GameSettings.currLvl.ToString() + dictionary[mmLvlsOf];
		bPlay.text = dictionary[btnPlay];
		bSO.text = dictionary[btnSO];
	}
}
