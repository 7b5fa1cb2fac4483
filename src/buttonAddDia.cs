/*
 * In Start, hooks the button's click to TriggerDialogue with this flag and message. Each click
 * asks for a new bubble, so repeated clicks add same-flag bubbles until three are showing.
 */
using UnityEngine;
using UnityEngine.UI;

public class buttonAddDia : MonoBehaviour
{
    public Button m_YourButton;          //このスクリプトが付いているボタン
    public GameObject canvas;            //ダイアログが出力されるキャンバス
    public string flag;
    public string message;
    private DialogueTrigger trigger;
    // Start is called before the first frame update
    void Start()
    {
        Button btn = m_YourButton.GetComponent<Button>();
        trigger = canvas.GetComponent<DialogueTrigger>();
        btn.onClick.AddListener(TaskOnClick);
    }

    void TaskOnClick()
    {
        trigger.TriggerDialogue(flag, message);
    }
}
