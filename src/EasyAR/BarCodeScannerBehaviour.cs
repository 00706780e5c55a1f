using UnityEngine;

namespace EasyAR
{
	/// <summary>
	/// 二维码识别的Behaviour，继承自BarCodeScannerBaseBehaviour
	/// </summary>
	public class BarCodeScannerBehaviour : BarCodeScannerBaseBehaviour
	{
	}
}
