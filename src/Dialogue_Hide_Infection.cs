/*
 * When this object is disabled, removes its flag's bubble from the canvas's DialogueTrigger, once
 * and only if that bubble is showing; if Start never ran, trigger is null and nothing happens.
 */
using UnityEngine;

public class Dialogue_Hide_Infection : MonoBehaviour
{
    public GameObject canvas;            //ダイアログが出力されるキャンバス
    public string flag;
    private DialogueTrigger trigger;

    private bool triggeredHide = false;   // ダイアログを消すトリガー


    void Start()
    {
        trigger = canvas.GetComponent<DialogueTrigger>();
        triggeredHide = false;
    }
    void OnDisable()
    {
        if (trigger != null)
        {
            if (trigger.SearchFlag(flag) && triggeredHide == false)
            {
                trigger.DeleteDialogue(flag);
                triggeredHide = true;
            }
        }
    }

}
