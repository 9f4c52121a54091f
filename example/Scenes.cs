/*
 * Builds the host's four scenes and their prefabs out of GameObjects, so the game's scripts find
 * the objects and fields they expect. Register gives Player one builder per scene. When a scene
 * loads, Player runs its builder and only then wakes the new root objects, so every field set here
 * is in place before any Awake runs. Later windows and pieces are Prefabs whose functions build a
 * fresh copy on each Instantiate. The helpers at the end make the objects, and Button ties a
 * collider, a tk2dButton aimed at the object itself and the handling script, which is how Tap
 * reaches the scripts.
 */
using System;
using UnityEngine;

/// <summary>
/// The four scenes and their prefabs, built in code as the plainest stand-in for the engine's scene
/// files: only the objects that the scripts look up or bind, and those a player taps.
/// </summary>
public static class Scenes
{
	/// <summary>
	/// In build order: GMBtns.onOtherBack loads index 1.
	/// </summary>
	public static void Register()
	{
		// Application.LoadLevel by name looks up these strings; a name not listed gives index -1,
		// which Player takes as no pending load.
		Player.AddScene("Start", StartScene);
		Player.AddScene("GameMenu", Menu);
		Player.AddScene("Game", Game);
		Player.AddScene("Other_Games", OtherGames);
	}

	/// <summary>
	/// A touch: sends the button's message to its target, then runs 0.1 seconds.
	/// </summary>
	public static bool Tap(string name)
	{
		// Find searches only active objects, in hierarchy order, and takes the first match, so a
		// hidden button counts as not on screen and, where names repeat, the earliest object wins.
		GameObject go = GameObject.Find(name);
		tk2dButton button = go == null ? null : go.GetComponent<tk2dButton>();
		if(button == null)
		{
			Console.WriteLine(name + " is not on screen");
			return false;
		}
		// Button always adds a BoxCollider with the tk2dButton, so this lookup finds one; a
		// disabled collider is what marks a button as locked.
		if(!go.GetComponent<BoxCollider>().enabled)
		{
			Console.WriteLine(name + " is locked");
			return false;
		}
		// targetObject is the button itself, so every MonoBehaviour on it with a method of that
		// name is called; the 0.1 seconds are five 0.02 frames, letting Start, Update, coroutines
		// and animations react before the screen is printed.
		button.targetObject.SendMessage(button.messageName);
		Player.Run(0.1f);
		return true;
	}

	static void StartScene()
	{
		Make("splash", null).AddComponent<SDHDController>();
		Make("ads", null).AddComponent<_AdMob>();
	}

	static void Menu()
	{
		Make("settings", null).AddComponent<GameSettingsLoader>();
		Transform ui = Make("ui", null).AddComponent<UIResizer>().transform;
		Sprite("gmLogo2", Sprite("gmLogo", ui, 0, 420).transform, 0, -60);
		Make("gmLine", ui, 0, -115);
		Text("lvlLbl", ui, 0, 150).gameObject.AddComponent<GMTextTransparency>();
		Text("bPtm", Button<GMBtns>("bPlay", ui, "onPlay", 0, 50).transform);
		Text("bSOtm", Button<GMBtns>("bSO", ui, "onStartOver", 0, -50).transform);
		GMBtns moreGames = Button<GMBtns>("bMG", ui, "onMG", 0, -200);
		moreGames.mgPrefab = new Prefab(MoreGames);
		// The more-games window is built fresh by MoreGames on each Instantiate; parent gets
		// mWinds, an empty object under ui.
		moreGames.parent = Make("mWinds", ui).transform;
		GMBtns eng = Button<GMBtns>("bEng", ui, "onEng", -100, -350);
		// The bEng script holds both markers: isEng under itself and isRus under bRus, which is
		// made on the next line.
		eng.isEng = Sprite("isEng", eng.transform).gameObject;
		eng.isRus = Sprite("isRus", Button<GMBtns>("bRus", ui, "onRus", 100, -350).transform).gameObject;
		Button<GMBtns>("bOther", ui, "onOtherGames", 0, -450);
	}

	static GameObject MoreGames()
	{
		GameObject window = Make("mgWindow", null);
		MGLocalization texts = window.AddComponent<MGLocalization>();
		texts.mgLbl = Text("mgLbl", window.transform, 0, 300);
		texts.dttm = Text("dttm", Button<MGBtns>("bDT", window.transform, "onDT", -150, 100).transform);
		texts.ftctm = Text("ftctm", Button<MGBtns>("bFTC", window.transform, "onFTC", 150, 100).transform);
		texts.os = Make("os", window.transform, 0, -100);
		Button<MGBtns>("bOS", texts.os.transform, "onOS");
		Button<GMBtns>("bMGBack", window.transform, "onBack", 0, -350);
		return window;
	}

