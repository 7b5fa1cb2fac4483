/*
 * Draws a selection rectangle while the left mouse button is held: the press records the
 * world-space start point and spawns a DragPrefab child, each held frame stretches it between
 * start and cursor, and the release destroys it.
 */
using UnityEngine;

public class ZombieSelect : MonoBehaviour
{
    private Vector2 DragStart, DragEnd;
    public GameObject DragPrefab;
    private GameObject Drag;

    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        if (Input.GetMouseButtonDown(0))
        {
            DragStart = Camera.main.ScreenToWorldPoint(Input.mousePosition);
            Drag = Instantiate(DragPrefab);
            Drag.transform.parent = this.transform;
        }
        if (Input.GetMouseButton(0))
        {
            DragEnd = Camera.main.ScreenToWorldPoint(Input.mousePosition);

            Drag.transform.position = Vector2.Lerp(DragStart, DragEnd, 0.5f);
            // The box is centred halfway between the corners and scaled to the negated spans, e.g.
            // start (0,0) and end (4,-2) give position (2,-1) and scale (-4,-2).
            Drag.transform.localScale = new Vector2(-Mathf.Abs(DragStart.x - DragEnd.x), -Mathf.Abs(DragStart.y - DragEnd.y));
        }
        if (Input.GetMouseButtonUp(0))
        {
            Destroy(Drag);
        }

    }
}
