using UnityEngine;


/// <summary>
/// All three handlers are empty, so these buttons do nothing.
/// </summary>
public class MenuController : MonoBehaviour
{ 

    public void ShowAchievements()
    {
    }

    public void ShowLeaderboard()
    {
    }

    public void RestorePurchases()
    {
    }
}
