using UnityEngine;

/// <summary>
/// Moves every object inside it by (x, y) per second while they touch.
/// </summary>
public class Belt : MonoBehaviour
{
    public float x;
    public float y;
    // Start is called before the first frame update
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }

    /// <summary>
    /// Any collider counts, with no tag check, and the call runs once per physics step for each
    /// collider inside.
    /// </summary>
    void OnTriggerStay2D(Collider2D other)
    {
        //当たった物体を移動
        other.gameObject.transform.Translate(x * Time.deltaTime, y * Time.deltaTime, 0);
    }
}