	static void OtherGames()
	{
		Transform ui = Make("ui", null).AddComponent<UIResizer>().transform;
		Button<GMBtns>("bV1", ui, "onOtherV1", 0, 200);
		Button<GMBtns>("bV2", ui, "onOtherV2", 0, 0);
		Button<GMBtns>("bV3", ui, "onOtherV3", 0, -200);
		Button<GMBtns>("bOtherBack", ui, "onOtherBack", 0, -400);
	}

	static void Game()
	{
		Transform ui = Make("ui", null).AddComponent<UIResizer>().transform;
		Transform windows = Make("gWinds", ui).transform;
		AnswerGenerator answer = Make("answer", ui, 0, -100).AddComponent<AnswerGenerator>();
		answer.ltr = new Prefab(AnswerSlot);
		answer.ws = new Prefab(WinScreen);
		// The lambda captures windows, so each finish screen's more-games button gets this scene's
		// gWinds as parent.
		answer.fs = new Prefab(() => FinishScreen(windows));
		answer.btnDel = Button<GameBtns>("btnDel", answer.transform, "onDeleteLetters").gameObject;

		Transform tiles = Make("letters", ui, -175, -250).AddComponent<LettersManager>().transform;
		for(int i = 1; i <= 12; i++)
		{
			// (i - 1) % 6 * 70 across and 0 or -80 down make two rows of six: ltr8 is at (70,
			// -80), which is (-105, -330) within ui.
			Letter tile = Button<Letter>("ltr" + i, tiles, "onPress", (i - 1) % 6 * 70, i <= 6 ? 0 : -80);
			tile.index = i;
			Text("tm", tile.transform);
		}
		Button<GameBtns>("bBack", ui, "onBack", -300, 450);
		Button<GameBtns>("bHints", ui, "onShowHints", 300, 450).hsPrefab = new Prefab(Hints);
		Button<GameBtns>("bShuffle", ui, "onShuffle", 300, -450);

		// Tapping the big picture sends Back; its clip, played only on request, moves
		// PicAnimation.tmp from 0 to 1 over 0.5 seconds, then calls Finish.
		GameObject bigPic = Button<PicBtn>("bigPic", ui, "Back").gameObject;
		tk2dSpriteFromTexture bigSprite = bigPic.AddComponent<tk2dSpriteFromTexture>();
		bigPic.AddComponent<PicAnimation>().cntTrans = Make("cnt", bigPic.transform).transform;
		Animate(bigPic, false, Clip(typeof(PicAnimation), AnimationCurve.Linear(0f, 0f, 0.5f, 1f), 0.5f, "Finish"));
		tk2dSpriteFromTexture[] pictures = new tk2dSpriteFromTexture[4];
		for(int i = 1; i <= 4; i++)
		{
			// Four pictures in a 2 by 2 grid: odd i on the left, i up to 2 on top, e.g. pic3 at
			// (-137.5, -37.5); each sends Pic1 to Pic4 and shares the one big picture.
			PicBtns picture = Button<PicBtns>("pic" + i, ui, "Pic" + i, i % 2 == 1 ? -137.5f : 137.5f, i <= 2 ? 237.5f : -37.5f);
			picture.pT = pictures[i - 1] = picture.gameObject.AddComponent<tk2dSpriteFromTexture>();
			picture.bp = bigPic;
			picture.sprt = bigSprite;
		}
		// Inactive at load, bigPic and its children are skipped by the scene's Wake, so their
		// Awake runs when they are first activated, and Find and Tap cannot reach them until then.
		bigPic.SetActive(false);
		ImagesManager images = Make("images", ui).AddComponent<ImagesManager>();
		images.img1 = pictures[0];
		images.img2 = pictures[1];
		images.img3 = pictures[2];
		images.img4 = pictures[3];

		tk2dTextMesh level = Text("level", ui, 0, 450);
		level.gameObject.AddComponent<GLvlLbl>();
		level.gameObject.AddComponent<TextColor>();
		Text("coins", ui, 200, 450).gameObject.AddComponent<GameCoins>();
		GameObject question = Sprite("question", ui, 300, 350).gameObject;
		question.AddComponent<QAnimation>();
		// tmp goes from 0 to 1 over one second, then Finish is called; the clip waits for Play.
		Animate(question, false, Clip(typeof(QAnimation), AnimationCurve.Linear(0f, 0f, 1f, 1f), 1f, "Finish"));
		GameObject sound = Make("sound", null);
		sound.AddComponent<AudioSource>().clip = new AudioClip { name = "tap" };
		sound.AddComponent<SoundManager>();
	}

