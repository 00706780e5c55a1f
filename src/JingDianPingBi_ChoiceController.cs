/*
 * Ties a Toggle to a set of objects and an optional prefab loaded from Resources. Turning the
 * toggle on shows showObjs and creates one prefab instance; turning it off hides them and destroys
 * the instance. Every change, on or off, also hides DisappearObj.
 */
using UnityEngine;
using UnityEngine.UI;

public class JingDianPingBi_ChoiceController : MonoBehaviour {
	//动画状态机 
	public Animator ani1;
     public string aniName;


	//这是在要显示物体的父物体脚本里面的开关。（从外面拉入）
	//如果下次还有用到这个脚本的地方  这个参数要置为false   或者将布尔参数变为公共参数。
	public  bool m_InitLoad;

	//按钮
	private Toggle toggle;

	[Header("要显示物体的集合")]
	public GameObject[] showObjs;

	[Header("要销毁物体的集合")]
	//通过物体的清空 来销毁
	public GameObject[] DisappearObj;

	[Header("要实例化物体的路径")]
	public string m_Prefabpath = string.Empty;

	private GameObject temp;

	// Use this for initialization
	void Start () {

		Init();

	
	}

	//初始化
	void Init()
	{
		toggle = this.GetComponent<Toggle>();
		toggle.onValueChanged.AddListener(ShowMoldule);

		//从外部拉入参数为ture选项。
		//只要实例化出来就可以
		if(m_InitLoad)
		{
			InitLoad();
		}

		//销毁场景的方法
		//为了删掉其他物体
		toggle.onValueChanged.AddListener(a=>
		{
			InitDisappear();
		});

	}


	//这个是根据清空物体的方法
	void InitDisappear()
	{
		foreach(GameObject item in DisappearObj)
		{	if(item != null)
				item.SetActive(false);
		}
	}

 

	void ShowMoldule(bool isShow)
	{
		Debug.Log(isShow);
		foreach(GameObject item in showObjs)
		{	
			
			item.SetActive(isShow);
		}
		//创建要实例化的物体
		CreateObj(isShow);
	}

	//要3D显示的物体模型
	void InitLoad()
	{
		temp = Instantiate(Resources.Load(m_Prefabpath)) as GameObject;
	}


	void CreateObj(bool isCreat)
	{
		if(isCreat)
		{
			// Requiring temp to be null keeps at most one instance, including one made at start by
			// InitLoad when m_InitLoad is set.
			if(m_Prefabpath != string.Empty  && temp == null)
				temp = Instantiate(Resources.Load(m_Prefabpath)) as GameObject;
		}
		else
		{
			if(m_Prefabpath != string.Empty )
				Destroy(temp);
		}
	}

	void OnDisable()
	{
		// Disabling the component also removes the instance.
		Destroy(temp);
	}


}
