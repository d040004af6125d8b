/*
 * ScriptableObject asset that holds a level's attack settings: an item config, speed, path count,
 * same-ball limits, score, the list of Attack entries, shooter type and scene references.
 */
using System.Collections.Generic;
using UnityEngine;

[System.Serializable]
public class Attacks : ScriptableObject
{
    public ItemConfig itemConfig;
    public float speed = 0.5f;
    public int numPaths = 1;
    public int maxSameBalls = 4;
    public int sameBallCoef = 200;
    public int score = 2000;
    public List<Attack> attacks;
    public BallShooter.Type shooterType;
    public Transform cannonPosition;
    public GameObject quad;
    public GameObject paths;
}
