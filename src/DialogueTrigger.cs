/*
 * Keeps up to three speech bubbles under this canvas object, with the newest at initialHeight and
 * each older one 130 units higher. TriggerDialogue adds a bubble named after its flag and lifts
 * the others. DeleteDialogue finds a bubble by that name, lowers the older ones above it and
 * destroys it, and DeleteAllDialogue clears them all. fukiCounter moves in step with the list
 * count. SearchFlag lets the Show and Hide scripts check whether a flag's bubble is up.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class DialogueTrigger : MonoBehaviour
{
    //フキダシ
    public float initialHeight;                       //フキダシが生成されるy座標の初期値
    public GameObject fukiPrefab;               //生成されるフキダシ
    private int fukiCounter;                     //現在のフキダシの数
    //フキダシのオブジェクトを格納するリスト
    private List<GameObject> fukiDashi = new List<GameObject>();

    //ダイアログとフラグを他のスクリプトから受け取る
    public void TriggerDialogue(string flag, string dialugue)
    {
        // A null or empty flag is ignored, and while three bubbles are showing a new one is
        // dropped, not queued.
        if (!string.IsNullOrEmpty(flag) && fukiCounter < 3)                                //フラグが入力されているで、会話が2つ以下なら実行
        {
            //吹き出しを生成
            //生成する前に、前のフキダシを１３０上げる
            // Moves each older bubble up 130 units, so the newest one always sits at
            // initialHeight. With two shown, the older goes from +130 to +260.
            for (int i = 1; i <= fukiCounter; i++)
            {
                if (fukiDashi[fukiCounter - i].transform != null)
                {
                    //フキダシの高さを変更
                    fukiDashi[fukiCounter - i].transform.Translate(0, 130f, 0);
                }
            }
            //ここからフキダシを生成
            fukiDashi.Add(Instantiate(fukiPrefab, fukiPrefab.transform.position, fukiPrefab.transform.rotation));
            fukiDashi[fukiCounter].transform.SetParent(this.transform);
            fukiDashi[fukiCounter].transform.position = new Vector2(0, initialHeight);
            // This name is the key that DeleteDialogue and SearchFlag match on; two bubbles with
            // the same flag share it, and only the one at the lower index is found.
            fukiDashi[fukiCounter].name = flag + "fukidashi";
            //フキダシ音再生
            gameObject.GetComponent<AudioSource>().Play();
            

            // fukiCounter still holds the old count here, so it indexes the bubble just added; the
            // prefab needs a Text somewhere in its children.
            Text text = fukiDashi[fukiCounter].transform.GetComponentInChildren<Text>();
            text.text = dialugue;       //ダイアログを表示
            fukiCounter++;
            //キャンバスはclick等を貰っていて、フキダシが被っているとそちらが優先される
        }
    }

    //消す個別のダイアログとフラグを他のスクリプトから受け取る
    public void DeleteDialogue(string flag)
    {
        for (int i = 0; i < fukiDashi.Count; i++)
        {
            if (fukiDashi[i].name == flag + "fukidashi") //指定した名前を持つオブジェクトを見つける
            {
                GameObject canvasChild = fukiDashi[i];       //配列に入れる
                // Count is read before RemoveAt, so it still includes this bubble. Older bubbles
                // sit at lower indexes and are lowered 130 to close the gap. For example, with
                // three shown, removing index 2 lowers indexes 1 and 0, and removing index 0 moves
                // nothing.
                switch (fukiDashi.Count)//見つけたオブジェクトが消える前にカウント
                {
                    case 2:
                        if (i == 1)
                        {
                            fukiDashi[i-1].transform.Translate(0, -130f, 0);
                        }
                        break;
                    case 3:
                        if (i == 1)
                        {

                            fukiDashi[i-1].transform.Translate(0, -130f, 0);
                        }
                        if (i == 2)
                        {
                            fukiDashi[i - 1].transform.Translate(0, -130f, 0);
                            fukiDashi[i - 2].transform.Translate(0, -130f, 0);
                        }
                        break;
                }
                fukiDashi.RemoveAt(i);                     //リストからオブジェクトを削除
                Destroy(canvasChild);                    //シーンからフキダシを削除
                fukiCounter--;                           //フキダシのカウント削除
                return;                                 //見つけたらここで処理終了
            }
        }
        Debug.Log(flag + "fukidashi は見つかりませんでした");
    }

    //フキダシを全て消す
    public void DeleteAllDialogue()
    {
        for (int i = 0; i < fukiCounter; i++)
        {
            if (fukiDashi[i] != null)
            {
                Destroy(fukiDashi[i]);
            }
        }
        fukiDashi.Clear();                    //リストを空にする
        fukiCounter = 0;
    }

    //探す
    public bool SearchFlag(string flag)
    {
        for (int i = 0; i < fukiDashi.Count; i++)
        {
            if (fukiDashi[i].transform.name == flag + "fukidashi") //指定した名前を持つオブジェクトを見つける
            {
                return true;                                 //見つけたらここで処理終了
            }
        }
        return false;
    }
}
