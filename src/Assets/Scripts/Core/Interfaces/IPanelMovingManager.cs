/*
 * Panel navigation contract: show or close a panel GameObject, handle the back key, and report the
 * focused panel.
 */
using UnityEngine;

namespace Assets.Scripts.Core.Interfaces
{
    public interface IPanelMovingManager
    {
        void EscapeHandler();
        void Show(GameObject panel);
        void Close(GameObject panel);
        GameObject GetPanelOnFocuse();
    }
}
