using UnityEngine;
using Galletro.Game.Systems;

/// <summary>
/// Hands messages to the Android activity that hosts the Unity player.
/// </summary>
public class SendAndGetMessage
{
    public static void AndroidSendMessage(string message)
    {
        // The activity is taken from the Unity player once and kept.
        if (GeneralDefine.m_AndroidJavaActivity == null)
        {
            AndroidJavaClass unityPlayer = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
            GeneralDefine.m_AndroidJavaActivity = unityPlayer.GetStatic<AndroidJavaObject>("currentActivity");
        }
        GeneralDefine.m_AndroidJavaActivity.Call("AndroidGetMessage", message);
    }
}
