using UnityEngine;

public static class CUtils
{
    // Opens the game's page in the store.
    public static void RateGame()
    {
        Application.OpenURL("market://details?id=" + Application.identifier);
    }
}
