/*
 * A lazily created single instance holds one word puzzle: the level's answer from
 * Translator.answers at currLvl − 1, twelve letter tiles (signs and ltrs), and the answer slots
 * (ansLtrs). Init builds the tile letters from the answer plus random fillers and scrambles them,
 * and SetUpLetters copies them onto the tile text meshes. AddLetter and DeleteLetter move a letter
 * into and out of a slot, hiding or restoring its tile through ltrsGO. Once every slot is filled,
 * the answer is checked and either the win window or the wrong-answer sprites appear. Reset drops
 * the instance, so the next access after a scene load starts a fresh puzzle.
 */
using UnityEngine;

public class GamePlay 
{
	static GamePlay instance;
	
	public tk2dTextMesh[] ansLtrs;
	public tk2dTextMesh[] ltrs;
	
	/// <summary>
	/// For each answer slot, this holds the tile whose letter the slot shows, or null when the slot
	/// is empty.
	/// </summary>
	public Transform[] ltrsGO;
	
	public string[] abc;
	public string[] abcEng;
	public string[] abcRus;
	
	/// <summary>
	/// Letters of the twelve tiles by tile index: the answer letters and fillers after Mix, and
	/// empty for tiles removed by DeleteLetters.
	/// </summary>
	public string[] signs;
	
	public string answer;
	
	AnswerGenerator ag;
	
	bool isFull;
	public bool isLock;
	
	BoxCollider[] boxes;
	
	public int currPic;
	/// <summary>
	/// 1 where a slot holds the right letter, otherwise 0.
	/// </summary>
	int[] correctPlacedLtrs;
	/// <summary>
	/// 1 for slots filled by ShowLetter; DeleteLetter never clears these.
	/// </summary>
	public int[] shownLtrs;
	
	/// <summary>
	/// Set by DeleteLetters, after which GenerateLetters redistributes only the answer letters.
	/// </summary>
	bool ltrsDeleted;
	
	/// <summary>
	/// Minutes left before a skip is allowed, set by GameSettings.ConvertDate when it returns
	/// false.
	/// </summary>
	public int skipTimer;
	
	public tk2dTextMesh logga;
	
	_AdMob ads;

	Object ws;
	
	public tk2dButton[] btns;

	GamePlay()
	{
		Init();	
	}
	
	public bool CanSkip()
	{
		// Passes the current time as day/month/year hour:minute:second text, the widths ConvertDate reads;
		// ConvertDate also updates date and may set skipTimer.
		return GameSettings.ConvertDate(System.DateTime.Now.ToString("dd/MM/yyyy H:mm:ss", System.Globalization.CultureInfo.InvariantCulture));
	}
	
	public static GamePlay Instance
	{
		get
		{
			if(instance == null)
			{
				instance = new GamePlay();
			}
			
			return instance;
		}
	}

	public void Init()
	{
		Debug.Log("Gameplay init e dhuklam");
		ag = GameObject.Find("answer").GetComponent<AnswerGenerator>();
		
		Debug.Log(Translator.answers[GameSettings.currLvl - 1]);
		
		ansLtrs = new tk2dTextMesh[Translator.answers[GameSettings.currLvl - 1].Length];
		
		answer = Translator.answers[GameSettings.currLvl - 1];
		
		correctPlacedLtrs = new int[answer.Length];
		shownLtrs = new int[answer.Length];
		
		ltrs = new tk2dTextMesh[12];
		// Room for twenty colliders plus one per answer letter; AddBox ignores any collider once
		// this is full.
		boxes = new BoxCollider[20 + answer.Length];
		
		signs = new string[12];
		
		abcRus = new string[] {"А", "Б", "В", "Г", "Д", "Е", "Ё", "Ж", "З", "И", "Й", "К", "Л", "М", "Н", "О", "П", "Р", "С", "Т", "У", "Ф", "Х", "Ц", "Ч", "Ш", "Щ", "Ъ", "Ы", "Ь", "Э", "Ю", "Я"};
		abcEng = new string[] {"A","B","C","D","E","F","G","H","I","J","K","L","M","N","O","P","Q","R","S","T","U","V","W","X","Y","Z"};
		
		abc = GameSettings.isEng ? abcEng : abcRus;
		
		GenerateLetters();
	}
	
