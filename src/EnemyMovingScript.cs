using UnityEngine;

/// <summary>
/// An enemy that touches the player ends the run.
/// </summary>
public class EnemyMovingScript : MonoBehaviour
{
    // ReSharper disable once UnusedMember.Local
    private void OnTriggerEnter2D(Collider2D other)
    {
        if (other.CompareTag("Player")) GameManager.Initiates.Lose();
    }
}
