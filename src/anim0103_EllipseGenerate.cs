//椭圆生成
using UnityEngine;
using System.Collections.Generic;

public class anim0103_EllipseGenerate : MonoBehaviour {

	[SerializeField]
	public List<Transform> pointList;

	private int index;
	private float moveSpeed = 50;

	public float a = 50;
	public float b = 30;
	public float nodeCount = 10;
	public float angle = 360;


	void Awake()
	{
		pointList = new List<Transform> ();
		CreatePoints ();
	}

	void Update ()
	{
		move (transform);
	}

	void CreatePoints()
	{
		//角度转化为弧度 degree->Rad
		float angleInRad = angle * Mathf.Deg2Rad;
		float interval = angleInRad / nodeCount;
		// Points lie on a parabola in the local YZ plane at (0, −3f², −0.1f). With the default
		// 360°, f runs up to about 6.28, so the last point sits about 118 units below.
		for (float f = 0; f <= angleInRad; f += interval) {
			var p = - f * 0.1f;
			var y = -  f * f * 3;  
			GameObject obj = new GameObject ();
			obj.transform.SetParent (transform);
			obj.transform.localPosition = new Vector3 (0, y , p);
			pointList.Add (obj.transform);
		}
	}
	public void move(Transform trans) {

		// A squared distance under 0.1, about 0.32 units, counts as arrival and advances to the
		// next point, wrapping back to the first.
		if (Vector3.SqrMagnitude (transform.position - pointList [index].position) < 0.1f) {
			index = (index + 1) % pointList.Count;
		}
		Movement (trans, pointList [index].position);

	}

	void Movement(Transform trans, Vector3 targetPos) {
		// Moves at most 50 units per second.
		transform.position = Vector3.MoveTowards (transform.position, targetPos, Time.deltaTime * (moveSpeed));
	}
}
