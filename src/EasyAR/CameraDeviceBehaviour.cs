using UnityEngine;

namespace EasyAR
{
	/// <summary>
	/// Camera设备的Behaviour，继承自CameraDeviceBaseBehaviour
	/// </summary>
	public class CameraDeviceBehaviour : CameraDeviceBaseBehaviour
	{
	}
}
