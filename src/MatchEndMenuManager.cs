/*
 * Round-by-round match-end panel: lists each round's player and AI points, the totals, both teams
 * and the result. It sets the player and AI characters to round victory or round defeat according
 * to the winner. Quit opens the end menu for the current mode and clears the match values; restart
 * reloads the gameplay scene.
 */
using UnityEngine;

public class MatchEndMenuManager : MonoBehaviour
{
    public UILabel[] playerPointsLabel;
    public UILabel[] AIPointsLabel;
    public UILabel totalPlayerPointsLabel;
    public UILabel totalAIPointsLabel;
	public UILabel ownTeamLabel;
    public UILabel otherTeamLabel;
    public UISprite ownTeamSprite;
    public UISprite otherTeamSprite;
    public UILabel results;
	
    // Use this for initialization
	void Start () 
	{
        // The loop runs to plRoundPoints.Count, so both label arrays and aiRoundPoints need at
        // least that many entries; "f1" shows one decimal, so 8 appears as "8.0".
        for (int i = 0; i < GameConstants.plRoundPoints.Count; i++)
        {
            playerPointsLabel[i].text = "" + GameConstants.plRoundPoints[i].ToString("f1");
            AIPointsLabel[i].text = "" + GameConstants.aiRoundPoints[i].ToString("f1");
        }
        totalPlayerPointsLabel.text = GameConstants.totalPlayerPoints.ToString("f1");
        totalAIPointsLabel.text = GameConstants.totalAIPoints.ToString("f1");

        ownTeamLabel.text = ControllerScript.team1Name;
        // Besides returning the name, getTeamNameInt rewrites the enemy stat values; the label
        // text is reused as its localization key, and the language is reloaded to apply it.
        otherTeamLabel.text = ControllerScript.getTeamNameInt(ControllerScript.team2);
        otherTeamLabel.gameObject.GetComponent<UILocalize>().key = otherTeamLabel.text;
        Localization.LoadAndSelect(Localization.language);

        ownTeamSprite.spriteName = ControllerScript.team1Name;
        otherTeamSprite.spriteName = ControllerScript.getTeamNameInt(ControllerScript.team2);
        results.text = "result: " + LevelManager.instance.matchResults.ToLower();
        results.gameObject.GetComponent<UILocalize>().key = results.text;
        Localization.LoadAndSelect(Localization.language);

        // If the winner is neither PLAYER nor AI, both character states stay unchanged.
        if (GameConstants.winner == GameConstants.Winner.PLAYER)
        {
            AiScript.enemyCurrentState = AiScript.enemyState.ROUND_DEFEAT;
            playerCombat.playerCurrentState = playerCombat.playerState.ROUND_VICTORY;
        }
        else if (GameConstants.winner == GameConstants.Winner.AI)
        {
            AiScript.enemyCurrentState = AiScript.enemyState.ROUND_VICTORY;
            playerCombat.playerCurrentState = playerCombat.playerState.ROUND_DEFEAT;
        }
	}
	
    public void restartButtonClicked()
    {
        Time.timeScale = 1;
		ControllerScript.LoadGamePlayScene();
	}
    public void tellFriendButtonClicked()
    {

    }
    public void QuitMatchButtonClicked()
    {
        Time.timeScale = 1;
        // Unlike the knockout panel, this one also handles LEAGUE; a mode with no matching branch
        // spawns no menu.
        if (GameConstants.mode == GameConstants.GameMode.QUICK_MATCH)
        {
            Instantiate(Resources.Load("SubMenus/QuickMatchEndMenuManager"));

        }
        else if (GameConstants.mode == GameConstants.GameMode.LEAGUE)
        {
            Instantiate(Resources.Load("SubMenus/MatchEndMenu_Leaguae"));
        }
        else if (GameConstants.mode == GameConstants.GameMode.WORLDCUP)
        {
            Instantiate(Resources.Load("SubMenus/WCMatchEndMenuManager"));

        }
        else if (GameConstants.mode == GameConstants.GameMode.SUDDEN_DEATH)
        {
            Instantiate(Resources.Load("SubMenus/KOMatchEndMenuManager"));

        }
        GameConstants.clearAllValues();
        Destroy(transform.root.gameObject);
    }
   
}
