/*
 * Shows this object's text under its flag once, at the moment the object is disabled; trigger is
 * only set in Start, so Start must have run before the disable.
 */
using UnityEngine;

public class Dialogue_Show_Infection : MonoBehaviour
{
    public GameObject canvas;            //ダイアログが出力されるキャンバス
    public string flag;
    [TextArea(3, 10)]
    public string text;
    private DialogueTrigger trigger;

    private bool triggeredText = false;   // ダイアログを表示するトリガー

    // Start is called before the first frame update
    void Start()
    {
        trigger = canvas.GetComponent<DialogueTrigger>();
        triggeredText = false;
    }

    void OnDisable()
    {
        if (triggeredText == false)
        {
            trigger.TriggerDialogue(flag, text);
            triggeredText = true;
        }
    }
}
