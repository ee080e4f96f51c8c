using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// During a run, spawns an enemy every SpawnInterval seconds at a random x along its spawn line,
/// wearing the skin that ReSkin picked.
/// </summary>
public class EnemySpawnController : MonoBehaviour
{
    public static EnemySpawnController Initiates;

    public GameObject EnemyPrefab;
    public List<Sprite> Skins;
    public float SpawnInterval = 2;
    public float SpawnMinX, SpawnMaxX, SpawnY;

    private Sprite _skin;
    private float _timer;

    public void Awake()
    {
        if (Initiates == null) Initiates = this;
        else if (Initiates != this) Destroy(this);
    }

    // ReSharper disable once UnusedMember.Local
    private void Update()
    {
        if (!GameManager.Initiates.state.Equals(GameManager.State.Game)) return;

        _timer += Time.deltaTime;
        if (_timer < SpawnInterval) return;
        _timer = 0;

        var enemy = Instantiate(EnemyPrefab);
        enemy.transform.localPosition = new Vector3(Random.Range(SpawnMinX, SpawnMaxX), SpawnY, 0);
        enemy.GetComponent<SpriteRenderer>().sprite = _skin;
        enemy.SetActive(true);
    }

    // The skin for the enemies spawned after.
    public void ReSkin()
    {
        _skin = Skins[Random.Range(0, Skins.Count)];
    }
}
