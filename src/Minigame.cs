/// <summary>
/// Plain data object whose only field marks a minigame as a safe spot.
/// </summary>
public class Minigame
{
    public bool isSafeSpot;
}
