/*
 * Fixes where the targets JSON and scanned pictures live under persistent data.
 */
using UnityEngine;

public static class PathManager
{
    public static string m_JsonCreatPath = Application.persistentDataPath + "/targets.json";
    public static string m_PicturePath = Application.persistentDataPath + "/ARScanPictures/";
}
