using Assets.Scripts.Core;
using Assets.Scripts.Core.InternalControllers;
using Billing;
using UnityEngine;


/// <summary>
/// The menu's buttons for the game-services screens and for restoring bought items.
/// </summary>
public class MenuController : MonoBehaviour
{ 

    public void ShowAchievements()
    {
        GooglePlayGamesServicesManager.Initiates.ShowAchivmentsUI();
    }

    public void ShowLeaderboard()
    {
        GooglePlayGamesServicesManager.Initiates.ShowLeaderBoardUI();
    }

    public void RestorePurchases()
    {
        PrefabController.SetNoAdsItem(Store.IsBought(CONSTANTS.NOADS_PRODUCT));
    }
}
