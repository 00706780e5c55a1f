/*
 * When its Toggle turns on, every listed renderer gets the transparent material, except those
 * whose trimmed object name equals this object's name, which get the solid one, so one part stands
 * out. Turning the toggle off changes nothing here.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;
using System;

public class BallValve : MonoBehaviour
{
    public MeshRenderer[] GQ_MD_AllMeshRendeders;
    public Material GQ_MD_Mental;
    public Material GQ_MD_Transparent;

    private Toggle tog;
    public Toggle tog_2d_3d;

    // Use this for initialization
    void Start()
    {
        tog = GetComponent<Toggle>();

        tog.onValueChanged.AddListener(SetTransparent);
    }

    /// <summary>
    /// 设置装置为透明
    /// </summary>
    /// <param name="isChange"></param>
    private void SetTransparent(bool isChange)
    {
        if (isChange)
        {
            for (int i = 0; i < GQ_MD_AllMeshRendeders.Length; i++)
            {                
                // Each renderer is made transparent first and the name match then overrides it, so
                // a match ends on the solid material.
                GQ_MD_AllMeshRendeders[i].material = GQ_MD_Transparent;
                if (this.gameObject.name.Trim().Equals(GQ_MD_AllMeshRendeders[i].gameObject.name.Trim()))
                {
                    GQ_MD_AllMeshRendeders[i].material = GQ_MD_Mental;
                }                
            }
        }
    }
}
