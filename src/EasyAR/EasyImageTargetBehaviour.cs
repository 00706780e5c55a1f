/*
 * An image target keeps its content hidden until the tracker finds it. Awake subscribes to the
 * base class's found, lost, load and unload events and points Path at targets.json, and Start
 * hides every descendant. On found, ShowObjects copies this target's download, scene and platform
 * ID fields into GlobalData, loads the loading scene, sends this object's name through
 * SendAndGetMessage and reactivates the descendants. On lost they are hidden again.
 */
using System;
using System.Runtime.CompilerServices;
using UnityEngine;
using UnityEngine.UI;

namespace EasyAR
{
	/// <summary>
	///     Mix EasyAR capabilities with Unity3D to create great AR experience.
	/// </summary>
	public class EasyImageTargetBehaviour : ImageTargetBehaviour
	{
		public Text m_TextTest;
		public string m_DownName = string.Empty;
		public string m_DownDataName = string.Empty;
		public string m_SceneName = string.Empty;
		public string m_loadingSceneName = string.Empty;
		public string m_AndroidBmpbID= string.Empty;
		public string m_IOSBmobID = string.Empty;

		protected override void Awake()
		{
			base.Awake();
			base.TargetFound += this.OnTargetFound;
			base.TargetLost += this.OnTargetLost;
			base.TargetLoad += this.OnTargetLoad;
			base.TargetUnload += this.OnTargetUnload;
			// Application.persistentDataPath is a writable folder for this app.
			this.Path = Application.persistentDataPath + "/targets.json";
		}


		protected override void Start()
		{
			if (m_TextTest!=null)
			{
				m_TextTest.text = "Debug";
			}
			base.Start();
			HideObjects(transform);
		}

		private void HideObjects(Transform trans)
		{
			// Depth first: children are handled before their parent, and the target's own object
			// is never deactivated.
			for (int i = 0; i < trans.childCount; i++)
			{
				HideObjects(trans.GetChild(i));
			}
			if (this.transform != trans)
			{
				trans.gameObject.SetActive(false);
			}
		}

		/// <summary>
		/// This recurses to show the subtree; the globals, the level load and SendMessage run once
		/// per find.
		/// </summary>
		private void ShowObjects(Transform trans)
		{
			// Once per find, for the target itself, not again for each transform under it.
			if (this.transform == trans)
			{
				//进入远程下载目标提取码
				GlobalData.m_DownName = m_DownName;
				//进入远程下载目标数据包
				GlobalData.m_DownDataName = m_DownDataName;
				//进入场景
				GlobalData.m_SceneName = m_SceneName;
				#region 平台ID
				// SystemCtrl.m_IsIOS picks which of the two ID fields becomes the shared one.
				if (SystemCtrl.m_IsIOS)
				{
					GlobalData.m_BmobID = m_IOSBmobID;
				}
				else
				{
					GlobalData.m_BmobID = m_AndroidBmpbID;
				}
				#endregion
				// The code after this call still runs within this call, so the debug output and
				// the message are still sent.
				Application.LoadLevel(m_loadingSceneName);
				if (SystemCtrl.m_Debug)
				{
					DebugLog.Log(GlobalData.m_DownName + "--" + GlobalData.m_DownDataName + "--" + GlobalData.m_BmobID +"--" + GlobalData.m_SceneName );
					DebugLog.Log("Load target (): " + Target.Id + " (" + Target.Name + ")  -> " );
					if (m_TextTest!=null)
					{				
						m_TextTest.text = this.gameObject.name;
					}
				}
				//载一次发送一次消息
				SendMessage();
			}
			// Each child is visited recursively; the guard above keeps the globals, level load and
			// message to the top call.
			for (int i = 0; i < trans.childCount; i++)
			{
				ShowObjects(trans.GetChild(i));
			}
			if (this.transform != trans)
			{
				trans.gameObject.SetActive(true);
			}
		}

		private void SendMessage()
		{
			// Only this object's name is sent.
			SendAndGetMessage.AndroidSendMessage(gameObject.name);
		}

		private void OnTargetFound(ImageTargetBaseBehaviour behaviour)
		{
			ShowObjects(transform);
			Debug.Log("Found: " + Target.Id);
		}

		private void OnTargetLost(ImageTargetBaseBehaviour behaviour)
		{
			HideObjects(transform);
			Debug.Log("Lost: " + Target.Id);
		}

		private void OnTargetLoad(ImageTargetBaseBehaviour behaviour, ImageTrackerBaseBehaviour tracker, bool status)
		{
			Debug.Log("Load target (" + status + "): " + Target.Id + " (" + Target.Name + ")  -> " + tracker);
		}

		private void OnTargetUnload(ImageTargetBaseBehaviour behaviour, ImageTrackerBaseBehaviour tracker, bool status)
		{
			Debug.Log("Unload target (" + status + "): " + Target.Id + " (" + Target.Name + ")  -> " + tracker);
		}
	}
}
