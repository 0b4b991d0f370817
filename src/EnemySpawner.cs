/*
 * Spawns random hazards in endless waves. After startWait, each wave creates hazardCount hazards
 * spaced spawnWait apart, then waits waveWait seconds before the next. The loop runs until this
 * object is deactivated or destroyed.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class EnemySpawner : MonoBehaviour
{
    public static EnemySpawner instance;

    public GameObject[] hazard;
    public Vector3 spawnValues;

    public int hazardCount;

    public float spawnWait, startWait, waveWait;

    private void Awake()
    {
        instance = this;
    }

    void Start()
    {
        StartCoroutine(SpawnWaves());
    }

    public IEnumerator SpawnWaves()
    {
        yield return new WaitForSeconds(startWait);
        while (true)
        {
            for (int i = 0; i < hazardCount; i++)
            {
                // The integer Range excludes the max value, so every element can be picked. With
                // an empty array it returns 0 and the index throws.
                int rand = Random.Range(0, hazard.Length);
                Vector3 spawnPosition = new Vector3(Random.Range(1f, 8f), Random.Range(-3f, 3f), transform.position.z);
                Quaternion spawnRotation = Quaternion.identity;
                Instantiate(hazard[rand], spawnPosition, spawnRotation);
                yield return new WaitForSeconds(spawnWait);
            }
            yield return new WaitForSeconds(waveWait);
        }
    }

}
