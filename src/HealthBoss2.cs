/*
 * Shows BossManager2's remaining lives as the fill amount of this Image, and exposes the Image and
 * the value statically.
 */
using UnityEngine;
using UnityEngine.UI;

public class HealthBoss2 : MonoBehaviour
{
    public static Image HealthBar;
    float maxHearth;
    public static float hearth;
    // Start is called before the first frame update
    void Start()
    {
        HealthBar = GetComponent<Image>();
        hearth = BossManager2.instance.lives;
        maxHearth = BossManager2.instance.maxlife;
    }
    private void Update()
    {
        hearth = BossManager2.instance.lives;
        maxHearth = BossManager2.instance.maxlife;
        // Both values are reread every frame, so the order of Start calls does not matter after
        // that. With lives 3 of 6, the fill is 0.5.
        HealthBar.fillAmount = hearth / maxHearth;
    }

}