	static GameObject AnswerSlot()
	{
		// A root object with no parent; Instantiate wakes it as soon as this returns.
		AnswerLetter slot = Button<AnswerLetter>("ansLtr", null, "onPress");
		Text("tm", slot.transform);
		tk2dSprite wrong = Sprite("wrong", slot.transform);
		wrong.gameObject.AddComponent<WrongAnswerLetter>().sprt = wrong;
		// The wrong-letter sprite starts hidden, so WrongAnswerLetter gets no Awake until it is
		// shown.
		wrong.gameObject.SetActive(false);
		slot.sprt = wrong.gameObject;
		return slot.gameObject;
	}

	static GameObject WinScreen()
	{
		GameObject screen = Make("winScreen", null);
		WinScreenLocalization texts = screen.AddComponent<WinScreenLocalization>();
		texts.wsLbl = Sprite("wsLbl", screen.transform, 0, 300);
		texts.wsLbl2 = Sprite("wsLbl2", screen.transform, 0, 240);
		WinScreenAnswer answer = Make("wsAnswer", screen.transform).AddComponent<WinScreenAnswer>();
		answer.wsAnsPrefab = new Prefab(() =>
		{
			GameObject letter = Make("wsAns", null);
			Text("tm", letter.transform);
			return letter;
		});
		answer.wsAnimComponent = new Prefab(() =>
		{
			GameObject bounce = Make("wsAnsAnim", null);
			bounce.AddComponent<WinScreenAnswerLetter>();
			// tmp rises from 0 to 1 by 0.2 seconds and falls back by 0.4; FinishUp fires at 0.2
			// and the event added below fires FinishDown at 0.4, the clip's end.
			AnimationClip clip = Clip(typeof(WinScreenAnswerLetter), new AnimationCurve(new Keyframe(0f, 0f), new Keyframe(0.2f, 1f), new Keyframe(0.4f, 0f)), 0.2f, "FinishUp");
			clip.AddEvent(new AnimationEvent { time = 0.4f, functionName = "FinishDown" });
			Animate(bounce, true, clip);
			return bounce;
		});
		WSBtn next = Button<WSBtn>("bNext", screen.transform, "onNexLvl", 0, -250);
		texts.wsbtn = Text("wsbtn", next.transform);
		next.coins = Make("coins", screen.transform, 0, -100);
		Sprite("wsCoins", next.coins.transform, -40, 0);
		Sprite("wsCoins2", next.coins.transform, -20, 0);
		Text("wsCoinstm", next.coins.transform, 30, 0).text = "+10";
		next.coinsAnim = new Prefab(() =>
		{
			GameObject fly = Make("coinsAnim", null);
			fly.AddComponent<CoinsAnimation>();
			// tmp climbs from 0 to 1 over the first half second, when StartTransparent is called;
			// alpha then falls from 1 to 0 until FinishAll at 1 second, so the clip lasts 1
			// second.
			AnimationClip clip = Clip(typeof(CoinsAnimation), AnimationCurve.Linear(0f, 0f, 0.5f, 1f), 0.5f, "StartTransparent");
			clip.SetCurve("", typeof(CoinsAnimation), "alpha", AnimationCurve.Linear(0.5f, 1f, 1f, 0f));
			clip.AddEvent(new AnimationEvent { time = 1f, functionName = "FinishAll" });
			Animate(fly, true, clip);
			return fly;
		});
		return screen;
	}

	static GameObject FinishScreen(Transform windows)
	{
		GameObject screen = Make("finishScreen", null);
		FinishScreenLocalization texts = screen.AddComponent<FinishScreenLocalization>();
		texts.fsLbl = Sprite("fsLbl", screen.transform, 0, 300);
		texts.fsLbl2 = Sprite("fsLbl2", screen.transform, 0, 240);
		GMBtns moreGames = Button<GMBtns>("bFsMG", screen.transform, "onMG", 0, 0);
		moreGames.mgPrefab = new Prefab(MoreGames);
		moreGames.parent = windows;
		texts.mgBtn = Text("mgBtn", moreGames.transform);
		Button<FSBtns>("bOK", screen.transform, "onOK", 0, -250);
		return screen;
	}

	static GameObject Hints()
	{
		GameObject window = Make("hintsWindow", null);
		Transform t = window.transform;
		HintsScreenLocalization texts = window.AddComponent<HintsScreenLocalization>();
		texts.lbl = Sprite("lbl", t, 0, 300);
		texts.lbl2 = Sprite("lbl2", t, 0, 240);
		texts.bSLtr = Text("bSLtrtm", Button<HSBtns>("bSLtr", t, "onBSLtr", 0, 150).transform);
		texts.bDL = Text("bDLtm", Button<HSBtns>("bDL", t, "onBDL", 0, 50).transform);
		HSBtns skip = Button<HSBtns>("bSLvl", t, "onBSLvl", 0, -50);
		skip.cslvlPrefab = new Prefab(SkipWindow);
		texts.bSLvl = Text("bSLvltm", skip.transform);
		texts.bFC = Text("bFCtm", Button<HSBtns>("bFC", t, "onBFC", 0, -150).transform);
		HSBtns buy = Button<HSBtns>("bBC", t, "onBBC", 0, -250);
		buy.bcsPrefab = new Prefab(BuyCoinsWindow);
		texts.bBC = Text("bBCtm", buy.transform);
		Button<HSBtns>("bHExit", t, "onExit", 300, 350);
		return window;
	}

