using UnityEngine;

/// <summary>
/// Puts its gate at a random x within its range and shows it.
/// </summary>
public class GateSpawnController : MonoBehaviour
{
    public static GateSpawnController Initiates;

    public GameObject Gate;
    public float MinX, MaxX;

    public void Awake()
    {
        if (Initiates == null) Initiates = this;
        else if (Initiates != this) Destroy(this);
    }

    public void SpawnGate()
    {
        var position = Gate.transform.localPosition;
        Gate.transform.localPosition = new Vector3(Random.Range(MinX, MaxX), position.y, position.z);
        Gate.SetActive(true);
    }
}
