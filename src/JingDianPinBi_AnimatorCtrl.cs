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
	/// The parameter hides the field of the same name, so the caller's name is used, not the
	/// inspector value.
	/// </summary>
	public  void AnimatorPlay(string m_AnimatorName,bool m_IsShow)
	{
		if(m_IsShow)
		{
			m_NuoDunAnimator.Play(m_AnimatorName);
			DebugLog.Log("m_IsShow:"+m_IsShow);
			DebugLog.Log("动画状态机的名字是:" +m_AnimatorName);
		}
		
	}
}
