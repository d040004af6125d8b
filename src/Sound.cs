using UnityEngine;

public class Sound : MonoBehaviour
{
    public enum Others { Trungcannon, Trungboss, trungboss2, boss2xuathien, trungbossbienhinh, bossbienhinhban }
    // One clip per value of Others, in the same order.
    public AudioClip[] others;
    public static Sound instance;
    private void Awake()
    {
        instance = this;
    }
    public void Play(Others type, float volume)
    {
        GetComponent<AudioSource>().PlayOneShot(others[(int)type], volume);
    }
}