	static GameObject BuyCoinsWindow()
	{
		GameObject window = Make("buyCoinsWindow", null);
		Transform t = window.transform;
		BuyCoinsScreenLocalization texts = window.AddComponent<BuyCoinsScreenLocalization>();
		texts.lbl = Sprite("lbl", t, 0, 300);
		texts.lbl2 = Sprite("lbl2", t, 0, 240);
		// Five rows 75 apart, each a label at x = -100 and its pair with the c suffix at x = 150.
		texts.bbc600 = Text("bbc600", t, -100, 150);
		texts.bbc600c = Text("bbc600c", t, 150, 150);
		texts.bbc1300 = Text("bbc1300", t, -100, 75);
		texts.bbc1300c = Text("bbc1300c", t, 150, 75);
		texts.bbc3500 = Text("bbc3500", t, -100, 0);
		texts.bbc3500c = Text("bbc3500c", t, 150, 0);
		texts.bbc8000 = Text("bbc8000", t, -100, -75);
		texts.bbc8000c = Text("bbc8000c", t, 150, -75);
		texts.bbc20000 = Text("bbc20000", t, -100, -150);
		texts.bbc20000c = Text("bbc20000c", t, 150, -150);
		Button<HSBtns>("bBCExit", t, "onExit", 300, 350);
		return window;
	}

	static GameObject SkipWindow()
	{
		GameObject window = Make("skipWindow", null);
		Transform t = window.transform;
		CSLvlLocaliztion texts = window.AddComponent<CSLvlLocaliztion>();
		texts.tm = Text("skipLbl", t, 0, 200);
		Text("timer", t, 0, 100).gameObject.AddComponent<CSLvlTimer>();
		texts.skiptm = Text("skiptm", t, 0, 0);
		texts.costtm = Text("costtm", t, 0, -60);
		Button<HSBtns>("bCSExit", t, "onExit", 300, 350);
		return window;
	}

	static GameObject Make(string name, Transform parent, float x = 0f, float y = 0f)
	{
		GameObject go = new GameObject(name);
		// Parent first, then localPosition, so x and y are relative to the parent; a null parent
		// keeps the object a scene root.
		go.transform.parent = parent;
		go.transform.localPosition = new Vector3(x, y, 0f);
		return go;
	}

	static tk2dTextMesh Text(string name, Transform parent, float x = 0f, float y = 0f)
	{
		return Make(name, parent, x, y).AddComponent<tk2dTextMesh>();
	}

	static tk2dSprite Sprite(string name, Transform parent, float x = 0f, float y = 0f)
	{
		return Make(name, parent, x, y).AddComponent<tk2dSprite>();
	}

	/// <summary>
	/// An object with a collider, a tk2dButton that sends the message to the object itself, and the
	/// script that handles it.
	/// </summary>
	static T Button<T>(string name, Transform parent, string message, float x = 0f, float y = 0f) where T : MonoBehaviour, new()
	{
		// The handling script is added last and returned so callers can set its fields; its
		// message methods are what the tk2dButton reaches.
		GameObject go = Make(name, parent, x, y);
		go.AddComponent<BoxCollider>();
		tk2dButton button = go.AddComponent<tk2dButton>();
		button.targetObject = go;
		button.messageName = message;
		return go.AddComponent<T>();
	}

	/// <summary>
	/// A clip that takes the script's tmp along the curve and calls the method at the time given.
	/// </summary>
	static AnimationClip Clip(Type script, AnimationCurve tmp, float time, string method)
	{
		// The clip's length is the later of the curve's last key and the event time, e.g.
		// Linear(0, 0, 0.5, 1) with an event at 0.5 gives 0.5, so the event fires on the clip's
		// last step.
		AnimationClip clip = new AnimationClip();
		clip.SetCurve("", script, "tmp", tmp);
		clip.AddEvent(new AnimationEvent { time = time, functionName = method });
		return clip;
	}

	static void Animate(GameObject go, bool playAutomatically, AnimationClip clip)
	{
		Animation animation = go.AddComponent<Animation>();
		animation.clip = clip;
		// With playAutomatically false, something must call Play; with true, it starts at the
		// first enable.
		animation.playAutomatically = playAutomatically;
	}
}
