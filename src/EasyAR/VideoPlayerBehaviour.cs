using UnityEngine;

namespace EasyAR
{
	/// <summary>
	/// 视频播放器的Behaviour，继承自VideoPlayerBaseBehaviour
	/// </summary>
	public class VideoPlayerBehaviour : VideoPlayerBaseBehaviour
	{
	}
}
