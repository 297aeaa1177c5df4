using UnityEngine;
using Random = UnityEngine.Random;

/// <summary>
/// Sends an enemy every spawnTime seconds of game time, ahead of the player at a random height.
/// The wave scripts and RestartGame switch it off while a boss or the completed screen is up, so
/// spawning happens in Update and stops with enabled.
/// </summary>
public class GeneratorScript : MonoBehaviour
{
    public GameObject enemy;
    public float spawnTime = 2f;
    private float timer;

    void Update()
    {
        timer += Time.deltaTime;
        if (timer >= spawnTime)
        {
            timer = 0;
            Instantiate(enemy, new Vector3(transform.position.x + 12f, Random.Range(-3f, 3f), 0), Quaternion.identity);
        }
    }
}
