/*
 * Serializable data holders for enemy waves edited in the inspector. Wave holds WaveData entries,
 * each naming a WaveSpawner enemy type with a count and rate. Wave2 to Wave5 each pair an enemy
 * GameObject with a count and rate.
 */
using UnityEngine;
using System;
[System.Serializable]

public class Wave
{
    public WaveData[] waveData;
    
}

[Serializable]
public class WaveData
{
    public WaveSpawner.EnemyType enemyType;
   
    public int count;
    public float rate;
   
}
[Serializable]
public class Wave2
{
   public GameObject enemy;
   public int count;
   public float rate;  
}

[Serializable]
public class Wave3
{
   public GameObject enemy;
   public int count;
   public float rate;  
}

[Serializable]
public class Wave4
{
   public GameObject enemy;
   public int count;
   public float rate;  
}
[Serializable]
public class Wave5
{
   public GameObject enemy;
   public int count;
   public float rate;  
}
