/*
 * When disabled, calls EnemyCountDown once for each of HumansInside; zero or less makes no calls.
 */
using UnityEngine;

public class House_1_2 : MonoBehaviour
{
    public GameObject enemyCounterObject;
    public int HumansInside;

    void OnDisable()
    {
        for (int i = 0; i < HumansInside; i++)
        {
            enemyCounterObject.GetComponent<HumanCount>().EnemyCountDown();
        }
    }
}
