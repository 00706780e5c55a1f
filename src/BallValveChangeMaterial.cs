/*
 * When the assigned Scrollbar goes above 0.9, the second material on this object's renderer
 * switches to the Standard shader with GQ_MD_Self as its main texture. Lower values never switch
 * it back.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;

public class BallValveChangeMaterial : MonoBehaviour {

    public Texture GQ_MD_Self;
    public Scrollbar bar;
    private Material[] selfMaterials;

    void Awake()
    {
        // Renderer.materials returns instances owned by this renderer, so the edits affect only
        // this object; the array must hold at least two entries.
        selfMaterials = GetComponent<Renderer>().materials;        
    }

	// Use this for initialization
	void Start () {
        bar.onValueChanged.AddListener(ChangeMaterial);
	}

    private void ChangeMaterial(float a)
    {
        if (a>0.9f)
        {
            selfMaterials[1].shader = Shader.Find("Standard");
            selfMaterials[1].SetTexture("_MainTex", GQ_MD_Self);
        }
    }
}
