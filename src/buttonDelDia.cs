/*
 * In Start, hooks the button's click to DeleteDialogue for this flag. Each click removes the first
 * bubble with that flag, or logs a not-found message if none is showing.
 */
using UnityEngine;
using UnityEngine.UI;

public class buttonDelDia : MonoBehaviour
{
    public Button m_YourButton;          //このスクリプトが付いているボタン
    public GameObject canvas;            //ダイアログが出力されるキャンバス
    public string flag;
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
        trigger.DeleteDialogue(flag);
    }
}
