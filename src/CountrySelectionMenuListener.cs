/*
 * Fills the country-button grid with the teams of the map chosen earlier in LevelSelectionManager;
 * the back button returns to the map menu.
 */
using UnityEngine;

public class CountrySelectionMenuListener : MonoBehaviour
{
    public GameObject countryButtonsParent;
    // Use this for initialization
    void Start()
    {
        string[] arrayOfCountryNames = LevelSelectionManager.instance.teamsForContinent(LevelSelectionManager.instance.selectedMapNumber);
        // Child i gets the i-th country code as its sprite for every button state and as its
        // GameObject name, which CountrySelectionButtonListener reads on click. Children past the
        // end of the list are destroyed: 6 children and 4 codes leave 4 buttons. Destroy is
        // deferred until the end of the frame, so childCount and the indices stay stable during
        // the loop.
        for (int i = 0; i < countryButtonsParent.transform.childCount; i++)
        {
            if (i < arrayOfCountryNames.Length)
            {
                print(arrayOfCountryNames[i]);
                countryButtonsParent.transform.GetChild(i).gameObject.GetComponent<UISprite>().spriteName = arrayOfCountryNames[i];
                countryButtonsParent.transform.GetChild(i).gameObject.GetComponent<UIButton>().normalSprite = arrayOfCountryNames[i];
                countryButtonsParent.transform.GetChild(i).gameObject.GetComponent<UIButton>().hoverSprite = arrayOfCountryNames[i];
                countryButtonsParent.transform.GetChild(i).gameObject.GetComponent<UIButton>().pressedSprite = arrayOfCountryNames[i];
                countryButtonsParent.transform.GetChild(i).gameObject.name = arrayOfCountryNames[i];
            }
            else
            {
                Destroy(countryButtonsParent.transform.GetChild(i).gameObject);
               
            }
        }
    }

    public void backButtonClicked()
    {
        Instantiate(Resources.Load("Menus/MapSelectionMenu"));
        // Removes the whole menu hierarchy after the map menu has been spawned in its place.
        Destroy(transform.root.gameObject);
    }

    public void countryFlagButtonClicked(GameObject countryFlag)
    {

    }
}
