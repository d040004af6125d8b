using UnityEngine;

/// <summary>
/// Plays the host's part: loads level N (or "home") on the stand-in's frame loop and gives the
/// player's input.
/// </summary>
public static class Program
{
    public static void Main(string[] args)
    {
        string level = args.Length > 0 ? args[0] : "1";
        if (level == "home")
        {
            RateDialog dialog = Level.Home();
            Engine.Run(0.1f);
            dialog.OnNoClick();
            Debug.Log("ask-rate time kept: " + PlayerPrefs.GetString("ask_rate_time"));
            dialog.gameObject.SetActive(true);
            Engine.Run(0.1f);
            dialog.OnYesClick();
            return;
        }

        Level.Build(int.Parse(level));
        Transform spot = null;
        float fill = 1f;
        // The player lands a hit every 3 s once the boss is shown.
        while (Time.time < 120f && !(MainController.instance?.isWin ?? false))
        {
            Engine.Run(Time.deltaTime);
            if (!Level.boss.activeSelf)
            {
                continue;
            }
            if (System.Math.Round(Time.time / Time.deltaTime) % 150 == 0)
            {
                Level.Hit();
            }
            Transform at = Level.Spot;
            if (at != null && at != spot)
            {
                spot = at;
                Debug.Log("boss at " + at.gameObject.name + " " + at.position);
            }
            if (Level.bar.fillAmount != fill)
            {
                fill = Level.bar.fillAmount;
                Debug.Log("bar fill " + fill);
            }
        }
        Debug.Log("score " + ScoreNumber.instance.score + ", best score " + PlayerPrefs.GetInt("best_score"));
    }
}
