using UnityEngine;

public class PlayMove : MonoBehaviour {

    public void PlayMove_1()
    {
        Debug.Log("进入视频播放函数成功");

        //进入视频播放函数
        Handheld.PlayFullScreenMovie("Player.avi", Color.black, FullScreenMovieControlMode.CancelOnInput);
    }

    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }
}
