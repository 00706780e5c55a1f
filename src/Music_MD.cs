using UnityEngine;


public class Music_MD : MonoBehaviour {

    /// <summary>
    /// 暂停播放声音
    /// </summary>
    private bool isMusicPauseOnce;

    /// <summary>
    /// 继续播放声音
    /// </summary>
    private bool isMusicPlayOnce;

    /// <summary>
    /// 各部件对应的声音
    /// </summary>
    public AudioSource[] music;

    /// <summary>
    /// 声音序号
    /// </summary>
    private int musicIndex;


    /// <summary>
    /// 开始播放声音
    /// </summary>
    public void StartMusic()
    {
        // musicIndex is the clip about to play; it advances after each call and wraps to 0 after
        // the last clip.
        Debug.Log("播放的声音序号：" + musicIndex);

        //① 防止音乐重叠同时播放

        for (int i = 0; i < music.Length; i++)
        {
            // Deactivating every source stops whatever was still playing so only one narration is
            // heard.
            music[i].gameObject.SetActive(false);
        }

        music[musicIndex].gameObject.SetActive(true);

        if (music[musicIndex] != null)
        {
            music[musicIndex].SetScheduledStartTime(0.001);
            music[musicIndex].Play();
        }

        // Example with three clips: calls play 0, 1, 2, then 0 again.
        musicIndex++;

        if (musicIndex == music.Length)
        {
            musicIndex = 0;
        }

    }


    /// <summary>
    /// 控制音乐的播放
    /// </summary>
    private void MusicControal()
    {

        // Driven by a pause flag elsewhere; the once flags make each pause or resume act on a
        // single frame only.
        if (AnimatorPlayBtn.isMusicPause)
        {
            if (!isMusicPauseOnce)
            {
                if (musicIndex > 0)
                {
                    Debug.Log("暂停的声音序号：" + (musicIndex - 1));
                    music[musicIndex - 1].Pause();
                }

                // After a wrap musicIndex is 0, so the last clip is the one that may still play.
                if (music[music.Length - 1].gameObject.activeSelf)
                {
                    music[music.Length - 1].Pause();
                }
                isMusicPauseOnce = true;
                isMusicPlayOnce = false;
            }

        }
        else
        {
            if (!isMusicPlayOnce)
            {
                if (musicIndex > 0)
                {
                    Debug.Log("暂停的声音序号：" + (musicIndex - 1));

                    // A clip at time 0 never started, so it is deactivated; Play on an inactive
                    // source does not sound.
                    if (music[musicIndex - 1].time == 0)
                    {
                        music[musicIndex - 1].gameObject.SetActive(false);
                    }

                    music[musicIndex - 1].Play();
                }
                else
                {
                    // musicIndex of 0 here means the last clip was the most recent one started; as
                    // above, one at time 0 has finished or never started and is not played again.
                    if (music[music.Length - 1].time == 0)
                    {
                        music[music.Length - 1].gameObject.SetActive(false);
                    }

                    music[music.Length - 1].Play();
                }


                isMusicPlayOnce = true;
                isMusicPauseOnce = false;
            }

        }
    }

    // Use this for initialization
    void Start()
    {
        isMusicPlayOnce = false;

        musicIndex = 0;

        for (int i = 0; i < music.Length; i++)
        {
            music[i].gameObject.SetActive(false);
        }
    }

    // Update is called once per frame
    void Update()
    {
        MusicControal();
    }
}