	/// <summary>
	/// Puts l into the first empty slot and records go as that slot's tile. Correctness is checked
	/// at the first null ltrsGO index, which matches the filled slot because AddLetter,
	/// DeleteLetter and ShowLetter set or clear both at the same index. If every slot is already
	/// full, nothing is placed, but the answer is checked again.
	/// </summary>
	public void AddLetter(string l, Transform go)
	{
		foreach(tk2dTextMesh ansLtr in ansLtrs)
		{
			if(ansLtr.text.Equals(string.Empty))
			{
				ansLtr.text = l;
				
				for(int j = 0; j < ltrsGO.Length; j++)
				{
					if(ltrsGO[j]== null)
					{
						if(ansLtr.text.Equals(answer[j].ToString()))
						{
							correctPlacedLtrs[j] = 1;
						}
						
						ltrsGO[j] = go;
						go.gameObject.SetActive(false);
						break;
					}
				}
				
				break;	
			}
		}
		
		isFull = true;
		
		foreach(tk2dTextMesh ansLtr in ansLtrs)
		{
			if(ansLtr.text.Equals(string.Empty))
			{
				isFull = false;
				break;
			}
		}
		
		if(isFull)
		{
			if(!CheckAnswer())
			{
				ag.SetWrongAnswerSprites();
			}
			else
			{
				ShowWinScreen();			
			}
		}
	}

	/// <summary>
	/// Instantiates the prefab given to SetupWS, which must have been called first.
	/// </summary>
	void ShowWinScreen(){
		LockButtons();
		GameObject wsGO = GameObject.Instantiate(ws) as GameObject;
		wsGO.transform.parent = GameObject.Find("gWinds").transform;
	}
	
	public void SetupWS(Object wspref){
		ws = wspref;
	}
	
	/// <summary>
	/// Does nothing for an empty slot or for one revealed by ShowLetter. Otherwise it shows the
	/// tile again and clears the slot's correctness mark.
	/// </summary>
	public void DeleteLetter(int index)
	{
		if(!ansLtrs[index].text.Equals(string.Empty))
		{
			if(shownLtrs[index] != 1)
			{	
				ansLtrs[index].text = string.Empty;
				
				ltrsGO[index].gameObject.SetActive(true);
				ltrsGO[index] = null;
				correctPlacedLtrs[index] = 0;
			
				if(isFull)
				{
					isFull = false;	
				}
			}
		}
	}

	/// <summary>
	/// The answer takes the first answer.Length entries of the twelve in signs, so it must be at
	/// most twelve letters long.
	/// </summary>
	public void GenerateLetters()
	{
		if(!ltrsDeleted)	
		{	
			int l = 0;
			
			if(ltrsGO == null)
			{
				ltrsGO = new Transform[answer.Length];	
			}
						
			for(int i = 0; i < answer.Length; i++)
			{
                signs[i] = answer[i].ToString();
			}
			
			for(int i = answer.Length; i < 12; i++)
			{
				// Random filler index: each sum of two Random.Range(0,305) calls lies between 0
				// and 608, and the final modulo keeps l below abc.Length, for example below 26 for
				// English.
				l = ((Random.Range(0,305) + Random.Range(0,305)) % (abc.Length) + (Random.Range(0,305) + Random.Range(0,305))) % (abc.Length);
				
                signs[i] = abc[l];
			}	
			
			Mix();
		}
		else
		{
			// After DeleteLetters, this re-spreads the answer letters over the tiles that still
			// hold a letter.
			GenerateAnswerLetters();
		}
	}
	
		/// <summary>
		/// Scatters the answer letters into ansLtrsC by jumping a random step and probing forward
		/// to the next free cell, sometimes taking the letters from the end of the word first. It
		/// then writes them in order over the non-empty entries of signs.
		/// </summary>
		void GenerateAnswerLetters()
	{		
		string[] ansLtrsC = new string[answer.Length];
		
		int l = 0;
		int randStep = Random.Range(2, answer.Length);
		bool dir = false;		
		
		if(Random.Range(0, 175) % 2 != 0)
		{
			dir = true;
		}

		for(int i = 0; i < answer.Length; i++)
		{
			randStep = Random.Range(2, answer.Length);
			
			l += randStep;
			
			if(l >= answer.Length)
			{
				l %= answer.Length;	
			} 
			
			while(ansLtrsC[l] != null)
			{
				l++;
				if(l >= answer.Length)
				{
					l = 0;	
				}
			}
			
			if(dir)
			{
				ansLtrsC[l] = answer[answer.Length - 1 - i].ToString();
			}
			else
			{
				ansLtrsC[l] = answer[i].ToString();
			}
		}
		
		l = 0;
		
		for(int i = 0; i < 12; i++)
		{
			// Entries emptied by DeleteLetters are skipped, so the remaining tiles take the
			// scattered letters in order.
			if(signs[i] != string.Empty)
			{
				signs[i] = ansLtrsC[l++];
			}
		}	
	}		
	
