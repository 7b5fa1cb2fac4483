using UnityEngine;

/// <summary>
/// When a zombie enters, raises the doctor's Power by 10 and moves the doctor here.
/// </summary>
public class DoctorCall : MonoBehaviour
{
    public GameObject doctor;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    void OnTriggerEnter2D(Collider2D other) //ゾンビが近づいたらDoctorを呼ぶ
    {
        if (other.gameObject.tag == "Zombie")
        {
            // Has no once-only guard, so Power rises by 10 for every zombie entry.
            doctor.GetComponent<HumanHit>().Power += 10;
            doctor.GetComponent<Doctor>().DoctorCall(this.gameObject);
        }
    }
}
