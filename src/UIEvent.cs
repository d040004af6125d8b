using UnityEngine;

/// <summary>
/// The cannon's object: boss balls aim at where it stands.
/// </summary>
public class UIEvent : MonoBehaviour
{
    public static UIEvent instance;
    private void Awake()
    {
        instance = this;
    }
}
