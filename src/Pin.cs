/*
 * Scores a pin once, on its first trigger contact with a Road-tagged collider, hides obj on
 * PlayerBody contact, and plays its sound on every trigger entry.
 */
using UnityEngine;


public class Pin : MonoBehaviour {

    public GameObject obj;
    bool ones = true;


	void Start () {
		
	}

    void OnTriggerEnter(Collider col)
    {
        if(col.gameObject.CompareTag("Road") && ones)
        {
            EveryRaceBowling.instance.ScorePlus();
            ones = false;
        }
        if (col.gameObject.CompareTag("PlayerBody"))
        {
            obj.SetActive(false);
        }
        GetComponent<AudioSource>().Play();
    }
}
