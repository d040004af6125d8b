/*
 * Serializable settings object whose four fields carry inspector-editable defaults.
 */
using UnityEngine;

[System.Serializable]
public class ItemConfig
{

    public int maxItems = 5;
    public float randomCoef = 30;
    public int minExplodeBalls = 4;
    public float gapTime = 11;

}
