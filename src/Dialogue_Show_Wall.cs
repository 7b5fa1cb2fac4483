/*
 * Shows the text bubble once, in the first frame where the linked zombie's getZombieLength returns
 * exactly 6 and this object's sprite is visible to a camera. It pairs with Dialogue_Hide_Wall,
 * which checks the same two conditions to remove a bubble.
 */
using UnityEngine;
using UnityEngine.UI;

public class Dialogue_Show_Wall : MonoBehaviour
{
    public GameObject canvas;            //ダイアログが出力されるキャンバス
    public GameObject zombie;
    public string flag;
    [TextArea(3, 10)]
    public string text;
    private bool triggeredText = false;   // ダイアログを表示するトリガー
    private DialogueTrigger trigger;
    private ZombieSelected zombieSelected;
    // Start is called before the first frame update
    void Start()
    {
        trigger = canvas.GetComponent<DialogueTrigger>();
        zombieSelected = zombie.GetComponent<ZombieSelected>();
        triggeredText = false;
    }

    // Update is called once per frame
    void Update()
    {
        if (triggeredText == false)
        {
            if (zombieSelected.getZombieLength() == 6)
            {
                if (gameObject.GetComponent<SpriteRenderer>().isVisible) 
                {
                    trigger.TriggerDialogue(flag, text);
                    triggeredText = true;
                }
            }
        }

    }
}