	/// <summary>
	/// Each round jumps 2 to 10 cells, then moves forward to a free cell, wrapping to 0, so each of
	/// the twelve cells is filled once. For example, steps of 5 and then 3 place the first two
	/// letters at 5 and 8.
	/// </summary>
	void Mix()
	{
		string[] mix = new string[12];
		
		int l = 0;
		int randStep = Random.Range(2, 11);
		bool dir = false;		
		
		if(Random.Range(0, 175) % 2 != 0)
		{
			dir = true;
		}
		
		for(int i = 0; i < 12; i++)
		{
			randStep = Random.Range(2, 11);
		
			l += randStep;
			
			if(l >= 12)
			{
				l %= 12;	
			}
			
			while(mix[l] != null)
			{
				l++;
				if(l >= 12)
				{
					l = 0;	
				}
			}
			
			if(dir)
			{
				mix[l] = signs[11 - i];
			}
			else
			{
				mix[l] = signs[i];
			}
		}
		
		signs = mix;
	}
	
	/// <summary>
	/// Rebuilds text only for tiles still visible: answer letters neither correctly placed nor on a
	/// tile in a wrong slot, padded with random fillers, up to the number of visible tiles.
	/// </summary>
	public void Shuffle()
	{
		int signsL = 12;
		
		// Counts the tiles still visible; hidden tiles either sit in a slot or were removed by
		// DeleteLetters.
		foreach (tk2dTextMesh ltr in ltrs)
		{
			if(!ltr.gameObject.activeInHierarchy)
				signsL--;	
		}
		
		string[] shuffleText = new string[signsL];
		
		signsL = 0;
		
		// A wrongly placed tile comes back with its letter when the slot is cleared.
		string wrongLtrs = string.Empty;
		for(int i = 0; i < answer.Length; i++)
		{
			if(correctPlacedLtrs[i] != 1)
				wrongLtrs += ansLtrs[i].text;
		}
		
		// A needed letter goes into the pool unless a wrongly placed tile already carries it. For
		// example, answer CAT with A wrongly in slot 0 gives wrongLtrs "A": C is added, A is
		// struck from wrongLtrs, and T is added.
		for(int i = 0; i < answer.Length; i++)
		{
			if(correctPlacedLtrs[i] != 1)
			{
				if(wrongLtrs.IndexOf(answer[i]) >= 0)
					wrongLtrs = wrongLtrs.Remove(wrongLtrs.IndexOf(answer[i]), 1);
				else
                shuffleText[signsL++] = answer[i].ToString();
			}
		}
		
		int z = 0;
		
		while(signsL < shuffleText.Length)
		{
			z = ((Random.Range(0,305) + Random.Range(0,305)) % (abc.Length) + (Random.Range(0,305) + Random.Range(0,305))) % (abc.Length);
			shuffleText[signsL++] = abc[z];
		}
		
		int l = 0;
		string s = string.Empty;
		
		// Swaps shuffleText.Length / 3 pairs from each end with a random non-zero offset below the
		// remaining length, so indices stay in range; for example, 9 entries give 3 rounds.
		for(int i = 0; i < shuffleText.Length / 3; i++)
		{
			while(l == 0)
			{
				l = Random.Range(0,123) % (shuffleText.Length - i);
			}
			
			s = shuffleText[i];
			shuffleText[i] = shuffleText[i + l];
			shuffleText[i + l] = s;
			
			l = 0;
			
			
			while(l == 0)
			{
				l = Random.Range(0,123) % (shuffleText.Length - i);
			}
			
			s = shuffleText[shuffleText.Length - 1 - i];
			shuffleText[shuffleText.Length - 1 - i] = shuffleText[shuffleText.Length - 1 - i - l];
			shuffleText[shuffleText.Length - 1 - i - l ] = s;
			
			l = 0;
		}
		
		signsL = 0;
		
		// Assigns the pool letters to the visible tiles in tile order, keeping signs in step with
		// the shown text.
		for(int i = 0; i < ltrs.Length; i++)
		{
			if(ltrs[i].gameObject.activeInHierarchy)
			{
				signs[i] = shuffleText[signsL++];
				ltrs[i].text = signs[i];
			}
		}
	}

	public void SetUpLetters()
	{
		for(int i = 0; i < 12;i++)
		{
			ltrs[i].text = signs[i];
		}
	}
	
	bool CheckAnswer()
	{
		string ans = string.Empty;
		
		foreach(tk2dTextMesh ansLtr in ansLtrs)
		{
			ans += ansLtr.text;
		}
		
		if(answer.Equals(ans))
		{
			return true;
		}
		
		return false;
	}
	
	public void LockButtons()
	{
		foreach(BoxCollider box in boxes)
		{
			if(box != null)
				box.enabled = false;	
		}	
	}
	
	public void UnlockButtons()
	{
		foreach(BoxCollider box in boxes)
		{
			if(box != null)
				box.enabled = true;	
		}	
	}
	
