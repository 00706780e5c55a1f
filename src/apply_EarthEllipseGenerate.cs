/*
 * Builds child points around an ellipse in the local XY plane and draws a closed LineRenderer loop
 * through them each frame. Because the points are children, the drawn loop follows the object as
 * it moves.
 */
using UnityEngine;
using System.Collections.Generic;

public class apply_EarthEllipseGenerate : MonoBehaviour {

	[SerializeField]
	public List<Transform> pointList;
	private LineRenderer lineRenderer;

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
		DrawLine ();
	}

	void CreatePoints()
	{
		//角度转化为弧度 degree->Rad
		float angleInRad = angle * Mathf.Deg2Rad;
		float interval = angleInRad / nodeCount;
		for (float f = 0; f <= angleInRad; f += interval) {
			// With a = 50 and b = 30, f = 0 gives (−50, 0) and f = 90° gives (0, −30).
			var x =  -a * Mathf.Cos (f);
			var y = -b * Mathf.Sin(f);  
			GameObject obj = new GameObject ();
			obj.transform.SetParent (transform);
			obj.transform.localPosition = new Vector3 (x, y , 0);
			pointList.Add (obj.transform);
		}
	}

	void DrawLine()
	{
		this.lineRenderer = GetComponent<LineRenderer> ();
		if (lineRenderer == null) {
			return;
		}
		// One extra vertex repeats the first point, which closes the loop.
		lineRenderer.SetVertexCount (pointList.Count +1);
		for (int i=0; i<pointList.Count; i++) {
			lineRenderer.SetPosition (i, pointList [i].position);
		}
		lineRenderer.SetPosition (pointList.Count, pointList [0].position);
	}
}
