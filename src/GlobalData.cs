/// <summary>
/// Values handed from the scene that picks a course to the scenes that download and open it.
/// </summary>
public class GlobalData
{
    //进入远程下载目标提取码
    public static string m_DownName = string.Empty;
    //进入远程下载目标数据包
    public static string m_DownDataName = string.Empty;
    //进入场景
    public static string m_SceneName = string.Empty;
    //平台ID
    public static string m_BmobID = string.Empty;

    /// <summary>
    /// The AR scan scene.
    /// </summary>
    public static string m_ARScanLoadScene = SceneName.QrScan.ToString();

    /// <summary>
    /// The Bmob table of course downloads, one row per course.
    /// </summary>
    public static string m_BmobTableName = "BmobFileData";
}
