/*
 * A UI button drives one Animator clip through play, pause, resume and replay, and it uses the
 * button's own Image sprite to record which of these states it is in. Start wires the click to
 * AniPlay. Each frame, Update copies the clip's normalized time into a fill image; once that
 * passes 0.999 it shows the replay sprite and stops the animator, which is the state AniPlay's
 * last branch looks for. A static flag mirrors the paused state for other code to read.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;

/// <summary>
/// 封装动画播放控件（播放，暂停，重播，进度条）
/// </summary>
public class AnimatorPlayBtn : MonoBehaviour
{
    /// <summary>
    /// Static, so every instance shares it and other code can read it without a reference; Init
    /// resets it, and AniPlay's pause and resume branches set it.
    /// </summary>
    public static bool isMusicPause = false;
    public GameObject[] obj;
    public Animator ani;
    public string AniName;
    public Sprite playImg;
    public Sprite pauseImg;
    public Sprite replayImg;
    public Image progressImg;

    private Button btn;
    private Image img;

    // Use this for initialization
    void Start()
    {
        Init();
    }

    /// <summary>
    /// 初始化
    /// </summary>
    private void Init()
    {
        isMusicPause = false;
        btn = GetComponent<Button>();
        img = GetComponent<Image>();
        btn.onClick.AddListener(AniPlay);    
    }

    /// <summary>
    /// 播放动画
    /// </summary>
    void AniPlay()
    {      
        // Only layer 0 is checked; the branches below key off the state name, the current speed
        // and the sprite shown.
        AnimatorStateInfo info = ani.GetCurrentAnimatorStateInfo(0);

        //如果当前动画不等于传递进来的动画名，则播放该动画
        if (!info.IsName(AniName))
        {
            //关闭子物体
            if (obj != null)
            {
                // When the clip is started from another state, the objects listed in obj are
                // hidden first; a null array skips this.
                for (int i = 0; i < obj.Length; i++)
                {
                    obj[i].gameObject.SetActive(false);
                }
            }
            ani.Play(AniName);
            img.sprite = playImg;
        }
        //如果当前动画是传递进来的动画名，并且动画速度为0，如果不等于重播的图片，则——恢复播放
        else if (info.IsName(AniName) && ani.speed < 0.1f && img.sprite != replayImg)
        {
            // Thresholds of 0.1 and 0.9 stand for paused and playing. The replay sprite rules out
            // both branches, so a finished clip restarts instead.
            img.sprite = playImg;
            ani.speed = 1;
            isMusicPause = false;
            Debug.Log("isMusicPause" + isMusicPause);
            Debug.Log(ani.speed);
        }
        //如果当前动画是传递进来的动画名，并且动画速度不为0，如果不等于重播图片——暂停播放
        else if (info.IsName(AniName) && ani.speed > 0.9f && img.sprite != replayImg)
        {
            img.sprite = pauseImg;
            ani.speed = 0;
            isMusicPause = true;
            Debug.Log("isMusicPause:" + isMusicPause);
        }
        //如果图片为重播图片
        else if (img.sprite == replayImg)
        {
            // Rebind returns the animator to its default pose before the clip starts again; the
            // finish check left speed at 0, so it is set back to 1 for the clip to play.
            ani.Rebind();
            ani.Play(AniName);
            ani.speed = 1;
            img.sprite = playImg;
        }
    }

    /// <summary>
    /// 恢复播放
    /// </summary>
    void AniResume()
    {
        // Unlike AniPlay, this and AniPause test the speed for exactly 0 or 1.
        if (ani.GetCurrentAnimatorStateInfo(0).IsName(AniName) && ani.speed == 0)
        {
            img.sprite = playImg;
            ani.speed = 1;
        }
    }

    /// <summary>
    /// 暂停播放
    /// </summary>
    void AniPause()
    {
        if (ani.GetCurrentAnimatorStateInfo(0).IsName(AniName) && ani.speed == 1)
        {
            img.sprite = pauseImg;           
            ani.speed = 0;
        }
    }

    /// <summary>
    /// 设置控件进度
    /// </summary>
    private void SetProgressValue()
    {
        AnimatorStateInfo info = ani.GetCurrentAnimatorStateInfo(0);

        if (info.IsName(AniName))
        {
            // normalizedTime runs from 0 to 1 over one pass and keeps growing past 1 when the
            // state loops, while fillAmount stays within 0 to 1.
            progressImg.fillAmount = info.normalizedTime;

            if (progressImg.fillAmount>0.999f)
            {
                img.sprite = replayImg;
                ani.speed = 0;
            }
        }
    }

    void Update()
    {       
        SetProgressValue();
    }
}
