using UnityEngine;
using UnityEngine.UI;


/// <summary>
/// Plays the Animator state named m_AnimatorName when the toggle on this object turns on; turning
/// it off does nothing.
/// </summary>
public class JingDianPinBi_AnimatorCtrl : MonoBehaviour {

	//动画状态机 
	public Animator m_NuoDunAnimator;

	//按钮
	private Toggle toggle;

	public string m_AnimatorName = string.Empty;

	// Use this for initialization
	void Start () {
		Init();
	
	}

	//初始化
	void Init()
	{
		toggle = this.GetComponent<Toggle>();
		toggle.onValueChanged.AddListener(ShowMoldule);

	}

	
	void ShowMoldule(bool isShow)
	{
		AnimatorPlay(m_AnimatorName, isShow);
	}


	/// <summary>
	/// Plays the state the caller names, not the inspector value.
	/// </summary>
	public  void AnimatorPlay(string animatorName,bool isShow)
	{
		if(isShow)
		{
			m_NuoDunAnimator.Play(animatorName);
			DebugLog.Log("m_IsShow:"+isShow);
			DebugLog.Log("动画状态机的名字是:" +animatorName);
		}
		
	}
}
