/*
 * At start, assigns one material to every listed MeshRenderer; setting .material gives each
 * renderer its own instance of that material.
 */
using UnityEngine;

public class MaterialAssigned : MonoBehaviour {

    //网格渲染器
    public MeshRenderer[] GQ_MD_AllMeshRendeders;

    public Material GQ_MD_Mental;

    // Use this for initialization
    void Start()
    {
        SetTransparent();
    }

    void SetTransparent()
    {
        for (int i = 0; i < GQ_MD_AllMeshRendeders.Length; i++)
        {
            GQ_MD_AllMeshRendeders[i].material = GQ_MD_Mental;
        }
    }
}
