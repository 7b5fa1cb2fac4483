using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Shows text under flag the first frame this sprite is visible to any camera.
/// </summary>
public class Dialogue_Show_Seen : MonoBehaviour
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

    // Update is called once per frame
    void Update()
    {
        if (triggeredText == false)
        {
            // The sprite may already be visible on the first frame, so the text can show as soon
            // as the level opens.
            if (gameObject.GetComponent<SpriteRenderer>().isVisible)
            {
                trigger.TriggerDialogue(flag, text);
                triggeredText = true;
            }
        }

    }
}
