/*
 * Earn-coins menu: plays a rewarded video through the AdController on the object tagged "UI", or
 * returns to the main menu.
 */
using UnityEngine;

public class EarnCoinsMenuListener : MonoBehaviour
{
    // Use this for initialization
    void Start()
    {

    }

	// Update is called once per frame
	void Update()
	{
		
	}
	
	public void ShowRewardVideo()
	{
		GameObject ad = GameObject.FindGameObjectWithTag("UI");
		ad.GetComponent<AdController>().ShowRewardedVideo();
	}

    public void backButtonClicked()
    {
        MenuManager.state = MenuManager.MenuState.MAIN_MENU;
        Instantiate(Resources.Load("Menus/MainMenu"));
        Destroy(transform.root.gameObject);
    }
}
