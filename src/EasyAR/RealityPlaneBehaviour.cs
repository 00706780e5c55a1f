using UnityEngine;

namespace EasyAR
{
	/// <summary>
	/// 真实平面的Behaviour，继承自RealityPlaneBaseBehaviour
	/// </summary>
	public class RealityPlaneBehaviour : RealityPlaneBaseBehaviour
	{
	}
}
