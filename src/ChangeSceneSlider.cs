/*
 * Turns a scrollbar move into a scene change. On the first value change it stores this component's
 * scene name and a fixed download name in GlobalData, then starts an asynchronous load of the
 * scene named by GlobalData.m_ARScanLoadScene. The async field doubles as a guard, so later
 * changes do nothing. A second path loads an AssetBundle from a file and then a scene from it, and
 * OnDestroy unloads that bundle.
 */
using System.IO;
using System.Collections;
using System.Collections.Generic;

using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;
using UnityEngine.Networking;
using UnityEngine.SceneManagement;

//转跳场景滑动条成功完成
public class ChangeSceneSlider : MonoBehaviour
{
    public AudioSource audio;

    private Scrollbar bar;

    public string SceneName;

    AsyncOperation async;

    AssetBundleCreateRequest bundleTemp;
    void Start()
    {
        bar =GetComponent<Scrollbar>();
        // Any value change on the scrollbar, even a small drag, triggers the load; it can fire
        // several times during one drag, so only the first starts a load.
        bar.onValueChanged.AddListener(delegate {
            if (async != null)
            {
                return;
            }

            GlobalData.m_DownDataName = "bymdballvalve_3d";

            GlobalData.m_SceneName = this.SceneName;

            async = Application.LoadLevelAsync(GlobalData.m_ARScanLoadScene);
        });
    }

    IEnumerator ChangeScene()
    {
        //播放音效，完成再跳转
        if (audio)
        {
            audio.Play();
            yield return new WaitForSeconds(audio.clip.length);
        }
        SceneManager.LoadScene(this.SceneName);
    }

    /// <summary>
    /// 加载场景
    /// </summary>
    /// <param name="path"></param>
    /// <returns></returns>
    IEnumerator LoadingScene(string path, string sceneName)
    {
       
        // If no file exists at path, the coroutine ends without loading anything.
        FileInfo info = new FileInfo(path);
        if (info.Exists)
        {
            if (SystemCtrl.m_Debug)
            {
                DebugLog.Log("场景加载地址：" + path + "-->>" +
                "名字" + sceneName);

            }
            bundleTemp = AssetBundle.LoadFromFileAsync(path);
           
            yield return bundleTemp;

            DebugLog.Log("BmobDownData-->>被加载的AssetBundle的名字:" + bundleTemp.assetBundle.name);

            async = SceneManager.LoadSceneAsync(sceneName);
            yield return async;

        }
    }
    private void OnDestroy()
    {
        if (bundleTemp != null && bundleTemp.assetBundle != null)
        {
            DebugLog.Log("BmobDownData-->>销毁资源:" + bundleTemp.assetBundle.name);
            // Passing false frees the bundle but keeps the assets already loaded from it, such as
            // the open scene's objects.
            bundleTemp.assetBundle.Unload(false);
        }
           
    }

}
