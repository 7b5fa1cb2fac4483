using UnityEngine;

/// <summary>
/// Moves left while inside an active Wind area and records that it has moved.
/// </summary>
public class Ball : MonoBehaviour
{
    public bool flag;
    // Start is called before the first frame update
    void Start()
    {
        flag = false;
    }

    // Update is called once per frame
    void Update()
    {

    }

    void OnTriggerStay2D(Collider2D other)
    {
        if (other.gameObject.tag == "Wind")
        {
            if (other.GetComponent<Wind>().wind == true)        //風が吹いていたら進む
            {
                // Moves 1 unit for each physics step of contact, not scaled by time, so the speed
                // depends on the fixed timestep.
                transform.Translate(-1.0f, 0, 0);
                flag = true;
            }
        }
    }
}
