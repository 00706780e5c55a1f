/*
 * Keeps one loaded prefab and one live instance for each of 15 shared UI pieces, addressed by the
 * CommonUIIndex constants. Init loads every prefab from Resources and instantiates it once.
 * AttachCommonUIAll moves those instances under a given parent, and ClearRoot detaches them again,
 * so the same objects move between roots without being recreated. Both of these do nothing until
 * Init has run.
 */
using UnityEngine;

namespace Galletro.Game.Manager
{
    public static class UIManager
    {
        // 승리 버튼
        public static GameObject m_RushBtn = null;
        // 콤보 UI
        public static GameObject m_ComboUI = null;
        // 자동진행 버튼
        public static GameObject m_AutoPlayBtn = null;
        // hp info, item 창들
        public static GameObject m_HpPotionBtn = null;
        public static GameObject m_MpPotionBtn = null;

        /// <summary>
        /// Prefab assets from Resources; the attach array at the same index holds that prefab's
        /// live instance, and a slot is null when its load failed.
        /// </summary>
        static GameObject[] m_BaseCommonUIs = null;
        static GameObject[] m_AttachCommonUIs = null;
        public static bool m_bBtnBlock = false;

        // UI 스크립트가 실행되면서 Resources.Load가 실행되므로(under the case of NGUI), UI Object는 Init을 통해 load 한다.
        public static string[] m_CommonUIObjNames = new string[]{
            "PF_GameStateNoticeT",
            "PF_GameStateNoticeB",
            "PF_ServerLoading",			
	    	"PF_PopUpSmallOkUI",
			"PF_PopUpSmallSelUI",
            "PF_PopUpSmallSelEXUI",
            "PF_PopUpSmallSelEX2UI",
			"PF_ChatUI",
			"PF_MissionComplete",
			"PF_GameStateNoticeT2",
			"PF_GameStateNoticeB2",
			"PF_GameStateNoticeC",
			"PF_Button_InviteUI",
			"PF_Disconnection",
			"PF_PopUpPurchaseUI",
        };
        /// <summary>
        /// Must stay in the same order as the CommonUIIndex constants, since Init loads slot i from
        /// entry i; for example index 7 loads "UIs/PF_ChatUI".
        /// </summary>
        public static string[] m_CommonUIPaths = new string[]{
			"UIs/PF_GameStateNoticeT",
			"UIs/PF_GameStateNoticeB",
			"UIs/PF_ServerLoading",
			"UIs/PF_PopUpSmallOkUI",
			"UIs/PF_PopUpSmallSelUI",
			"UIs/PF_PopUpSmallSelEXUI",
			"UIs/PF_PopUpSmallSelEX2UI",
			"UIs/PF_ChatUI",
			"UIs/PF_MissionComplete",
			"UIs/PF_GameStateNoticeT2",
			"UIs/PF_GameStateNoticeB2",
			"UIs/PF_GameStateNoticeC",
			"UIs/PF_Button_InviteUI",
			"UIs/PF_Disconnection",
			"UIs/PF_PopUpPurchaseUI",
        };
        /// <summary>
        /// Loops use this count rather than the arrays' lengths, so adding a UI means growing both
        /// arrays, this count and the index constants together.
        /// </summary>
        public const int m_CommonUICount = 15;
        public const int CommonUIIndex_GameStateNoticeT = 0;
        public const int CommonUIIndex_GameStateNoticeB = 1;
        public const int CommonUIIndex_ServerLoading = 2;
        public const int CommonUIIndex_PopupSmallOk = 3;
        public const int CommonUIIndex_PopupSmallSel = 4;
        public const int CommonUIIndex_PopupSmallSelEX = 5;
        public const int CommonUIIndex_PopupSmallSelEX2 = 6;
        public const int CommonUIIndex_Chat = 7;
        public const int CommonUIIndex_MissionComplete = 8;
		public const int CommonUIIndex_GameStateNoticeT2 = 9;
		public const int CommonUIIndex_GameStateNoticeB2 = 10;
		public const int CommonUIIndex_GameStateNoticeC = 11; //center notice
		public const int CommonUIIndex_Popup_Invite = 12;
		public const int CommonUIIndex_Disconnection = 13;
		public const int CommonUIIndex_PopupSmallPurchaseUI = 14;


        /// <summary>
        /// Setting the parent first and then copying local position and scale from the prefab
        /// places each instance as the prefab's own layout puts it relative to the new parent; each
        /// is left inactive until shown.
        /// </summary>
        public static void AttachCommonUIAll(GameObject parent)
        {
            if (!m_bInit)
                return;
            if (parent == null)
                return;

            for (int i = 0; i < m_CommonUICount; i++)
            {
                if (m_AttachCommonUIs[i] == null)
                    continue;

                m_AttachCommonUIs[i].transform.parent = parent.transform;
                m_AttachCommonUIs[i].transform.localPosition = m_BaseCommonUIs[i].transform.localPosition;
                m_AttachCommonUIs[i].transform.localScale = m_BaseCommonUIs[i].transform.localScale;

                m_AttachCommonUIs[i].SetActive(false);
                m_AttachCommonUIs[i].layer = m_BaseCommonUIs[i].layer;
            }
        }

        static bool m_bInit = false;
        /// <summary>
        /// A prefab that fails to load leaves its slot null, and the other methods skip that slot;
        /// m_bInit still becomes true, so later calls never retry it.
        /// </summary>
        public static void Init()
        {
            if (!m_bInit)
            {
                m_BaseCommonUIs = new GameObject[m_CommonUICount];
                m_AttachCommonUIs = new GameObject[m_CommonUICount];

                for (int i = 0; i < m_CommonUICount; i++)
                {
                    m_BaseCommonUIs[i] = Resources.Load(m_CommonUIPaths[i], typeof(GameObject)) as GameObject;
                    if (m_BaseCommonUIs[i] == null)
                    {
                        Debug.LogError("Load Fail CommonUI:" + m_CommonUIPaths[i]);
                        continue;
                    }
                    // Instantiated at the origin with no rotation; its real place is set later
                    // when attached.
                    m_AttachCommonUIs[i] = UnityEngine.Object.Instantiate(m_BaseCommonUIs[i], 
					                                                      Vector3.zero, 
					                                                      Quaternion.identity) as GameObject;
					m_AttachCommonUIs[i].SetActive(true);
                    if (m_AttachCommonUIs[i] == null)
                    {
                        Debug.LogError("Null m_AttachCommonUIs:" + i);
                        continue;
                    }
                }
                m_bInit = true;
            }
        }

        /// <summary>
        /// Only unparents the instances, moving them to the scene root; they are not destroyed and
        /// can be attached again.
        /// </summary>
        public static void ClearRoot()
        {
            if (m_bInit)
            {
                for (int i = 0; i < m_CommonUICount; i++)
                {
                    if (m_AttachCommonUIs[i] == null)
                        continue;
                    m_AttachCommonUIs[i].transform.parent = null;
                }
            }
        }
    };
}
