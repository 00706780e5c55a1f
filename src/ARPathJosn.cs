/*
 * Builds a JSON list of image targets from the picture names in JsonDataManager.m_ImageTargetName
 * and writes it to the targets file under persistent data. Start and ReshJson run the same three
 * steps in order: delete the old file, build the JSON text into m_TargetsJsonData, then write it
 * with Creates. The names must already be collected, so a refresh should call ReshImageTarget
 * before ReshJson. Creates sets the static m_JsonIsComplete flag when it writes.
 */
#pragma warning disable 414
using UnityEngine;
using System.IO;
using LitJson;

public class ARPathJosn : MonoBehaviour
{
    /// <summary>
    /// Json文件是否写入完成
    /// </summary>
    public static bool m_JsonIsComplete;
    //图片保存的路径
    string m_PicturePath = string.Empty;
    //Json文件需要写入的内容
    string m_TargetsJsonData = string.Empty;

    static int m_PhotoShopCount = 39;
    static int m_BYZhiShiKuangTuCount = 12;
    void Start()
    {
        m_PicturePath = PathManager.m_PicturePath;

        // Deletion must come first, because Creates opens with FileMode.OpenOrCreate, which does
        // not truncate, so a shorter new text would leave old bytes after it.
        Deletejson();
        JsonDataIntByPicture();
        Creates(m_TargetsJsonData);
    }

    void Deletejson()
    {
        FileInfo jsonfile = new FileInfo(PathManager.m_JsonCreatPath);
        if (jsonfile.Exists == true)
        {
            jsonfile.Delete();
            if (SystemCtrl.m_Debug)
                Debug.Log("删除的资源" + PathManager.m_JsonCreatPath);
        }
    }

    //把资源图片写进Json文件中
    void JsonDataIntByPicture()
    {
        JsonData jsonObject = new JsonData();
        JsonData imageArray = new JsonData();
        // An array from the start, so that no picture still writes "images":[].
        imageArray.SetJsonType(JsonType.Array);
        jsonObject["images"] = imageArray;
        JsonData[] entries = new JsonData[JsonDataManager.m_ImageTargetName.Count];
        for (int i = 0; i < JsonDataManager.m_ImageTargetName.Count; i++)
        {
            entries[i] = new JsonData();
            // For the name "page1" this gives persistentDataPath + "/ARScanPictures/page1.jpg".
            entries[i]["image"] = m_PicturePath + JsonDataManager.m_ImageTargetName[i] + ".jpg";
            entries[i]["name"] = JsonDataManager.m_ImageTargetName[i];
            imageArray.Add(entries[i]);
        }

        m_TargetsJsonData = jsonObject.ToJson();
        DebugLog.Log("Json保存的路径的数据信息:" + m_TargetsJsonData);
    }

    //保存Json数据到本地
    public static void Creates(string message)
    {
        DebugLog.Log("Json保存的路径：" + PathManager.m_JsonCreatPath);
        FileStream file = new FileStream(PathManager.m_JsonCreatPath, FileMode.OpenOrCreate);
        StreamWriter writer = new StreamWriter(file);

        writer.WriteLine(message);

        m_JsonIsComplete = true;
        writer.Close();
    }
    public void ReshJson()
    {
        m_PicturePath = PathManager.m_PicturePath;

        Deletejson();
        JsonDataIntByPicture();
        Creates(m_TargetsJsonData);
    }
}
#pragma warning restore 414
