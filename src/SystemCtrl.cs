/*
 * Static flags, all false by default: m_Debug gates DebugLog, and m_IsIOS selects the ID in
 * EnterSceneTest.
 */
using UnityEngine;
public class SystemCtrl
{
	public static bool m_Debug;
	public static bool m_UseStreamingAssets;
    public static bool m_IsIOS = false;
}
