using UnityEngine;

/// <summary>
/// The hero, and the puck it holds.
/// </summary>
public class PlayerController : MonoBehaviour
{
    public GameObject HockeyPuckCurrent;

    // The hero lets go of the puck it holds.
    public void RestartHero()
    {
        HockeyPuckCurrent = null;
    }
}
