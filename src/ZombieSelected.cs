/*
 * Handles one zombie's selection, movement and fights. Touching a trigger tagged "Drag" selects it
 * and parents it under the "Zombies" object. While selected, a left click deselects it and a right
 * click sets a target it walks toward. A Human collision compares its strength with the human's,
 * and hitting a Wall stops it.
 */
using UnityEngine;

public class ZombieSelected : MonoBehaviour
{
    private bool Selected, Move;
    private Color zombieColor;
    public Color SelectedColor;
    public float WalkSpeed;
    private GameObject Zombies;
    private int ZombieLength;
    private Vector2 TargetPosition;
    public int Power;
    private Animator m_Anim;
    public GameObject particlePrefab;
  

    // Start is called before the first frame update
    void Start()
    {
        zombieColor = new Color(0, 128, 0);
        m_Anim = GetComponent<Animator>();
        Zombies = GameObject.Find("Zombies");
        Move = false;

        m_Anim.SetFloat("Direction_X", 0);
        m_Anim.SetFloat("Direction_Y", 1);

        Instantiate(particlePrefab, gameObject.transform);
    }

    // Update is called once per frame
    void Update()
    {
        // Strength is recomputed every frame from the group's count plus Power, e.g. 3 grouped
        // plus Power 2 gives 5.
        ZombieLength = Zombies.GetComponent<Zombies>().getZombiesLength() + Power;
        if (Selected)
        {
            gameObject.GetComponent<SpriteRenderer>().color = SelectedColor;
            // The same left click that starts a new selection rectangle first clears this
            // selection and detaches the zombie from the group.
            if (Input.GetMouseButtonDown(0))
            {
                Selected = false;
                transform.parent = null;
                gameObject.GetComponent<SpriteRenderer>().color = Color.white;
            }
            if (Input.GetMouseButtonDown(1)) {
                TargetPosition = Camera.main.ScreenToWorldPoint(Input.mousePosition);
                Move = true; 
            }
        }
        else {
            gameObject.GetComponent<SpriteRenderer>().color = zombieColor;
        }
        
        if (Move) {
            // Normalising makes the speed WalkSpeed units per second at any distance, and movement
            // continues after deselection until the target is reached.
            Vector2 Direction = (TargetPosition - (Vector2)transform.position).normalized; 
            transform.Translate(new Vector2(Direction.x * WalkSpeed * Time.deltaTime, Direction.y * WalkSpeed * Time.deltaTime));

            m_Anim.SetFloat("Direction_X", Direction.x);
            m_Anim.SetFloat("Direction_Y", Direction.y);

            // Stops within one unit, so the zombie never settles exactly on the clicked point.
            if (Vector2.Distance(transform.position, TargetPosition) < 1)
            {
                Move = false;
            }
        }
    }

    private void OnCollisionEnter2D(Collision2D other)
    {
        switch (other.gameObject.tag)
        {
            case "Human":
                // Only a strictly stronger human destroys the zombie, so equal strengths both
                // survive.
                if (ZombieLength < other.gameObject.GetComponent<HumanHit>().getHumanLength())
                {
                    Destroy(this.gameObject);
                }
                break;
            case "Wall":
                Move = false;
                break;

        }
    }

    private void OnTriggerEnter2D(Collider2D other)
    {
        if (other.tag == "Drag") {
            Selected = true;
            transform.parent = Zombies.transform;
        }
    }
    public int getZombieLength()
    {
        return ZombieLength;
    }
    public bool getSelected()
    {
        return Selected;
    }

    public void SetMove(bool newValue) { 
        Move = newValue;
    }

    public void SetSelected(bool newValue)
    {
        Selected = newValue;
    }
}
