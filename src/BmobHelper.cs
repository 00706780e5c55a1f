/*
 * Looks up a course's asset-bundle URL in a Bmob table and reports it through static fields. A
 * caller sets DownCourse, calls SetURL on the shared instance, then polls IsDownload. When the
 * asynchronous query finds a match, URL is stored and IsDownload turns true.
 */
using UnityEngine;
using cn.bmob.api;
using cn.bmob.io;
using cn.bmob.http;
using cn.bmob.config;
using cn.bmob.tools;
using cn.bmob.response;
using cn.bmob.exception;

public class BmobHelper
{
    public static bool IsDownload = false;

    public static string DownCourse;
    public static string SceneName;

    public static string URL;

    static BmobHelper instance = null;

    public static BmobHelper Instance{
        get {
            if(instance == null){
                instance = new BmobHelper();
            }
                return instance;
        }
    }

    public void SetURL(BmobUnity myBmobUnity)
    {
        BmobQuery bmobQuery = new BmobQuery();
        // DownCourse is read when the query is built, so it must be set before SetURL is called.
        bmobQuery.WhereEqualTo("CourseName", DownCourse);
        myBmobUnity.Find<BmobFileData>(GlobalData.m_BmobTableName, bmobQuery, (resp1, ex1) =>
        {
            // A failed query, or one that no course matches, leaves IsDownload unchanged and
            // reports nothing.
            if (ex1 != null || resp1.results.Count == 0){
                return;
            }
            // If several rows share the course name, only the first result's URL is kept.
            URL = resp1.results[0].Assetbundle.url;
			if (SystemCtrl.m_Debug) {
					DebugLog.Log ("SetURL-->>" + URL);
			}
				IsDownload = true;
        });
    }
}
