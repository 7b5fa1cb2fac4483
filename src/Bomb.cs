using UnityEngine;

/// <summary>
/// Destroys Wall and itself when Explosion is called while it overlaps BombPoint.
/// </summary>
public class Bomb : MonoBehaviour
{
    bool OK;
    public GameObject BombPoint;
    public GameObject Wall;

    // Start is called before the first frame update
    void Start()
    {
        OK = false;
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    void OnTriggerStay2D(Collider2D other)
    {
        if (other.gameObject == BombPoint)
        {
            // OK follows overlap with BombPoint: it is set during stay and cleared on exit.
            OK = true;
        }
    }

    void OnTriggerExit2D(Collider2D other)
    {
        if(other.gameObject == BombPoint)
        {
            OK = false;
        }
    }

    /// <summary>
    /// Does nothing unless the bomb is resting on BombPoint at the moment of the call.
    /// </summary>
    public void Explosion()
    {
        if(OK)
        {
            Destroy(Wall);
            Destroy(this.gameObject);
        }
        
    }
}
