using UnityEngine;
using UnityEngine.UI;

public class HealthBoss : MonoBehaviour
{
    Image healthBar;
    float maxHearth;
    // Lowered by BossManager on each hit.
    public static float hearth;
    // Start is called before the first frame update
    void Start()
    {
        healthBar = GetComponent<Image>();
        hearth = BossManager.instance.lives;
        maxHearth = hearth;
    }
    private void Update()
    {
        healthBar.fillAmount = hearth / maxHearth;
    }
}
