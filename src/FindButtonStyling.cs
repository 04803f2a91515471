/*
 * Waits for the Player-tagged car to appear, then calls _start on each of its part managers one
 * after another: wheels, hood, front and rear bumpers, skirt, exhaust, wing, number and backlight.
 * Start chains the coroutines with yield return, so each step waits for the one before it and none
 * overlap. Every step first waits the shared delay.
 */
using UnityEngine;
using System.Collections;

public class FindButtonStyling : MonoBehaviour
{
    GameObject car;
    /// <summary>
    /// This is the delay in seconds before each step. With 0.3, the post-find wait plus nine part
    /// steps finish about 3 seconds after the car appears.
    /// </summary>
    float times = 0.3f;

    IEnumerator WaitAndPrint()
    {
        yield return StartCoroutine(Wing());
        print("WaitAndPrint " + Time.time);
    }

	IEnumerator Start ()
    {
        yield return StartCoroutine(FinfCar());

        yield return StartCoroutine(wheel());
        yield return StartCoroutine(Hood());
        yield return StartCoroutine(Front());
        yield return StartCoroutine(Rear());
        yield return StartCoroutine(Skirt());
        yield return StartCoroutine(Exhaus());
        yield return StartCoroutine(Wing());
        yield return StartCoroutine(Number());
        yield return StartCoroutine(Backlight());
    }

    IEnumerator FinfCar()
    {
        // Waits for the Player-tagged car, which SaveParametrs may spawn after this starts.
        while (GameObject.FindGameObjectWithTag("Player") == null)
            yield return null;
        // The found car is cached for every later step, so all of them depend on this step
        // finishing first.
        car = GameObject.FindGameObjectWithTag("Player");
        if (car != null)
        {
            yield return new WaitForSeconds(times);
        }
    }

    IEnumerator wheel()
    {
        yield return new WaitForSeconds(times);
        // The car must carry each of these manager components; GetComponent returns null otherwise
        // and the _start call throws.
        car.GetComponent<WheelManager>()._start();
        print("wjee;");
    }

    IEnumerator Hood()
    {
        yield return new WaitForSeconds(times);
        car.GetComponent<HoodManager>()._start();
    }

    IEnumerator Front()
    {
        yield return new WaitForSeconds(times);
        car.GetComponent<FrontBumperManager>()._start();
    }

    IEnumerator Rear()
    {
        yield return new WaitForSeconds(times);
        car.GetComponent<RearBumperManager>()._start();
    }

    IEnumerator Skirt()
    {
        yield return new WaitForSeconds(times);
        car.GetComponent<SkirtManager>()._start();
    }

    IEnumerator Exhaus()
    {
        yield return new WaitForSeconds(times);
        car.GetComponent<ExchausManager>()._start();
    }

    IEnumerator Wing()
    {
        yield return new WaitForSeconds(times);
        car.GetComponent<WingsManager>()._start();
    }

    IEnumerator Number()
    {

        yield return new WaitForSeconds(times);
        car.GetComponent<NumberManager>()._start();
    }

    IEnumerator Backlight()
    {

        yield return new WaitForSeconds(times);
        car.GetComponent<BacklightManager>()._start();
    }
}
