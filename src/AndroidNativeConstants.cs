public class AndroidNativeConstants
{
    /// <summary>The app's page in the store, where the player rates it.</summary>
    public static string ratePopupUrl = "market://details?id=com.examplestudio.game";
}
