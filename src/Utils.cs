using UnityEngine;

namespace Bravivio
{
    public static class Utils
    {
        // Keeps the current time, so the next ask can wait from it.
        public static void SetAskRateTime()
        {
            PlayerPrefs.SetString("ask_rate_time", System.DateTime.Now.Ticks.ToString());
        }
    }
}
