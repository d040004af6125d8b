/*
 * Serializable record for one attack entry, editable in the inspector.
 */
using UnityEngine;

[System.Serializable]
public class Attack
{
    public string listBalls;
    public int ballFrom;
    public int ballTo;
    public float delay;
    public int numHidden;
    public int numBlack;
}
