/*
 * Lets a zombie pick up an Item-tagged object it touches, unless a selected zombie already holds
 * it, and carries it as a child. Once ZombieSelected reports this zombie as unselected, the item
 * is dropped.
 */
using UnityEngine;

public class ZombieItem : MonoBehaviour
{
    private GameObject heldItem;

    void Update()
    {
        if (heldItem != null && !gameObject.GetComponent<ZombieSelected>().getSelected()) {
            heldItem.transform.parent = null;
            heldItem = null;
        }
    }

    void OnTriggerEnter2D(Collider2D other)
    {
        if (other.gameObject.tag == "Item")
        {
            if (other.transform.parent == null || !other.transform.parent.GetComponent<ZombieSelected>().getSelected())
            {
                other.transform.parent = transform;
                heldItem = other.gameObject;
                other.transform.position = transform.position;
            }

        }
    }
}
