/*
 * With exactly one touch, a ray from the main camera is cast up to 1000 units against myLayer. A
 * hit starts DragMove, which follows the touch while it keeps moving. It projects the touch point
 * back into the world at the object's starting screen depth and sets only x and z, holding y at
 * 0.93.
 */
using UnityEngine;
using System.Collections;

public class DragToMove2 : MonoBehaviour
{
    Ray ray;
    public LayerMask myLayer;
    RaycastHit info;
    Touch t;

    void Update()
    {
        if (Input.touchCount == 1)
        {
            t = Input.GetTouch(0);
            ray = Camera.main.ScreenPointToRay(t.position);
            if (Physics.Raycast(ray, out info, 1000, myLayer.value))
            {
                StartCoroutine("DragMove");
            }

        }
    }

    IEnumerator DragMove()
    {
        Vector3 screenSpace = Camera.main.WorldToScreenPoint(transform.position);
        while (Input.GetTouch(0).phase == TouchPhase.Moved)
        {
            // t is the Touch stored by Update and is refreshed only while Update still sees a
            // single touch. Reusing screenSpace.z keeps the projection depth fixed during the
            // drag.
            Vector3 curScreenSpace = new Vector3(t.position.x, t.position.y,
                       screenSpace.z);
            Vector3 curPosition = Camera.main.ScreenToWorldPoint(curScreenSpace);
            transform.position = new Vector3(curPosition.x, 0.93f, curPosition.z);
            yield return new WaitForFixedUpdate();
        }
    }
}
