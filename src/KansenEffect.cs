/*
 * Destroys this object destroyTimer seconds after it starts, 1.8 seconds unless changed.
 */
using UnityEngine;

public class KansenEffect : MonoBehaviour
{
    public float destroyTimer = 1.8f;

    void Start()        //manの消滅時間とエフェクトのDestroyを一緒に
    {
        Destroy(this.gameObject, destroyTimer);
    }
}
