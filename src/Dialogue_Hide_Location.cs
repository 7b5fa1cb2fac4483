/*
 * The first time a Zombie-tagged collider enters this trigger while the flag's bubble is showing,
 * deletes that bubble; triggeredHide then blocks any further removal.
 */
using UnityEngine;

public class Dialogue_Hide_Location : MonoBehaviour
{
    private DialogueTrigger trigger;
    public string flag;
    public GameObject canvas;            //ダイアログが出力されるキャンバス
    private bool triggeredHide = false;   // ダイアログを消すトリガー

    void Start()
    {
        trigger = canvas.GetComponent<DialogueTrigger>();
        triggeredHide = false;
    }

    void OnTriggerEnter2D(Collider2D other)
    {
        if (trigger.SearchFlag(flag) && triggeredHide == false && other.CompareTag("Zombie"))
        {
            trigger.DeleteDialogue(flag);
            triggeredHide = true;
        }
    }
}
