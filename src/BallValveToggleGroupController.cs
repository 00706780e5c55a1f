/*
 * In every frame where no toggle of this object's ToggleGroup is on, each listed renderer is given
 * the mental material, so once all toggles are off every part shows that one material.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;

public class BallValveToggleGroupController : MonoBehaviour {

    private ToggleGroup togGroup;
    public MeshRenderer[] allMesh;
    public Material mental;

    // Use this for initialization
    void Start () {
        togGroup = GetComponent<ToggleGroup>();
	}
	
	// Update is called once per frame
	void Update () {
        if (!togGroup.AnyTogglesOn())
        {
            for (int i = 0; i < allMesh.Length; i++)
            {
                allMesh[i].material = mental;
            }
        }
	}
}
