/*
 * Shows the text bubble in the first frame this object's ZombieSelected reports it is selected,
 * and only then; deselecting and selecting again later shows nothing new.
 */
using UnityEngine;

public class Dialogue_Show_Select : MonoBehaviour
{
    public GameObject canvas;            //ダイアログが出力されるキャンバス
    public string flag;
    [TextArea(3,10)]
    public string text;
    private DialogueTrigger trigger;

    private bool triggeredText = false;   // ダイアログを表示するトリガー

    void Start()
    {
        trigger = canvas.GetComponent<DialogueTrigger>();
        triggeredText = false;
    }

    void Update()
    {
        if (triggeredText == false)
        {
            if (gameObject.GetComponent<ZombieSelected>().getSelected())
            {
                trigger.TriggerDialogue(flag, text);
                triggeredText = true;
            }
        }

    }

}
