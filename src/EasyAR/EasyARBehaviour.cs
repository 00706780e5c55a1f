/*
 * EasyAR is brought up once per component. Awake calls Initialize, which passes Key to ARBuilder
 * and builds the AR objects, logging an error if the build fails; the initialized flag makes any
 * later call return at once. Application pause, resume and quit are forwarded to the engine.
 */
using System.Runtime.CompilerServices;
using UnityEngine;

namespace EasyAR
{
	/// <summary>
	/// ARBuilder的Behaviour，用来在Unity的生命周期中初始化ARBuilder
	/// </summary>
	public class EasyARBehaviour : MonoBehaviour
	{
		/// <summary>
		/// EasyAR平台申请的appkey
		/// </summary>
		[TextArea(1, 10)]
		public string Key;
		private bool initialized;

		protected virtual void Awake()
		{
			this.Initialize();
		}

		protected virtual void OnApplicationPause(bool pause)
		{
			if (pause)
			{
				Engine.Pause();
			}
			else
			{
				Engine.Resume();
			}
		}

		protected virtual void OnApplicationQuit()
		{
			Engine.OnApplicationQuit();
		}

		/// <summary>
		/// 用来初始化ARBuilder
		/// </summary>
		public void Initialize()
		{
			if (this.initialized)
			{
				return;
			}
			this.initialized = true;
			ARBuilder.Instance.InitializeEasyAR(this.Key);
			if (!ARBuilder.Instance.EasyBuild())
			{
				Debug.LogError("fail to build AR");
			}
		}
	}
}
