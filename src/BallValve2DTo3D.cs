/*
 * Any value change of the Toggle, whether it turns on or off, loads the scene named in SceneName,
 * which replaces the current scene.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;
using UnityEngine.SceneManagement;

public class BallValve2DTo3D : MonoBehaviour {

    private Toggle tog;

    public string SceneName;

    // Use this for initialization
    void Start()
    {
        tog = GetComponent<Toggle>();

        tog.onValueChanged.AddListener(ChangeScene);
    }

    private void ChangeScene(bool isChange)
    {
        SceneManager.LoadScene(SceneName);
    }
}
