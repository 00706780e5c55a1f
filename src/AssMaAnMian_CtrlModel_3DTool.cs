/*
 * Lets touch input turn this object around a target and zoom an orthographic camera. A one-finger
 * drag is sorted by SlideCharge into left, right, up or down, and each frame of movement rotates
 * the object 5 degrees around the target's position. A two-finger move compares the finger spacing
 * with the previous frame through isEnlarge and steps size, which Update writes to the camera's
 * orthographicSize every frame.
 */
using UnityEngine;
using System.Collections.Generic;

[RequireComponent(typeof(Collider))] //设置这个脚本运行需要Collider组件
[RequireComponent(typeof(Rigidbody))] //设置这个脚本运行需要Rigidbody组件

public class AssMaAnMian_CtrlModel_3DTool : MonoBehaviour
{	 
	
	public Transform target; //被操作的物体
	float x = 0.0f;    //x轴坐标
	float y = 0.0f;    //y轴坐标
	
	private float sizeStep = 0.02f;   //改变大小的时间
	private float size = 0.3f;       //缩放的值
	public Camera m_MainCamera;

	
	/// <summary>
	/// size is kept between about 0.25 and 0.35: growing only while below maxSize and shrinking
	/// only while above minSize.
	/// </summary>
	float minSize = 0.25f; //设置 camera.orthographicSize的最小值
	float maxSize = 0.35f;    //设置 camera.orthographicSize的最大值
	
	Vector2 oldPosition1;
	Vector2 oldPosition2;
	
	private static Dictionary<string,int> eb;
	
	// Use this for initialization
	void Start()
	{
		Vector3 angles = transform.eulerAngles;
		x = angles.y;
		y = angles.x;
		if (m_MainCamera != null)
		{
			m_MainCamera.orthographicSize = size;
		}
		
		if (GetComponent<Rigidbody>())
		{
			GetComponent<Rigidbody>().freezeRotation = true;
		}
	}
	
	// Update is called once per frame
	void Update()
	{	 
		if (Input.touchCount == 1)
		{
			
			if(Input.GetTouch (0).phase == TouchPhase.Moved)

			{
				
				// The drag delta is read from the Mouse X and Mouse Y axes; equal magnitudes make
				// SlideCharge return null, which falls to the default case and does nothing.
				x = Input.GetAxis("Mouse X");
				y = Input.GetAxis("Mouse Y");
				switch (SlideCharge(x, y))
				{
				case "left":
					transform.RotateAround(target.position,Vector3.up,5);
					break;
				case "right":
					transform.RotateAround(target.position,Vector3.up,-5);
					break;
				case "up":
					transform.RotateAround(target.position,Vector3.left,5);
					break;
				case "down":
					transform.RotateAround(target.position,Vector3.left,-5);
					break;
				default:
					break;
					
				}
			}
			
		}
		
		
		if (Input.touchCount > 1)
		{
			if (Input.GetTouch(0).phase ==TouchPhase.Moved || Input.GetTouch(1).phase == TouchPhase.Moved)
			{
				//当有两点触摸版触碰时
				Vector2 newPosition1 = Input.GetTouch(0).position;
				Vector2 newPosition2 = Input.GetTouch(1).position;
				// Pinching returns -1 and raises size, widening the view; spreading returns 1 and
				// lowers it. The bound is checked before the step, so from 0.3 three pinch frames
				// give 0.32, 0.34 and then 0.36.
				if (isEnlarge(oldPosition1, oldPosition2, newPosition1, newPosition2) == -1)
				{
					//放大
					if (size < maxSize)
					{
						size += sizeStep;
					}
					
				}
				else if (isEnlarge(oldPosition1, oldPosition2, newPosition1, newPosition2) == 1)
				{
					//缩小
					if (size > minSize)
					{
						size -= sizeStep;
					}
				}
				// Saving the positions makes the next frame compare against this one.
				oldPosition1 = newPosition1;
				oldPosition2 = newPosition2;
			}
		}
		
		//设置摄像机的正交投影size值
		if (m_MainCamera != null)
		{
			m_MainCamera.orthographicSize = size;
		}
	}
	//判定大小  1为缩小  -1为放大
	int isEnlarge(Vector2 oP1, Vector2 oP2, Vector2 nP1, Vector2 nP2)
	{
		//函数传入上一次触摸两点的位置与本次触摸两点的位置计算出用户的手势
		float leng1 = (oP1.x - oP2.x) * (oP1.x - oP2.x) + (oP1.y - oP2.y) * (oP1.y - oP2.y);
		// Squared distances keep the same order as the real distances without needing a square
		// root.
		float leng2 = (nP1.x - nP2.x) * (nP1.x - nP2.x) + (nP1.y - nP2.y) * (nP1.y - nP2.y);
		if (leng1 < leng2)
		{
			//放大手势
			return 1;
		}
		else if (leng1 > leng2)
		{
			//缩小手势
			return -1;
		}
		else
		{
			return 0;
		}
	}
	
	//滑动手势计算 
	private string SlideCharge(float x, float y)
	{
		if (Mathf.Abs(x) > Mathf.Abs(y))
		{
			if (x < 0)
			{
				return "left";
			}
			
			if (x > 0)
			{
				return "right";
			} 
		}
		else if (Mathf.Abs(x) < Mathf.Abs(y))
		{
			if (y < 0)
			{
				return ("down");
			}
			
			if (y >0)
			{
				return ("up");
			}
		}
		return null;
		
		
	}
	
}
