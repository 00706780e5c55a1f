using System;
using UnityEngine;
using System.IO;
using UnityEngine.UI;

public class DebugLog
{
    static string m_TempMessage = string.Empty;
    static string m_Path = string.Empty;
	/// <summary>
	/// Only runs when SystemCtrl.m_Debug is set; each message goes to the Unity console and is also
	/// appended, with a timestamp, to an in-memory buffer.
	/// </summary>
	public static void Log (string m_Log){

        if (SystemCtrl.m_Debug)
        {
            UnityEngine.Debug.Log(m_Log + "-->>Time:" + System.DateTime.Now.ToString("yyyy/MM/dd/--HH/mm/ss"));
            m_TempMessage += (m_Log + "-->>Time:" + System.DateTime.Now.ToString("yyyy/MM/dd/--HH/mm/ss") + "\r\n");
            // The whole buffer collected so far is written on every call, so each write grows with
            // the session.
            Creates(m_TempMessage);
        }
	}
    public static void Creates(string m_Message)
    {
        // The file sits under persistentDataPath with the name Debuglog.txt.
        m_Path = Application.persistentDataPath + "/Debuglog.txt";
        FileStream MyStream = new FileStream(m_Path, System.IO.FileMode.Create);
        //创建文件打开方式
        StreamWriter m_w = new StreamWriter(MyStream);
        m_w.WriteLine(m_Message);
        m_w.Close();
    }
}
