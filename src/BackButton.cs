/*
 * Responds to the Escape key being released by closing whichever result screen is active. The
 * screens are checked in a fixed order and only the first active one is handled. Tournament win
 * and lose screens both return to the menu and advance the tournament. The super over screen
 * replays, and the challenge screen restores its lower buttons and returns to mode selection.
 */
using UnityEngine;

public class BackButton : MonoBehaviour {

    public GameObject WinScreen_tournament;
    public GameObject LoseScreen_tournament;
    public GameObject SuperOverScreen;
    public GameObject ChallengeOverScreen;
    public TournamentScript _tour;

    // Update is called once per frame
    void Update() {
        // GetKeyUp is true only in the frame the key is released, so one press runs one branch.
        if (Input.GetKeyUp(KeyCode.Escape))
        {
            if (WinScreen_tournament.activeInHierarchy == true)
            {
                MenuVisibilityScript.instance.loadMenuScreen();
                _tour.nextOpponent();
            }
            else if (LoseScreen_tournament.activeInHierarchy == true) {
                MenuVisibilityScript.instance.loadMenuScreen();
                _tour.nextOpponent();
            }
            else if(SuperOverScreen.activeInHierarchy == true) {
                SuperScorer_team_selection._inst.SuperOver_finalScreen_Replay();
            }
            else if (ChallengeOverScreen.activeInHierarchy == true) {
                Challenge_win_lose_screen.instance.Back_button.SetActive(true);
                Challenge_win_lose_screen.instance.new_challenge_win_lose_screen.SetActive(false);
                Challenge_win_lose_screen.instance._lower_panel_button.SetActive(true);
                MenuVisibilityScript.instance.modeSelectionVisibility("ImpresSelector");
            }
        }
    }
}
