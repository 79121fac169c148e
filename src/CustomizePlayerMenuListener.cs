/*
 * Lets the player cycle through numbered glove and body textures and previews each one by swapping
 * the texture on the assigned materials. Both choices are saved when the player leaves with the
 * back button. Selections start from the values stored in GameConstants, wrap between 1 and the
 * texture count, and map to Resources paths that end in the number. The team arrows only move an
 * index, and the next button picks the following menu by game mode.
 */
using UnityEngine;

public class CustomizePlayerMenuListener : MonoBehaviour
{
    int indexOfTeam1;
    string[] arrayOfTeamLogo;

    int selectedGlovesNumber =1;
    int selectedBodyNumber =1;

    int totalNumberOfGlovesTexture = 5;
    int totalNumberOfBodyTexture = 5;

    public Material glovesMaterial;
    public Material bodyMaterial;

    // Use this for initialization
    void Start()
    {
        selectedGlovesNumber = GameConstants.getSelectedGloves();
        selectedBodyNumber = GameConstants.getSelectedBody();

        arrayOfTeamLogo = ControllerScript.getArrayOfTeams();
        SoundEffectManager.instance.playMenuBackgroundSound();
        // A team1 of 0 means no team has been chosen yet, so it defaults to 1 (BEL).
        if (ControllerScript.team1.Equals(0))
        {
            ControllerScript.team1 = 1;
        }
    }

    public void downArrowClicked()
    {
        // Wraps around: with 32 teams, pressing down at index 31 returns to 0, and upArrowClicked
        // at 0 goes to 31.
        if (++indexOfTeam1 >= arrayOfTeamLogo.Length)
            indexOfTeam1 = 0;

    }

    public void upArrowClicked()
    {
        if (--indexOfTeam1 < 0)
            indexOfTeam1 = arrayOfTeamLogo.Length - 1;
    }

    public void nextGlovesArrowClicked()
    {
        // Wraps at the count: at 5 of 5, next gives 1 and loads "gloves_1"; the body arrows below
        // wrap the same way.
        if(++selectedGlovesNumber > totalNumberOfGlovesTexture)
        {
            selectedGlovesNumber = 1;
        }

        // The cast yields null if nothing loads at that path; the texture is set on the material
        // asset itself, so every renderer that uses it shows the preview.
        glovesMaterial.mainTexture = Resources.Load("Textures/Gloves/gloves_" + selectedGlovesNumber)as Texture2D;

    }
    public void backGlovesArrowClicked()
    {
        // Going back from 1 wraps to the last texture, 5.
        if (--selectedGlovesNumber < 1)
        {
            selectedGlovesNumber = totalNumberOfGlovesTexture;
        }
        glovesMaterial.mainTexture = Resources.Load("Textures/Gloves/gloves_" + selectedGlovesNumber)as Texture2D;

    }
    public void nextBodyArrowClicked()
    {
        if (++selectedBodyNumber > totalNumberOfBodyTexture)
        {
            selectedBodyNumber = 1;
        }
        bodyMaterial.mainTexture = Resources.Load("Textures/Body/Body_" + selectedBodyNumber)as Texture2D;

    }
    public void backBodyArrowClicked()
    {
        if (--selectedBodyNumber < 1)
        {
            selectedBodyNumber = totalNumberOfBodyTexture;
        }
        bodyMaterial.mainTexture = Resources.Load("Textures/Body/Body_" + selectedBodyNumber)as Texture2D;

    }


    public void backButtonClicked()
    {
        
       
        ///SAVING SELECTED GLOVES AND BODY
        GameConstants.setSelectedBody(selectedBodyNumber);
        // Choices are saved only here; customizePlayerButtonClicked and nextButtonClicked leave
        // without saving them.
        GameConstants.setSelectedGloves(selectedGlovesNumber);
		
		
        Instantiate(Resources.Load("Menus/TeamSelectMenu"));
        Destroy(transform.root.gameObject);
    }

    public void customizePlayerButtonClicked()
    {
        Instantiate(Resources.Load("Menus/MainMenu"));
        Destroy(transform.root.gameObject);
    }
    public void nextButtonClicked()
    {
        // Only QUICK_MATCH and SUDDEN_DEATH spawn a follow-up menu; this menu is destroyed in
        // every mode.
        if (GameConstants.mode == GameConstants.GameMode.QUICK_MATCH)
        {
            Instantiate(Resources.Load("Menus/VersusMenu"));
        }
        else if (GameConstants.mode == GameConstants.GameMode.SUDDEN_DEATH)
        {
            Instantiate(Resources.Load("Menus/SuddenDeathTournament"));
        }
        
        Destroy(transform.root.gameObject);
    }
}
