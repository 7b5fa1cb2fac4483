using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Removes the bubble for flag once this sprite is visible to any camera while the bubble is shown.
/// </summary>
public class Dialogue_Hide_Seen : MonoBehaviour
{
    private DialogueTrigger trigger;
    public string flag;
    public GameObject canvas;            //ダイアログが出力されるキャンバス
    private bool triggeredHide = false;   // ダイアログを消すトリガー

    // Start is called before the first frame update
    void Start()
    {
        trigger = canvas.GetComponent<DialogueTrigger>();
        triggeredHide = false;
    }

    // Update is called once per frame
    void Update()
    {
        if (trigger.SearchFlag(flag) && triggeredHide == false)
        {
            // isVisible is true when any camera renders the sprite, including the scene view
            // camera in the editor.
            if (gameObject.GetComponent<SpriteRenderer>().isVisible)
            {
                trigger.DeleteDialogue(flag);
                triggeredHide = true;
            }
        }

    }
}
