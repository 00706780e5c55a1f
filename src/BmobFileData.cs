using cn.bmob.io;

/// <summary>
/// A row of the Bmob table of course downloads: the course and the file of its AssetBundle.
/// </summary>
public class BmobFileData
{
    public string CourseName;
    public BmobFile Assetbundle;
}
