/*
 * On any change of its Toggle, on or off, every listed object is hidden and then those whose name
 * contains this object's name are shown again; for example, a toggle named A shows objects named A
 * and A1.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;

public class BallValve2D : MonoBehaviour {

    private Toggle tog;
    public GameObject[] allObj;

	// Use this for initialization
	void Start () {
        tog = GetComponent<Toggle>();

        tog.onValueChanged.AddListener(SetObjActive);
	}
	

    private void SetObjActive(bool isActive)
    {
        for (int i = 0; i < allObj.Length; i++)
        {            
            allObj[i].SetActive(false);
            if (allObj[i].name.Contains(this.gameObject.name))
            {
                allObj[i].SetActive(true);
            }
        }
    }

}
