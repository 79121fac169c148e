// Stand-ins for the analytics and ad plug-ins: there is no analytics server or ad network here,
// so they say what they were asked and grant nothing.
using UnityEngine;

public class GoogleAnalyticsV4 : MonoBehaviour
{
    public static GoogleAnalyticsV4 instance;

    void Awake()
    {
        instance = this;
    }

    public void LogScreen(string title)
    {
        Debug.Log("Analytics screen hit: " + title);
    }
}

public class AdManager : MonoBehaviour
{
    public AdConstants.States state;

    public void ChangeState()
    {
        state = AdConstants.currentState;
        Debug.Log("AdManager state: " + state);
    }
}

public class AdController : MonoBehaviour
{
    public void ShowRewardedVideo()
    {
        Debug.Log("No rewarded video is available: no coins granted.");
    }
}
