/*
 * When SystemCtrl.m_Debug is set, Log prints a timestamped message to the Unity console and also
 * appends it to a static buffer. Creates then writes that whole buffer to Debuglog.txt under the
 * persistent data path.
 */
using System;
using UnityEngine;
using System.IO;
using UnityEngine.UI;

public class DebugLog
{
    static string m_TempMessage = string.Empty;
    static string m_Path = string.Empty;
	public static void Log (string message){

        if (SystemCtrl.m_Debug)
        {
            UnityEngine.Debug.Log(message + "-->>Time:" + System.DateTime.Now.ToString("yyyy/MM/dd/--HH/mm/ss"));
            // The buffer holds every message since startup, so each call rewrites the full history
            // and not only the newest line.
            m_TempMessage += (message + "-->>Time:" + System.DateTime.Now.ToString("yyyy/MM/dd/--HH/mm/ss") + "\r\n");
            Creates(m_TempMessage);
        }
	}
    public static void Creates(string message)
    {
        m_Path = Application.persistentDataPath + "/Debuglog.txt";
        // FileMode.Create empties any existing file first.
        FileStream stream = new FileStream(m_Path, System.IO.FileMode.Create);
        //创建文件打开方式
        StreamWriter writer = new StreamWriter(stream);
        writer.WriteLine(message);
        writer.Close();
    }
}
