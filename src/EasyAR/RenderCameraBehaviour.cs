using System.Runtime.CompilerServices;
using UnityEngine;

namespace EasyAR
{
	/// <summary>
	/// 渲染Camera的Behaviour，继承自RenderCameraBaseBehaviour
	/// </summary>
	public class RenderCameraBehaviour : RenderCameraBaseBehaviour
	{
	}
}
