/*
 * Each time this object is enabled, it plays its FadeOut animation, disables the controller's
 * ZombieSelect and clears every dialogue bubble. One second later it activates its first two
 * children, so it needs at least two.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class GameOverFade : MonoBehaviour
{
    public GameObject canvas;
    public GameObject gameController;

    void OnEnable()
    {
        StartCoroutine(WaitForButtons());
    }

    IEnumerator WaitForButtons()
    {
        this.gameObject.GetComponent<Animator>().Play("FadeOut");
        gameController.GetComponent<ZombieSelect>().enabled = false;
        canvas.GetComponent<DialogueTrigger>().DeleteAllDialogue();

        yield return new WaitForSeconds(1f);

        transform.GetChild(0).gameObject.SetActive(true);
        transform.GetChild(1).gameObject.SetActive(true);
    }
}
