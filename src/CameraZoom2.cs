/*
 * Each left click advances index through zoomLevels and wraps from the last level back to the
 * first, for example 0, 1, 2, 0 with three levels. Every frame, the main camera's field of view
 * then moves 10% of the remaining distance toward the selected level, so the zoom eases in instead
 * of jumping.
 */
using UnityEngine;

public class CameraZoom2 : MonoBehaviour
{
    private Camera mainCamera;

    public int[] zoomLevels;

    private int index = 0;

    void Start()
    {
        mainCamera = Camera.main;
    }

    void Update()
    {
        Zoom();
    }

    #region 摄像机缩放
    private void Zoom()
    {
        if (Input.GetMouseButtonDown(0))
        {
            index = (++index) % (zoomLevels.Length);
        }

        mainCamera.fieldOfView = Mathf.Lerp(mainCamera.fieldOfView, zoomLevels[index], 0.1f);
    }
    #endregion
}
