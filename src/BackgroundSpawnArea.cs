using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Gives the background the next colour of its list every ColorChangeInterval seconds.
/// </summary>
public class BackgroundSpawnArea : MonoBehaviour
{
    public static BackgroundSpawnArea Initiates;

    public SpriteRenderer Background;
    public List<Color> Colors;
    public float ColorChangeInterval = 10;

    private float _timer;
    private int _colorIndex;

    public void Awake()
    {
        if (Initiates == null) Initiates = this;
        else if (Initiates != this) Destroy(this);
    }

    // ReSharper disable once UnusedMember.Local
    private void Update()
    {
        _timer += Time.deltaTime;
        if (_timer < ColorChangeInterval) return;

        _colorIndex = (_colorIndex + 1) % Colors.Count;
        Background.color = Colors[_colorIndex];
        _timer = 0;
    }

    public void RestartTimerForColorChange()
    {
        _timer = 0;
    }
}
