/*
 * Scoring gate: the first time a collider tagged PlayerBody enters the trigger, the gate hides
 * itself and reports a score through SpeedSlalom.
 */
using UnityEngine;

public class PointSlalom : MonoBehaviour
{
    /// <summary>
    /// Cleared after the first scoring hit, so later player contacts add no score.
    /// </summary>
    private bool one = true;
    // Use this for initialization
    void Start()
    {

    }

    void OnTriggerEnter(Collider col)
    {
        if (col.gameObject.CompareTag("PlayerBody")&& one)
        {
          
            gameObject.SetActive(false);
            SpeedSlalom.instance.ScoreSl();
            one = false;
        }
        // Runs for every entering collider, whether or not it scored.
        GetComponent<AudioSource>().Play();
    }
}
