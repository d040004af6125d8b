/*
 * A behaviour holding only Type, an enum with no named values.
 */
using UnityEngine;

public class BallShooter : MonoBehaviour
{
    public enum Type { }
}
