/*
 * Resets world rotation to identity every frame, overriding any inherited rotation.
 */
using UnityEngine;

public class DontRotate : MonoBehaviour
{
    void Update()
    {
        transform.rotation = Quaternion.identity;
    }
}
