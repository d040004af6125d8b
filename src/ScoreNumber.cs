/*
 * Holds the score, reached through instance after Awake; AddScore adds to it and writes it to the
 * TextMesh.
 */
using UnityEngine;

public class ScoreNumber : MonoBehaviour
{
    public static ScoreNumber instance;
    public int score;
    private void Awake()
    {
        instance = this;
    }
    public void AddScore(int value)
    {
        score += value;
        GetComponent<TextMesh>().text = score.ToString();
    }
}
