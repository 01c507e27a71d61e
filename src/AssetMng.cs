using System;
using System.IO;
using LitJson;
using UnityEngine;

/// <summary>
/// Loads the data assets shipped under the persistent data folder. A config table file
/// (Config/name.unity3d) holds JSON {"infoList":[rows]} and is read into its table with LitJson.
/// </summary>
public class AssetMng
{
	/// <summary>
	/// 一次模型加载（此处加载立即完成，取消只作标记）
	/// </summary>
	public class DownloadID
	{
		public string url;
		public bool cancelled;
	}

	public static readonly AssetMng instance = new AssetMng();

	/// <summary>Extension of the data files; the one ConfigMng's constructor sets.</summary>
	public static string extension { get { return ConfigMng.extension; } }

	public static string GetPathWithoutExtension(string _name, AssetPathType _type = AssetPathType.PersistentDataPath)
	{
		return Application.persistentDataPath + "/" + _name;
	}

	public static string GetPathWithExtension(string _name, AssetPathType _type = AssetPathType.PersistentDataPath)
	{
		return GetPathWithoutExtension(_name, _type) + extension;
	}

	/// <summary>
	/// Reads the asset at _path and calls back before returning: with the object and Success, or with
	/// default(T) and Failed when the file is missing or unreadable. The trailing arguments of the
	/// callers' signature (async flag, progress, user data) change nothing for a local file.
	/// </summary>
	public void LoadAsset<T>(string _path, Action<T, EResult> _callback, bool _async = false, Action<float> _progress = null, object _userData = null)
	{
		T asset = default(T);
		EResult result = EResult.Failed;
		if (!File.Exists(_path))
		{
			Debug.LogWarning("AssetMng: no asset at " + _path);
		}
		else
		{
			try
			{
				asset = JsonMapper.ToObject<T>(File.ReadAllText(_path));
				result = EResult.Success;
			}
			catch (Exception e)
			{
				Debug.LogWarning("AssetMng: cannot read " + _path + ": " + e.Message);
			}
		}
		if (_callback != null)
			_callback(asset, result);
	}

	/// <summary>
	/// Marks a model load cancelled; loads here finish at once, so no callback is left to stop.
	/// </summary>
	public void CancelDownload(DownloadID _id)
	{
		if (_id != null) _id.cancelled = true;
	}

	/// <summary>
	/// Drops a loaded model asset; models here are built per request, so only the record goes.
	/// </summary>
	public void UnloadUrl(string _url)
	{
		Debug.Log("AssetMng: unload " + _url);
	}
}
