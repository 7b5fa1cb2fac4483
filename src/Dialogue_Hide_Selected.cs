/*
 * Each frame, once the flag's bubble is showing and this object's ZombieSelected reports it is
 * selected, deletes that bubble one time; until both hold, it keeps checking.
 */
using UnityEngine;

public class Dialogue_Hide_Selected : MonoBehaviour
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

    void Update()
    {
        if (trigger.SearchFlag(flag) && triggeredHide == false)
        {
            if (gameObject.GetComponent<ZombieSelected>().getSelected())
            {
                trigger.DeleteDialogue(flag);
                triggeredHide = true;
            }
        }

    }

}
