/// <summary>
/// Plain enumerations with default numbering from zero, naming the scenes of a bookshelf entry
/// point and of two textbook courses, chapters, courses and two basic scenes. No logic is attached
/// to any of them.
/// </summary>
public enum BookShelf_SceneName
{
    QrScan,
    MainScene,
    BYWLMainScene,   //物理课程场景
    BYCJMainScene,   //传感器课程场景
    BYMDMainScene,   //磨电课程场景
}
/// <summary>
/// BY4162_SceneName and BY4163_SceneName match member for member, so a module has the same value in
/// both, for example XuNiXueXi is 1 in each.
/// </summary>
public enum BY4162_SceneName
{
    BY4162_MainScene,                       //课本4162课程主场景
    BY4162_XuNiXueXi_MainScene,             //课本4162课程虚拟学习模块场景
    BY4162_TuoZhanYueDu_MainScene,          //课本4162课程拓展阅读模块场景
    BY4162_ZhiNengXiTi_MainScene,           //课本4162课程智能习题模块场景
    BY4162_ZhiShiKuangTu_MainScene,         //课本4162课程知识框图模块场景
    BY4162_KeXueJuJiang_MainScene,          //课本4162课程科学聚焦模块场景

}
public enum BY4163_SceneName
{
    BY4163_MainScene,                       //课本4163课程主场景
    BY4163_XuNiXueXi_MainScene,             //课本4163课程虚拟学习模块场景
    BY4163_TuoZhanYueDu_MainScene,          //课本4163课程拓展阅读模块场景
    BY4163_ZhiNengXiTi_MainScene,           //课本4163课程智能习题模块场景
    BY4163_ZhiShiKuangTu_MainScene,         //课本4163课程知识框图模块场景
    BY4163_KeXueJuJiang_MainScene,          //课本4163课程科学聚焦模块场景

}

/// <summary>
/// ChapterOne is 0, so ChapterTwelve is 11, and a chapter's number is its value plus one.
/// </summary>
public enum Chapter
{
    ChapterOne,
    ChapterTwo,
    ChapterThree,
    ChapterFour,
    ChapterFive,
    ChapterSix,
    ChapterSeven,
    ChapterEight,
    ChapterNine,
    ChapterTen,
    ChapterEleven,
    ChapterTwelve,
}

public enum Course
{
   //物理课程
	WL,
   //磨电课程
   MD,
   //传感器课程
   CJ,
   //计算器课程
   JS,
}
/// <summary>
/// Repeats the first two members of BookShelf_SceneName with the same values, 0 and 1.
/// </summary>
public enum SceneName
{
    QrScan,
    MainScene,
}
