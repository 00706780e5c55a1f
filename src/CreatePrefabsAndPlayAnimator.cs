/*
 * Mirrors a Toggle's state onto two objects: both are shown when it turns on and hidden when it
 * turns off, and nothing is instantiated.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;

public class CreatePrefabsAndPlayAnimator : MonoBehaviour {

    private Toggle tog;

    public GameObject obj;

    public GameObject m_TheObj;

    private GameObject temp;

	void Start ()
    {
        tog = GetComponent<Toggle>();

        tog.onValueChanged.AddListener(CreateObj);
	}
	
    void CreateObj(bool isCreat)
    {
        if (isCreat)
        {
            obj.SetActive(true);
            m_TheObj.SetActive(true);
        }
        else
        {
            obj.SetActive(false);
            m_TheObj.SetActive(false);
        }
    }

}
