/*
 * Touch input turns a target and zooms the main camera. One moving finger rotates the target 5
 * degrees per frame about its own position: around world up for a mostly horizontal swipe and
 * around world left for a mostly vertical one, as SlideCharge decides. Two fingers compare the
 * squared distance between them with last frame's and step the orthographic size by 0.03, toward
 * 2.0 as they close and toward 1.3 as they spread. Update writes the size to the camera every
 * frame.
 */
using UnityEngine;
using System.Collections.Generic;
public class BallValveGesture : MonoBehaviour
{
    public Transform target;             //物体
    float x;
    float y;
    private float sizeStep = 0.03f;//每帧放大的数值
    private float size = 1.5f;       //相机默认视角
    private float maxSize = 1.3f;  //设置的相机最大视角
    private float minSize = 2.0f;  //设置的相机最小视角
    private static Dictionary<string, int> da;
    private Vector2 oldPosition1;
    private Vector2 oldPosition2;


    void Start()//开始触发
    {
        Vector3 angles = transform.eulerAngles;
        x = angles.y;
        y = angles.x;

        // This sets the starting zoom before any touch arrives.
        Camera.main.orthographicSize = size;

        if (GetComponent<Rigidbody>())
        {
            // When a Rigidbody is present, physics no longer rotates the object.
            GetComponent<Rigidbody>().freezeRotation = true;//禁止刚体控制物体的旋转
        }
    }

    void Update()
    {
        #region 单点触摸移动
        if (Input.touchCount == 1)
        {
            if (Input.GetTouch(0).phase == TouchPhase.Moved)
            {
                // These overwrite the angles read in Start with this frame's axis deltas, which
                // SlideCharge compares.
                x = Input.GetAxis("Mouse X");
                y = Input.GetAxis("Mouse Y");

                string str = SlideCharge(x, y);

                switch (str)
                {
                    case "left":
                        target.RotateAround(target.position, Vector3.up, 5f);                        
                        break;
                    case "right":
                        target.RotateAround(target.position, Vector3.up, -5f);
                        break;
                    case "up":
                        target.RotateAround(target.position, Vector3.left, -5f);
                        break;
                    case "down":
                        target.RotateAround(target.position, Vector3.left, 5f);
                        break;
                    default:
                        break;
                }
            }
        }
        #endregion
        #region 多点触摸放大缩小
        if (Input.touchCount > 1)
        {
            //当有两点触摸时，判断这两个触点是否在移动
            if (Input.GetTouch(0).phase == TouchPhase.Moved || Input.GetTouch(1).phase == TouchPhase.Moved)
            {
                var tempPosition1 = Input.GetTouch(0).position;
                var tempPosition2 = Input.GetTouch(1).position;

                if (isEnlarge(oldPosition1, oldPosition2, tempPosition1, tempPosition2) == -1)
                {
                    // Pinching in raises size and widens the view until it is no longer below
                    // minSize. From 1.5, 17 steps of 0.03 reach 2.01 and stop there.
                    if (size < minSize)
                    {
                        size = size + sizeStep;
                    }
                }
                else if (isEnlarge(oldPosition1, oldPosition2, tempPosition1, tempPosition2) == 1)
                {
                    // Spreading lowers size and zooms in until it is no longer above maxSize. From
                    // 1.5, 7 steps reach about 1.29.
                    if (size > maxSize)
                    {
                        size = size - sizeStep;
                    }
                }
                // Storing this frame's positions makes the next comparison run frame to frame.
                oldPosition1 = tempPosition1;
                oldPosition2 = tempPosition2;
            }       
        }
        #endregion
        Camera.main.orthographicSize = size;
    }

    #region 检测双点触摸是否放大
    private int isEnlarge(Vector2 oP1, Vector2 oP2, Vector2 nP1, Vector2 nP2)
    {
        //函数传入上一次触摸两点的位置，与本次触摸两点的位置计算出用户的手势
        float oldScale = (oP1.x - oP2.x) * (oP1.x - oP2.x) + (oP1.y - oP2.y) * (oP1.y - oP2.y);
        // Squared distances are enough for comparing and need no square root. For example, points
        // at (0,0) and (3,4) give 25, and at (0,0) and (6,8) give 100, so the method returns 1.
        float newScale = (nP1.x - nP2.x) * (nP1.x - nP2.x) + (nP1.y - nP2.y) * (nP1.y - nP2.y);
        //通过这两点在x,y方向上的差值来判断
        if (oldScale < newScale)
        {
            return 1;
        }//方法返回1，表示用户双点触摸为放大motion
        else if (oldScale > newScale)
            return -1;
        else
            return 0;
    }
    #endregion
    #region 获取单点触摸上下左右滑动信息
    private string SlideCharge(float x, float y)
    {
        // Whichever axis moved more wins. Equal magnitudes, including no movement, give null,
        // which the switch ignores.
        if (Mathf.Abs(x) > Mathf.Abs(y))
        {
            if (x < 0)
            {
                return "left";
            }
            else if (x > 0)
            {
                return "right";
            }
        }
        else if (Mathf.Abs(x) < Mathf.Abs(y))
        {
            if (y < 0)
            {
                return "down";
            }
            else if (y > 0)
            {
                return "up";
            }
        }
        return null;
    }
    #endregion
}
