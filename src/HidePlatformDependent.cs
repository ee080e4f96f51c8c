/*
 * Deactivates its GameObject on wake unless the app runs on the platform set in the public
 * platform field.
 */
using UnityEngine;

public class HidePlatformDependent : MonoBehaviour
{
    public RuntimePlatform platform;

    private void Awake()
    {
        if (Application.platform != this.platform)
            this.gameObject.SetActive(false);
    }
}
