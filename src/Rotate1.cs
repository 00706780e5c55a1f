/*
 * While the left mouse button is held, horizontal mouse motion times deltaTime and rotationSpeed
 * turns the object about its local Y axis. When the button is released, it instead spins around
 * world up at speed degrees per second.
 */
using UnityEngine;

public class Rotate1 : MonoBehaviour
{
    public float speed = 1;
    public float rotationSpeed = 1.0f;
    public GameObject line;

    private Vector3 v3;
    float x, y;
    bool iszhuan;
    Quaternion targetRotation;
    Space relativeTo;

    void Start()
    {
       
    }

    void Update()
    {
        if (Input.GetMouseButton(0))
        {
            y = Input.GetAxis("Mouse X") * Time.deltaTime * rotationSpeed;
        }
        else
        {
            x = y = 0;
            transform.Rotate(Vector3.up * Time.deltaTime * speed,Space.World); //自转
        }
        // Rotate without a Space argument uses local space; when the button is released, y is 0,
        // so this adds no turn.
        transform.Rotate(new Vector3(0, -y, 0));//公转
    }

    /// <summary>
    /// When iszhuan is true, this slerps toward targetRotation at a rate of deltaTime times 3.
    /// </summary>
    void pinghuaxuanzhuan()
    {
        if (iszhuan)
            transform.rotation = Quaternion.Slerp(transform.rotation, targetRotation, Time.deltaTime * 3.0f);      //平滑的从一个位置移动到另一个位置
    }
}
