/*
 * Picks a sprite from lives according to the given life count, then logs the count.
 */
using UnityEngine;
using UnityEngine.UI;
public class HealthBossManager : MonoBehaviour
{
    public Sprite[] lives;
    public Image liveImageDisplay;
    public void LifeUpdate(int currentlife)
    {
        if(currentlife > 10)
        {
            liveImageDisplay.sprite = lives[5];
        }
        // Counts from 6 to 9 map to half their value, rounded down by integer division: 7 gives
        // lives[3].
        if (currentlife < 10 && currentlife > 5)
        {
            liveImageDisplay.sprite = lives[currentlife / 2];
        }
        if (currentlife < 5)
        {
            liveImageDisplay.sprite = lives[currentlife];
        }

        Debug.Log("Life=" + currentlife);
    }
}
