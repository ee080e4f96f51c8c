/*
 * Passes each show and close to DisplayController with this manager's background flag and colour.
 * It also keeps _focusOrder, which holds each shown panel at most once, with the most recently
 * shown last.
 */
using System.Collections.Generic;
using Assets.Scripts.Core.Interfaces;
using Assets.Scripts.Core.InternalControllers;
using UnityEngine;

/// <summary>
/// Shows and closes panels through DisplayController; the last panel shown that is still open has the focus.
/// </summary>
public class PanelsManager : MonoBehaviour, IPanelMovingManager
{
    public static PanelsManager Initiates;

    public bool Background;
    public Color BackgroundColor = Color.white;

    private readonly List<GameObject> _focusOrder = new List<GameObject>();

    public void Awake()
    {
        if (Initiates == null) Initiates = this;
        else if (Initiates != this) Destroy(this);
    }

    public void Show(GameObject panel)
    {
        DisplayController.Initiates.DisplayPanel(Background, BackgroundColor, panel);
        // Removing before adding moves a panel that is shown again to the end: showing A, B, then
        // A leaves the order B, A.
        _focusOrder.Remove(panel);
        _focusOrder.Add(panel);
    }

    public void Close(GameObject panel)
    {
        DisplayController.Initiates.ClosePanel(Background, BackgroundColor, panel);
        _focusOrder.Remove(panel);
    }

    public GameObject GetPanelOnFocuse()
    {
        // A panel turned off elsewhere stays in the list but is skipped; with no open panel the
        // result is null.
        return _focusOrder.FindLast(panel => panel != null && panel.activeSelf);
    }

    public void EscapeHandler()
    {
        var panel = GetPanelOnFocuse();
        // Each Escape closes only the focused panel: with A then B open, the first closes B and
        // the next closes A.
        if (panel != null) Close(panel);
    }
}
