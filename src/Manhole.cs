using UnityEngine;

/// <summary>
/// Teleports an entering zombie to the linked manhole's position.
/// </summary>
public class Manhole : MonoBehaviour
{
    //このスクリプトをつけたオブジェクトに入ると、マンホールに、入ってるオブジェクトを飛ばす
    public GameObject manhole;

    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }
    private void OnTriggerEnter2D(Collider2D other)
    {
        if (other.gameObject.tag == "Zombie")
        {
            other.gameObject.transform.position = new Vector2(manhole.transform.position.x, manhole.transform.position.y);
        }
    }
}
