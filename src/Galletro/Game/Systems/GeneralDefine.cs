/*
 * Public static settings shared across the game as globals: audio toggles, screen adjustment,
 * version numbers, gameplay limits and a reference UI resolution. Every field is public and
 * mutable, so any code can read or change it. Values last for the whole app session.
 */
using UnityEngine;
using System.Text;




namespace Galletro.Game.Systems
{
    public class GeneralDefine
    {
        public static bool m_SndOff         = false;
        public static bool m_BGMOff         = false;

        public static bool m_bNeedScreenAdjust = true;
        public static bool m_bUseFriendSpawn = true;

        public static int m_DisplayMajorVer = 1;
        public static bool m_UseKakao;
        
        //YD_SDK
        public static string m_YDSDKGameName = "dmb";


        /// <summary>
        /// Starts as null.
        /// </summary>
        public static UnityEngine.AndroidJavaObject m_AndroidJavaActivity = null;
        public static int m_FrameRate = 60;
        public static int m_ActiveSkillLvMax = 12;
        //콤보체크 딜레이...
        public static float m_ComboCheckDelay = 8.0f;
        public static int m_MiniShopBuffCntMax = 4;

        /// <summary>
        /// A single shared builder whose contents persist between uses.
        /// </summary>
        public static StringBuilder m_SB = new StringBuilder();
        public static int m_MiddleVersion;
        public static int m_MinorVersion;
        public static int m_LocalModeStateId = 1;

        public static float m_ForceDmgAttRate = 500f;

        /// <summary>
        /// Starts at Clip, which is value 0 in EnumDefine.ScreenAdjustT.
        /// </summary>
        public static EnumDefine.ScreenAdjustT m_ScreenAdjustT = EnumDefine.ScreenAdjustT.Clip;

        /// <summary>
        /// With m_UIDefaultH this gives 1024 by 768, a 4:3 reference size.
        /// </summary>
        public static int m_UIDefaultW = 1024;
        public static int m_UIDefaultH = 768;

        public static bool m_DebugNetMsg = true;
    }
}
