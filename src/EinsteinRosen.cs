using UnityEngine;

/// <summary>
/// Einstein-Rosen bridge: a swarming quantum that reaches the entrance comes out at the exit. A
/// fixed bridge opens at random points within the given ranges; a moving one turns both ends about
/// a centre, speed degrees per second (negative turns clockwise), and closes after duration seconds.
/// </summary>
public class EinsteinRosen : MonoBehaviour
{
    public GameObject Entrance;
    public GameObject Exit;
    public float entranceRadius = 0.5f;

    private Universe universe;
    private float speed;

    public void Init(Universe universe, float horizontalRange, float verticalRange)
    {
        this.universe = universe;

        Entrance.transform.position = new Vector2(Random.Range(-horizontalRange, horizontalRange), Random.Range(-verticalRange, verticalRange));
        Exit.transform.position = new Vector2(Random.Range(-horizontalRange, horizontalRange), Random.Range(-verticalRange, verticalRange));
    }

    /// <summary>
    /// The bridge sits on the centre and its ends are placed around it, so turning the bridge
    /// turns both ends about the centre.
    /// </summary>
    public void Init(Universe universe, Vector2 center, Vector2 inPosition, Vector2 outPosition, float speed, float duration)
    {
        this.universe = universe;
        this.speed = speed;

        transform.position = center;
        Entrance.transform.position = inPosition;
        Exit.transform.position = outPosition;

        Destroy(gameObject, duration);
    }

    void Update()
    {
        if (speed != 0)
        {
            transform.rotation = Quaternion.AngleAxis(speed * Time.deltaTime, Vector3.forward) * transform.rotation;
        }
    }

    public bool ContainsPoint(Vector2 point, out Vector2 exit)
    {
        exit = Exit.transform.position;
        return (point - (Vector2)Entrance.transform.position).magnitude <= entranceRadius;
    }
}
