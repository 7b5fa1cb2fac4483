/*
 * On start, turns off collision between this object and the colliders under the object named
 * Fences, taking as many as Fences has direct children.
 */
using UnityEngine;

public class MoguraIgnoreFence : MonoBehaviour
{
    // Use this for initialization
    void Start()
    {
        var Fences = GameObject.Find("Fences");
        var FenceColliders = Fences.GetComponentsInChildren<Collider2D>();
        for (int i = 0; i < Fences.transform.childCount; i++)
        {
            Physics2D.IgnoreCollision(gameObject.GetComponent<Collider2D>(), FenceColliders[i]);
        }
    }
}
