/*
 * Turning the Toggle on loads the BallValve_3D scene. Turning it off shows obj_3d and hides obj_2d
 * in the current scene.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;
using UnityEngine.SceneManagement;

public class BallValve3DTo2D : MonoBehaviour {

    private Toggle tog;

    public GameObject obj_3d;
    public GameObject obj_2d;

    public Animator ani_3d;
    public Animator ani_2d;

    // Use this for initialization
    void Start()
    {
        tog = GetComponent<Toggle>();

        tog.onValueChanged.AddListener(Change3DTo2D);
    }

    private void Change3DTo2D(bool isChange)
    {        
        if (isChange)
        {
            // The scene name is fixed here instead of taken from a field.
            SceneManager.LoadScene("BallValve_3D");
        }
        else
        {
            obj_3d.SetActive(true);
            obj_2d.SetActive(false);
        }
    }   
}
