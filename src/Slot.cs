/*
 * Serializable pair of a Transform and a Sphere, editable in the inspector.
 */
using UnityEngine;

[System.Serializable]
public class Slot
{
    public Transform transform;
    public Sphere sphere;
}
