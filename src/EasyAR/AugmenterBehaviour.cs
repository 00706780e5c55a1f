using UnityEngine;

namespace EasyAR
{
	/// <summary>
	/// 场景空间定位的Behaviour，继承自AugmenterBaseBehaviour
	/// </summary>
	public class AugmenterBehaviour : AugmenterBaseBehaviour
	{
	}
}
