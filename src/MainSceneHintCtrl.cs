using UnityEngine;
/// <summary>
/// 显示3d模型界面
/// </summary>
public class MainSceneHintCtrl : MonoBehaviour {


    public GameObject m_HintMoveCtrl;

    /// <summary>
    ///  显示3d模型界面
    /// </summary>
    public void HintMoveActive()
    {
        // Shows the hint panel; HintMoveCantrl below hides it again.
        m_HintMoveCtrl.gameObject.SetActive(true);
    }

    /// <summary>
    ///  隐藏3d模型界面
    /// </summary>
    public void HintMoveCantrl()
    {
        m_HintMoveCtrl.gameObject.SetActive(false);
    }
}
