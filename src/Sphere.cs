/*
 * An empty behaviour; the spheres made by Level.Hit carry only the "Sphere" tag, not this.
 */
using UnityEngine;

public class Sphere : MonoBehaviour
{
}
