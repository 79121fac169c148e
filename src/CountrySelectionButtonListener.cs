/*
 * When the button is clicked, it records its own GameObject name, which
 * CountrySelectionMenuListener set to a country code, as the selected opponent and then loads the
 * match scene.
 */
using UnityEngine;

public class CountrySelectionButtonListener : MonoBehaviour
{

    // Use this for initialization
    void Start()
    {

    }
    void OnClick()
    {
        LevelSelectionManager.instance.selectedOpponentCountry = gameObject.name;
        print("--->>>> " + LevelSelectionManager.instance.selectedOpponentCountry);
        ControllerScript.LoadGamePlayScene();
    }
}
