/// <summary>
/// Holds the ad state in one static field; OnMoreGames is the only value.
/// </summary>
public class AdConstants
{
    public enum States { OnMoreGames }

    public static States currentState;
}
