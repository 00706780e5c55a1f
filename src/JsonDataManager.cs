using UnityEngine;
using System.Collections.Generic;
using System.IO;
using LitJson;

/// <summary>
/// Holds the image-target names shared with ARPathJosn.
/// </summary>
public class JsonDataManager : MonoBehaviour
{
    void Awake()
    {
    }
    void Start()
    {
    }
    public static List<string> m_ImageTargetName = new List<string>();
    public void ReshImageTarget()
    {
        DirectoryInfo directory = new DirectoryInfo(PathManager.m_PicturePath);
        FileInfo[] files = directory.GetFiles();

        m_ImageTargetName.Clear();
        for (int i = 0; i < files.Length; i++)
        {
            DebugLog.Log(files[i].Name);
            // Strips the last four characters, e.g. "page1.jpg" becomes "page1"; a name shorter
            // than four characters throws. The list is cleared first, so a refresh lists each
            // picture once.
            m_ImageTargetName.Add(files[i].Name.Substring(0, files[i].Name.Length - 4));
        }

    }

}
