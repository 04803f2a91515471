/*
 * Counts slalom points on a static instance set in Awake; each ScoreSl call adds one and updates
 * the score text.
 */
using UnityEngine;
using UnityEngine.UI;

public class SpeedSlalom : MonoBehaviour {

    int score;
    public static SpeedSlalom instance;
    public Text scoreText;

    void Awake()
    {
        instance = this;
    }

    void Start()
    {

    }

    public void ScoreSl()
    {
        score++;
        scoreText.text = score.ToString();
    }

    void Update()
    {
        
    }
}
