/*
 * When the first Zombie-tagged collider enters this trigger, shows the text bubble. If
 * showDelayedText is set, it also starts a coroutine that shows delayedText under delayedTextFlag
 * after DelayedTextWaitDelayeds seconds.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Dialogue_Show_Location : MonoBehaviour
{
    private DialogueTrigger trigger;
    public string flag;
    [TextArea(3, 10)]
    public string text;
    public GameObject canvas;            //ダイアログが出力されるキャンバス
    private bool triggeredText = false;   // ダイアログを表示するトリガー
    public bool showDelayedText;     //時間差で表示するテキスト
    public float DelayedTextWaitDelayeds;     //時間差で表示するテキストの遅れ時間
    public string delayedTextFlag;
    [TextArea(3, 10)]
    public string delayedText;

    void Start()
    {
        trigger = canvas.GetComponent<DialogueTrigger>();
        triggeredText = false;
    }

    void OnTriggerEnter2D(Collider2D other)
    {
        if (triggeredText == false && other.CompareTag("Zombie"))
        {
            trigger.TriggerDialogue(flag, text);
            triggeredText = true;

            if (showDelayedText == true)
            {
                StartCoroutine(DelayedTextWait());
            }
        }
    }

    /// <summary>
    /// The second bubble is added whatever has happened to the first; if three bubbles are showing
    /// when the wait ends, TriggerDialogue drops it.
    /// </summary>
    IEnumerator DelayedTextWait()
    {
        yield return new WaitForSeconds(DelayedTextWaitDelayeds);
        trigger.TriggerDialogue(delayedTextFlag, delayedText);
    }
}