	public void Reset()
	{
		instance = null;	
	}
	
	/// <summary>
	/// Clears every slot that was not revealed by a hint, then lets each answer letter cross off
	/// one matching tile in ansEqlSigns. Tiles left uncrossed get an empty sign and are
	/// deactivated, found by the name ltr followed by the tile number.
	/// </summary>
	public void DeleteLetters()
	{
		ltrsDeleted = true;
		
		for(int i = answer.Length - 1; i >=0 ; i--)
		{
			DeleteLetter(i);	
		}
		
		string[] ansEqlSigns = new string[12];
		
		int q = 0;
		
		foreach(string s in signs)
		{
			ansEqlSigns[q++] = s;
		}
		
		for(int i = 0; i < answer.Length; i++)
		{
			for(int j = 0; j < 12; j++)
			{	
				if(answer[i].ToString().Equals(ansEqlSigns[j]))
				{
					ansEqlSigns[j] = string.Empty;
					break;
				}
			}
		}
		
		for(int i = 0; i < 12; i++)
		{
			if(!ansEqlSigns[i].Equals(string.Empty))
			{
				signs[i] = string.Empty;
				GameObject go = GameObject.Find("ltr" + (i + 1));
				if (go != null)
				{
					go.SetActive(false);
				}
			}
		}
		
		
	}
	
	/// <summary>
	/// Empties the slots that were not revealed, then picks random slots until it finds one with
	/// correctPlacedLtrs 0; after the clearing, only revealed slots keep a 1. A free tile with that
	/// slot's letter then moves into the slot and the slot is marked revealed.
	/// </summary>
	public void ShowLetter()
	{
		for(int i = answer.Length - 1; i >=0 ; i--)
		{
			DeleteLetter(i);	
		}
		
		int ansLtrI = 0;
		
		do
		{
			ansLtrI = ((Random.Range(0,305) + Random.Range(0,305)) % (answer.Length) + (Random.Range(0,305) + Random.Range(0,305))) % (answer.Length);
		}
		while(correctPlacedLtrs[ansLtrI] != 0);
		
		for(int i = 0; i < 12; i++)	
		{
			if(signs[i].Equals(answer[ansLtrI].ToString()))
			{
				if(LtrIsNotSelected(i))
				{	
      				// If the slot already shows its letter, it calls itself again to pick another
      				// slot.
      				if(ansLtrs[ansLtrI].text.Equals(answer[ansLtrI].ToString()))
					{
        						ShowLetter();
					}
					else
					{
                        ltrsGO[ansLtrI] = GameObject.Find("ltr" + (i + 1)).transform;
        						ltrsGO[ansLtrI].gameObject.SetActive(false);
        						ansLtrs[ansLtrI].text = answer[ansLtrI].ToString();
        						correctPlacedLtrs[ansLtrI] = 1;
        						shownLtrs[ansLtrI] = 1;
        						
        						isFull = true;
                        
        						foreach(tk2dTextMesh ansLtr in ansLtrs)
        						{
        							if(ansLtr.text.Equals(string.Empty))
        							{
        								isFull = false;
        								break;
        							}
        						}
        						
        						if(isFull)
        						{
        							if(!CheckAnswer())
        							{
        								ag.SetWrongAnswerSprites();
        							}
        							else
        							{
        								ShowWinScreen();
        							}
        						}
					}
        				break;
				}
			}
		}	
	}
	
	/// <summary>
	/// True when no slot's ltrsGO entry is the tile named ltr followed by i + 1.
	/// </summary>
	bool LtrIsNotSelected(int i)
	{
		for(int j = 0; j < ltrsGO.Length; j++)
		{
			if(ltrsGO[j] != null)
			{
				if(ltrsGO[j].name.Equals("ltr" + (i + 1)))
				{
					return false;
				}
			}
		}
		
		return true;
	}
	
	/// <summary>
	/// Advances and saves the level, drops the instance, and reloads the Game scene, so the next
	/// access builds a puzzle for the new answer.
	/// </summary>
	public void SkipLevel(){
		GameSettings.currLvl++;
		GameSettings.SaveSettings();
		Reset();
		Application.LoadLevel("Game");
	}
	
	public void AddBox(BoxCollider box)
	{
		for(int i = 0; i < boxes.Length; i++)
		{
			if(boxes[i] == null)
			{
				boxes[i] = box;
				break;
			}
		}
	}
	
	public void NexLvl()
	{
		GameSettings.currLvl++;
		
		GameSettings.SaveSettings();			
		Reset();
		
		Application.LoadLevel("Game");
	}
	
	public void ToMainMenu()
	{
		Reset();
		Application.LoadLevel("GameMenu");
	}
}
