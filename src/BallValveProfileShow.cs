/*
 * A Scrollbar on this object shows or hides a set of objects: above 0.9 all of them are
 * deactivated, below 0.1 all are activated, and in between nothing changes. Two coroutines toggle
 * MeshRenderer visibility instead and leave the objects active. Show turns the renderers off on
 * each object and its direct children, and Close turns them back on. Each does all its work before
 * a single yield.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using UnityEngine.Events;

public class BallValveProfileShow : MonoBehaviour {

    public GameObject[] GQ_MD_GameObjShows;
    private Scrollbar bar;
    // Use this for initialization
    void Start () {
        bar = GetComponent<Scrollbar>();

        bar.onValueChanged.AddListener(ShowObj);
	}

    /// <summary>
    /// 显示物体
    /// </summary>
    /// <param name="a"></param>
    private void ShowObj(float a)
    {
        if (a > 0.9f)
        {
            foreach (var item in GQ_MD_GameObjShows)
            {
                item.SetActive(false);
            }
        }
        else if (a < 0.1f)
        { 
            foreach (var item in GQ_MD_GameObjShows)
            {
                item.SetActive(true);
            }
        }
    }

    private IEnumerator Show()
    {
        foreach (var item in GQ_MD_GameObjShows)
        {
            // Objects without a MeshRenderer are passed over.
            if (item.transform.GetComponent<MeshRenderer>()!=null)
            {
                item.transform.GetComponent<MeshRenderer>().enabled = false;
            }
            if (item.transform.childCount!=0)
            {
                // Only direct children are visited, not deeper descendants.
                foreach (Transform item2 in item.transform)
                {
                    if (item2.gameObject.GetComponent<MeshRenderer>()!=null)
                    {
                        item2.gameObject.GetComponent<MeshRenderer>().enabled = false;
                    }
                }
            }
        }
        yield return null;
    }

    private IEnumerator Close()
    {
        foreach (var item in GQ_MD_GameObjShows)
        {
            if (item.transform.GetComponent<MeshRenderer>() != null)
            {
                item.transform.GetComponent<MeshRenderer>().enabled = true;
            }
            if (item.transform.childCount != 0)
            {
                foreach (Transform item2 in item.transform)
                {
                    if (item2.gameObject.GetComponent<MeshRenderer>() != null)
                    {
                        item2.gameObject.GetComponent<MeshRenderer>().enabled = true;
                    }
                }
            }
        }
        yield return null;
    }
}
