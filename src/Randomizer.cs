using UnityEngine;

/// <summary>
/// Only the first slot of the five is filled; the empty slots are not logged.
/// </summary>
public static class Randomizer {
	public static void GenerateLetters(string ans){

		RndLtr[] lttrs = new RndLtr[5];
		lttrs [0] = new RndLtr("B", true);

		foreach (RndLtr l in lttrs) {
			if (l != null)
				Debug.Log (l.ltr);
		}
	}
}

public class RndLtr {
	public string ltr;
	public int countInAnswer;
	public int total;

	/// <summary>
	/// A new letter always counts once in total, and once in the answer only if inAns.
	/// </summary>
	public RndLtr(string sign, bool inAns){
		this.ltr = sign;
		if (inAns) {
			this.countInAnswer ++;
			this.total ++;
		} else {
			this.total ++;
		}
	}
}
