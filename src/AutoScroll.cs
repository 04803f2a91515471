/*
 * Back hides the assigned panel GameObject and plays the shared button click; Start caches this
 * object's RectTransform.
 */
using UnityEngine;

public class AutoScroll : MonoBehaviour
{
    public float speed = 1;
    bool stop;
    RectTransform myTransform;

    public GameObject panel;

    float y;
    void Start()
    {
        myTransform = GetComponent<RectTransform>();
    }
    void Update()
    {
        if (!stop)
        {

        }
    }

    public void Back()
    {
        panel.SetActive(false);
        SoundGarage.PlayButtonClick();
    }
 }
