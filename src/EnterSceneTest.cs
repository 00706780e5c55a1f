/*
 * Start wires this GameObject's Button so that a click reads the InputField text. It trims that
 * text and stores it in GlobalData as the download name, the lowercased download data name and the
 * scene name. It picks the iOS or Android ID from SystemCtrl.m_IsIOS, then loads
 * m_loadingSceneName.
 */
using UnityEngine;
using UnityEngine.UI;
public class EnterSceneTest : MonoBehaviour {

      public  InputField m_StringAssName;
     private Button m_Button;
    private string m_DownName = string.Empty;
    private string m_DownDataName = string.Empty;
    private string m_SceneName = string.Empty;


    /// <summary>
    /// 选择要进入的场景
    /// </summary>
    public string m_loadingSceneName = string.Empty;
    public string m_AndroidBmpbID = string.Empty;
    public string m_IOSBmobID = string.Empty;

    void Start () 
    {
         DebugLog.Log(Application.streamingAssetsPath);
        // A Button is required on the same GameObject.
        m_Button = this.gameObject.GetComponent<Button>();
        m_Button.onClick.AddListener(()=> 
        { 
            string assetName=  m_StringAssName.text;
            DebugLog.Log("输入的名字是：" + assetName);
            GlobalData.m_DownName = assetName.Trim();
            // Both cases run ToLower before Trim: an input of " Physics " gives "Physics" for the
            // name and "physics" here.
            GlobalData.m_DownDataName = assetName.ToLower().Trim();
            GlobalData.m_SceneName = assetName.Trim();


            if (SystemCtrl.m_IsIOS)
            {
                GlobalData.m_BmobID = m_IOSBmobID;
            }
            else
            {
                GlobalData.m_BmobID = m_AndroidBmpbID;
            }
            if (SystemCtrl.m_Debug)
            {
                DebugLog.Log(GlobalData.m_DownName + "--" + GlobalData.m_DownDataName + "--" + GlobalData.m_BmobID + "--" + GlobalData.m_SceneName);
            }
            // The typed text only passes on through GlobalData; the scene loaded is always
            // m_loadingSceneName.
            Application.LoadLevel(m_loadingSceneName);
        });
    }
	
}
