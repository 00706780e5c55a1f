using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;

public class BallValveToggleGroupController2D : MonoBehaviour {

    private ToggleGroup tog;
    public GameObject[] allObjs;

    // Use this for initialization
    void Start()
    {
        tog = GetComponent<ToggleGroup>();
    }

    // Update is called once per frame
    void Update()
    {
        // Checked every frame: while no toggle is on, all objects are shown again.
        if (!tog.AnyTogglesOn())
        {
            for (int i = 0; i < allObjs.Length; i++)
            {
                allObjs[i].SetActive(true);
            }
        }
    }
}
