/*
 * Deletes the flag's bubble once, in the first frame where three things hold together: the bubble
 * is showing, the linked zombie's getZombieLength returns 6, and this object's sprite is visible
 * to a camera.
 */
using UnityEngine;
using UnityEngine.UI;

public class Dialogue_Hide_Wall : MonoBehaviour
{
    public GameObject canvas;            //ダイアログが出力されるキャンバス
    public GameObject zombie;
    public string flag;
    private bool triggeredHide = false;   // ダイアログを消すトリガー
    private DialogueTrigger trigger;
    private ZombieSelected zombieSelected;
    // Start is called before the first frame update
    void Start()
    {
        trigger = canvas.GetComponent<DialogueTrigger>();
        zombieSelected = zombie.GetComponent<ZombieSelected>();
        triggeredHide = false;
    }

    // Update is called once per frame
    void Update()
    {
        if (trigger.SearchFlag(flag) && triggeredHide == false)
        {
            // The length must equal 6 exactly, so 5 or 7 never hides the bubble.
            if (zombieSelected.getZombieLength() == 6)
            {
                if (gameObject.GetComponent<SpriteRenderer>().isVisible)
                {
                    trigger.DeleteDialogue(flag);
                    triggeredHide = true;
                }
            }
        }

    }

}
