/*
 * An empty MonoBehaviour whose Start and Update methods do nothing.
 */
using UnityEngine;

public class CtrlModel_2DTool : MonoBehaviour
{
    void Start()
    {

    }

    void Update()
    {

    }
}
