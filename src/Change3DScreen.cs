/*
 * Scene and media switcher driven by its public methods. Three of them show one of obj, obj2 and
 * obj3 and hide the other two. The PlayMove methods play a bundled video full screen. The D
 * methods and BallValve_3D load a named scene through the ChangeScene coroutine, which first plays
 * the shared audio source to its end. VR_Demo instead loads its scene at once, with no sound.
 */
using System.Collections;
using System.Collections.Generic;

using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;
using UnityEngine.Networking;
using UnityEngine.SceneManagement;


/// <summary>
/// 跳转场景场景1
/// </summary>
public class Change3DScreen : MonoBehaviour
{
    public AudioSource audio;

    public GameObject obj;

    public GameObject obj2;

    public GameObject obj3;

    /// <summary>
    /// When myAudio is assigned, the load waits for the clip's length, so a 1.5 s clip delays the
    /// scene change by 1.5 s and is heard in full; when it is unassigned, the load happens in the
    /// same frame.
    /// </summary>
    IEnumerator ChangeScene(AudioSource myAudio,string SceneName)
    {
        //播放音效，完成再跳转
        if (myAudio)
        {
            myAudio.Play();
            yield return new WaitForSeconds(myAudio.clip.length);
        }
        SceneManager.LoadScene(SceneName);
    }

    public void PlayMove_1()
    {
        Debug.Log("VR");
        // The movie path is looked up under the StreamingAssets folder, and this call only has an
        // effect on handheld platforms.
        Handheld.PlayFullScreenMovie("Move1.mp4", Color.black, FullScreenMovieControlMode.Minimal);
    }


    public void PlayMove_2()
    {
        Debug.Log("VR");
        Handheld.PlayFullScreenMovie("Move2.mp4", Color.black, FullScreenMovieControlMode.Minimal);

    }
    public void PlayMove_3()
    {
        Debug.Log("VR");
        Handheld.PlayFullScreenMovie("Move3.mp4", Color.black, FullScreenMovieControlMode.Minimal);

    }

    public void PlayMove_4()
    {
        Debug.Log("VR");
        Handheld.PlayFullScreenMovie("Move4.mp4", Color.black, FullScreenMovieControlMode.Minimal);

    }

    public void PlayMove_5()
    {
        Debug.Log("VR");
        Handheld.PlayFullScreenMovie("Move5.mp4", Color.black, FullScreenMovieControlMode.Minimal);
    }

    public void PlayMove_6()
    {
        Debug.Log("VR");

        Handheld.PlayFullScreenMovie("Move6.mp4", Color.black, FullScreenMovieControlMode.Minimal);
    }
 
    public void VR_Demo()
    {
        Debug.Log("VR");
        // Loads the scene at once and skips the click sound that the other scene changes wait for.
        Application.LoadLevel("Change");

    }

    public void Show_3d()
    {
        // After each of these three methods exactly one of the objects is active, so they behave
        // as mutually exclusive tabs.
        obj.gameObject.SetActive(true);
        obj2.gameObject.SetActive(false);
        obj3.gameObject.SetActive(false);
    }

    public void Move_Show()
    {
        obj.gameObject.SetActive(false);
        obj2.gameObject.SetActive(true);
        obj3.gameObject.SetActive(false);
    }

    public void Panel_Show()
    {
        obj.gameObject.SetActive(false);
        obj2.gameObject.SetActive(false);
        obj3.gameObject.SetActive(true);
    }




    public void D217()
    {
        Debug.Log("2-17");
        // The scene name passed here must be in the build's scene list, or the load fails once the
        // sound has finished.
        StartCoroutine(ChangeScene(audio,"2-17"));
    }
    public void D313()
    {
        Debug.Log("3-13");
        StartCoroutine(ChangeScene(audio, "3-13"));
    }
    public void D321()
    {
        Debug.Log("3-21");
        StartCoroutine(ChangeScene(audio, "3-21"));

    }
    public void D412()
    {
        Debug.Log("4-12");
        StartCoroutine(ChangeScene(audio, "4-12"));

    }
    public void D55()
    {
        Debug.Log("5-5");
        StartCoroutine(ChangeScene(audio, "5-5"));

    }
    public void D56()
    {
        Debug.Log("5-6");
        StartCoroutine(ChangeScene(audio, "5-6"));

    }
    public void D61()
    {
        Debug.Log("6-1");
        StartCoroutine(ChangeScene(audio, "6-1"));

    }
    public void D610()
    {
        Debug.Log("6-10");
        StartCoroutine(ChangeScene(audio, "6-10"));
    }
    public void D618()
    {
        Debug.Log("6-18");
        StartCoroutine(ChangeScene(audio, "6-18"));

    }
    public void D622()
    {
        Debug.Log("6-22");
        StartCoroutine(ChangeScene(audio, "6-22"));
    }
    public void D712()
    {
        Debug.Log("7-12");
        StartCoroutine(ChangeScene(audio, "7-12"));
    }

    public void D813()
    {
        Debug.Log("8-13");
        StartCoroutine(ChangeScene(audio, "8-13"));

    }

    public void BallValve_3D()
    {
        Debug.Log("BallValve_3D");
        StartCoroutine(ChangeScene(audio, "BallValve_3D"));
    }

}
