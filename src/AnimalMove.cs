/*
 * Moves this object around the WayPoints array in a loop while isMove is set. It steps toward the
 * current point each frame and advances to the next point once closer than DisRange. After the
 * last point the index equals WayPoints.Length and is wrapped to 0 on the following frame.
 */
using UnityEngine;

public class AnimalMove : MonoBehaviour
{
    public GameObject[] WayPoints;
    public int CurrWayPoint;
    public float DisRange;
    public float _movSpeed;
    public bool isMove;

    // Update is called once per frame
    void Update()
    {
        if(isMove == true)
        {
            if (CurrWayPoint >= WayPoints.Length)
            {
                CurrWayPoint = 0;
            }

            float dist = Vector3.Distance(transform.position, WayPoints[CurrWayPoint].transform.position);

            if (dist > DisRange)
            {
                // MoveTowards never overshoots: with _movSpeed 4 and a 0.02 s frame the step is
                // 0.08 units, or the remaining distance if that is smaller.
                transform.position = Vector3.MoveTowards(transform.position, WayPoints[CurrWayPoint].transform.position, Time.deltaTime * _movSpeed);
                transform.LookAt(WayPoints[CurrWayPoint].transform.position);
            }

            if (dist < DisRange && CurrWayPoint < WayPoints.Length)
            {
                CurrWayPoint++;
            }
        }
    }

}
