using UnityEngine;

public class Knockout_challenges {

	// The Premier Knockout's current match, 1 to 8: four in the first qualifier, two in the second, the semi-final and the final
	public static int _Current_PremierMatch {
		get {
			switch (GameConstants.currentRound) {
			case 1:
				return GameConstants.matchesPlayed + 1;
			case 2:
				return GameConstants.matchesPlayed + 5;
			default:
				return GameConstants.currentRound + 4;
			}
		}
	}
}
