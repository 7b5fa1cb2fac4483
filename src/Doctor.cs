using UnityEngine;

/// <summary>
/// Moves this doctor to a target's position when called.
/// </summary>
public class Doctor : MonoBehaviour
{
    //マネージャーからの召喚に応じて出現
    // Start is called before the first frame update
    void Start()
    {
        
    }
    
    // Update is called once per frame
    void Update()
    {
        
    }

    public void DoctorCall(GameObject target)
    {
        // The Vector2 sets z to 0 and drops the target's depth.
        transform.position = new Vector2(target.transform.position.x,target.transform.position.y);
    }
}
