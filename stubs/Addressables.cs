// A stand-in for Unity's Addressables package (UnityEngine.AddressableAssets and
// UnityEngine.ResourceManagement.*). Unity is an engine that is not available here and there is
// no asset catalog: every load succeeds on the next frame with a blank placeholder named after the
// address's file name, and a scene load switches scenes as SceneManager.LoadScene does.
using System;
using System.Collections.Generic;
using System.IO;
using UnityEngine.ResourceManagement.AsyncOperations;
using UnityEngine.ResourceManagement.ResourceProviders;
using UnityEngine.SceneManagement;

namespace UnityEngine.ResourceManagement.AsyncOperations
{
	public enum AsyncOperationStatus { None, Succeeded }

	internal sealed class HandleOp<T>
	{
		internal bool done;
		internal T result;
		internal AsyncOperationStatus status;
		internal List<Action<AsyncOperationHandle<T>>> completed = new List<Action<AsyncOperationHandle<T>>>();

		internal void Finish(T value)
		{
			result = value;
			status = AsyncOperationStatus.Succeeded;
			done = true;
			var cbs = completed; completed = new List<Action<AsyncOperationHandle<T>>>();
			foreach (var cb in cbs) Host.Guard(() => cb(new AsyncOperationHandle<T>(this)));
		}
	}

	/// <summary>A coroutine that yields a handle waits until it is done.</summary>
	public struct AsyncOperationHandle<TObject> : IHostWait
	{
		readonly HandleOp<TObject> m_op;
		internal AsyncOperationHandle(HandleOp<TObject> op) { m_op = op; }

		public bool IsDone => m_op != null && m_op.done;
		public AsyncOperationStatus Status => m_op == null ? AsyncOperationStatus.None : m_op.status;
		public TObject Result => m_op == null ? default : m_op.result;
		/// <summary>Raised when the load completes; at once when added to a handle already done.</summary>
		public event Action<AsyncOperationHandle<TObject>> Completed
		{
			add
			{
				if (m_op == null || value == null) return;
				if (m_op.done) { var self = this; Host.Guard(() => value(self)); }
				else m_op.completed.Add(value);
			}
			remove { m_op?.completed.Remove(value); }
		}
		bool IHostWait.HostDone => IsDone;
	}
}

namespace UnityEngine.ResourceManagement.ResourceProviders
{
	public enum SceneReleaseMode { ReleaseSceneWhenSceneUnloaded }

	public struct SceneInstance
	{
		readonly Scene m_scene;
		readonly LoadSceneMode m_mode;
		internal SceneInstance(Scene scene, LoadSceneMode mode) { m_scene = scene; m_mode = mode; }
		public Scene Scene => m_scene;
		/// <summary>Switches to the scene (at the end of the current frame, or at once between frames).</summary>
		public AsyncOperation ActivateAsync()
		{
			var op = new AsyncOperation();
			Host.RequestScene(m_scene.name, m_mode, op);
			return op;
		}
	}
}

namespace UnityEngine.AddressableAssets
{
	public static class Addressables
	{
		/// <summary>
		/// Completes at the start of the next frame with a placeholder named after the address's file
		/// name: a prefab (blank GameObject in no scene) for GameObject; for Object the kind follows
		/// the extension (.wav/.ogg an AudioClip, .prefab or none a GameObject, ...).
		/// </summary>
		public static AsyncOperationHandle<TObject> LoadAssetAsync<TObject>(object key)
		{
			var op = new HandleOp<TObject>();
			Host.Later(() => op.Finish((TObject)(object)Assets.Placeholder(typeof(TObject), "addr:" + key)));
			return new AsyncOperationHandle<TObject>(op);
		}

		/// <summary>
		/// Completes on the next frame; with activateOnLoad the scene switch follows at once (applied
		/// at the end of that frame), else it waits for SceneInstance.ActivateAsync.
		/// </summary>
		public static AsyncOperationHandle<SceneInstance> LoadSceneAsync(object key, LoadSceneMode loadMode = LoadSceneMode.Single,
			bool activateOnLoad = true, int priority = 100, SceneReleaseMode releaseMode = SceneReleaseMode.ReleaseSceneWhenSceneUnloaded)
		{
			var op = new HandleOp<SceneInstance>();
			var scene = new SceneInstance(new Scene(Path.GetFileNameWithoutExtension(key.ToString())), loadMode);
			Host.Later(() =>
			{
				if (activateOnLoad) Host.RequestScene(scene.Scene.name, loadMode, null);
				op.Finish(scene);
			});
			return new AsyncOperationHandle<SceneInstance>(op);
		}
	}
}
