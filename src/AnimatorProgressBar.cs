/*
 * While layer 0 of the animator is in the named state, each frame sets the Slider on this object
 * to that state's normalized time, so a 0 to 1 slider tracks one pass of the clip. In any other
 * state the slider keeps its last value.
 */
using UnityEngine;
using UnityEngine.UI;

public class AnimatorProgressBar : MonoBehaviour {

    public Animator ani;
    public string AniName;
    private Slider slider;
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
        slider = GetComponent<Slider>();
    }


    /// <summary>
    /// 设置滚动条
    /// </summary>
    private void SetSliderValue()
    {
        AnimatorStateInfo info = ani.GetCurrentAnimatorStateInfo(0);

        if (info.IsName(AniName))
        {
            slider.value = info.normalizedTime;
        }
    }

    void Update()
    {
        SetSliderValue();
    }
}
