using UnityEngine;

/// <summary>
/// A puck that enters the gate scores.
/// </summary>
public class GatePuckDetector : MonoBehaviour
{
    public bool FirstGate;

    // ReSharper disable once UnusedMember.Local
    private void OnTriggerEnter2D(Collider2D other)
    {
        if (other.CompareTag("Puck")) GameManager.Initiates.AddScore();
    }
}
