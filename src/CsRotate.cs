using UnityEngine;

public class CsRotate : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        // Turns 5 degrees per second about the local up axis, whatever the frame rate.
        transform.Rotate(Vector3.up * 5 * Time.deltaTime);
    }
}
