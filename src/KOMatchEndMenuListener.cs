/*
 * Knockout match-end panel: shows both teams' names and flags and the match result. From it the
 * player can replay the match, or open the end menu for the current mode, which also clears the
 * match values.
 */
using UnityEngine;

public class KOMatchEndMenuListener : MonoBehaviour
{

    public UILabel ownTeamLabel;
    public UILabel otherTeamLabel;
    public UISprite ownTeamSprite;
    public UISprite otherTeamSprite;
    public UILabel results;

	void Start () 
	{
        print("Winner is: "+GameConstants.winner);
        ownTeamLabel.text = ControllerScript.team1Name;
        // This getTeamNameInt call also rewrites the enemy stat values. The label text doubles as
        // its UILocalize key, and reloading the current language applies the translation.
        otherTeamLabel.text = ControllerScript.getTeamNameInt(ControllerScript.team2);
        otherTeamLabel.gameObject.GetComponent<UILocalize>().key = otherTeamLabel.text;
        Localization.LoadAndSelect(Localization.language);

        ownTeamSprite.spriteName = ControllerScript.team1Name;
        otherTeamSprite.spriteName = ControllerScript.getTeamNameInt(ControllerScript.team2);
        // The key is built as "result: " plus the lowercased matchResults, so localization entries
        // must use that exact form.
        results.text = "result: " + LevelManager.instance.matchResults.ToLower();
        results.gameObject.GetComponent<UILocalize>().key = results.text;
        Localization.LoadAndSelect(Localization.language);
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
        // A mode with no matching branch spawns no menu, but the values are still cleared and this
        // panel is still destroyed.
        if (GameConstants.mode == GameConstants.GameMode.QUICK_MATCH)
        {
            Instantiate(Resources.Load("SubMenus/QuickMatchEndMenuManager"));

        }
        else if (GameConstants.mode == GameConstants.GameMode.SUDDEN_DEATH)
        {
            Instantiate(Resources.Load("SubMenus/KOMatchEndMenuManager"));

        }
        else if(GameConstants.mode == GameConstants.GameMode.WORLDCUP)
        {
            Instantiate(Resources.Load("SubMenus/WCMatchEndMenuManager"));

        }
        GameConstants.clearAllValues();
        Destroy(transform.root.gameObject);
    }
   
}
