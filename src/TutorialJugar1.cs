/*
 * Shows the tutorial canvas on start and hides it again after 12 seconds of scaled game time,
 * using a coroutine.
 */
using UnityEngine;
using System.Collections;


public class TutorialJugar1 : MonoBehaviour
{

    public Transform tutorialCanvas;

    void Start()
    {
        StartCoroutine(espera());
        tutorialCanvas.gameObject.SetActive(true);
    }

    private IEnumerator espera()
    {
        yield return new WaitForSeconds(12f);
        tutorialCanvas.gameObject.SetActive(false);
    }
}
