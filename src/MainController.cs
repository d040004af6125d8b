using UnityEngine;

public class MainController : BaseController
{
    public static MainController instance;
    public bool isWin;
    public GameObject bonusText;
    private void Awake()
    {
        instance = this;
    }
    // Shows the score won at that position; BonusText writes it on its text meshes.
    public void GiveCompliment(Vector3 position, int score)
    {
        GameObject bonus = Instantiate(bonusText, position, Quaternion.identity);
        bonus.GetComponent<BonusText>().text = "+" + score;
    }
    // Ends the level. A win keeps the score as the best one when it beats it.
    public void OnComplete()
    {
        int score = ScoreNumber.instance.score;
        if (isWin && score > PlayerPrefs.GetInt("best_score"))
        {
            PlayerPrefs.SetInt("best_score", score);
        }
        Debug.Log((isWin ? "Win" : "Lose") + ", score " + score + ", best score " + PlayerPrefs.GetInt("best_score"));
    }
}
