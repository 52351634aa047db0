/*
 * Spawns pickups ahead of the ball as it travels right, using the view's right and bottom edges
 * read from the CameraFollow. Each time the ball passes nextSpawnX minus spawnInterval, items
 * spawn at the right edge and the threshold moves on by spawnInterval. items[0] goes near the
 * bottom edge turned 90 degrees, and one of the other items goes at the ball's height plus a
 * random offset. Pressing R restarts the scene.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

public class ItemSpawner : MonoBehaviour
{
    public List<GameObject> items;
    public float spawnInterval = 10f;
    public float minYOffset = -2f;
    public float maxYOffset = 2f;
    private float maxX;
    private float minY;
    public CameraFollow cam;
    private float nextSpawnX;
    private GameObject ball;
    // Start is called before the first frame update
    void Start()
    {
        ball = PlayerStats.Instance.GetBall();
    }
    void Update()
    {
        maxX = cam.worldPosition1.x;
        minY = cam.worldPosition2.y;
        if (Input.GetKeyDown(KeyCode.R))
        {
            // A new run: the distance counts from zero again, as after the game-over screen, and the
            // persistent ball is destroyed first, as the bonus exits do, so only the new one is left.
            Distance.distance = 0;
            Destroy(ball);
            SceneManager.LoadScene(SceneManager.GetActiveScene().name);
        }
        // nextSpawnX starts at 0, so with an interval of 10 the first spawn comes once x exceeds
        // -10 and the next once it passes 0.
        if (ball.transform.position.x > nextSpawnX - spawnInterval)
        {
            SpawnItems();
            nextSpawnX += spawnInterval;
        }
    }
    
    void SpawnItems()
    {
        int itemCount = GetRandomItemCount();
        for (int i = 0; i < itemCount; i++)
        {
            GameObject itemPrefab = items[0];
            Vector3 spawnPosition = new Vector3(maxX, minY + 2, 0f);
            Instantiate(itemPrefab, spawnPosition, Quaternion.Euler(0f, 0f, 90f));
            break;
        }
        int tcount = GetRandomItemCountforT();
        for (int j = 0; j < tcount; j++)
        {
            // The integer Range excludes its max, so the index runs from 1 to Count-1 and the
            // offset from -4 to 3.
            int itemIndex = Random.Range(1, items.Count);
            float randomY = ball.transform.position.y + Random.Range(-4, 4);
            Vector3 spawnPosition = new Vector3(maxX, randomY, 0f);
            Instantiate(items[itemIndex], spawnPosition, Quaternion.identity);
            break;
        }
    }
    int GetRandomItemCount()
    {
        // This gives 0 at 30%, 1 at 40%, 2 at 20% and 3 at 10%.
        float randomValue = Random.value;
        if (randomValue < 0.3f)
            return 0;
        else if (randomValue < 0.7f)
            return 1;
        else if (randomValue < 0.9f)
            return 2;
        else
            return 3;
    }
    int GetRandomItemCountforT()
    {
        float randomValue = Random.value;
        if (randomValue < 0.4f)
            return 0;
        else if (randomValue < 0.9f)
            return 1;
        else
            return 2;
    }
}
