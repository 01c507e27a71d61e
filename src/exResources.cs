using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using UnityEngine;

/// <summary>
/// 资源加载。界面与列表项的预制体按组件类生成：对象以类名命名并挂该组件，每个序列化的 Unity 对象字段
/// 生成一个以字段命名的子对象（GameObject 字段带 BoxCollider），字段在 Awake 之前连好；贴图等美术资源为空白占位
/// </summary>
public static class exResources
{
	/// <summary>
	/// 代码按路径加载的预制体 → 其组件类名
	/// </summary>
	static readonly Dictionary<string, string> guiPathClass = new Dictionary<string, string>()
	{
		{ "Login/Single_server", "ServerChoiceItem" },
		{ "Login/Single_page", "ServerPageItem" },
		{ "Item/Single_item", "ItemUI" },
		{ "Abyss/Single_abyss", "AbyssEvery" },
	};
	/// <summary>
	/// 数组与列表字段生成的元素个数（类名.字段名），未列出的按 defaultArrayCount
	/// </summary>
	static readonly Dictionary<string, int> arrayCount = new Dictionary<string, int>()
	{
		{ "PropertyWnd.equipItems", 9 }, { "OpcEquipWnd.equipItems", 9 }, { "RecycleSubWnd.items", 10 },
	};
	/// <summary>
	/// 预制体上除组件类外还要挂的组件（"类名" 为根对象，"类名.字段名" 为该字段的子对象）
	/// </summary>
	static readonly Dictionary<string, Type[]> extraComponents = new Dictionary<string, Type[]>()
	{
		{ "ServerPageItem", new Type[] { typeof(UIToggle) } },
		{ "CreateCharWnd.createManBtn", new Type[] { typeof(UIToggle) } },
		{ "CreateCharWnd.createWomanBtn", new Type[] { typeof(UIToggle) } },
		{ "CreateCharWnd.createOtherBtn", new Type[] { typeof(UIToggle) } },
		{ "CreateCharWnd.campRed", new Type[] { typeof(UIToggle) } },
		{ "CreateCharWnd.campBlue", new Type[] { typeof(UIToggle) } },
	};
	const int defaultArrayCount = 4;
	const int maxDepth = 2;
	static readonly HashSet<string> nguiRoots = new HashSet<string>() { "UIEventListener", "UICamera", "UIWidgetContainer", "UIButtonScale", "UIInput", "UIScrollView", "SpringPanel", "UICenterOnChild", "UITweener", "UIPlayTween", "UIPlayAnimation", "UIRect", "UIAtlas" };
	static readonly Dictionary<Type, GameObject> prefabs = new Dictionary<Type, GameObject>();
	static GameObject prefabRoot;

	public static UnityEngine.Object GetResource(ResourceType _type, string _path)
	{
		switch (_type)
		{
			case ResourceType.GUI:
				string className;
				Type t = guiPathClass.TryGetValue(_path, out className) ? typeof(exResources).Assembly.GetType(className) : null;
				if (t == null)
				{
					Debug.LogError("找不到界面资源 " + _path);
					return null;
				}
				return GetPrefab(t);
			case ResourceType.TEXTURE:
				return new Texture() { name = _path };
			default:
				string file = Path.Combine(Application.persistentDataPath, _path + ".txt");
				if (!File.Exists(file)) return null;
				return new TextAsset(File.ReadAllText(file)) { name = _path };
		}
	}

	/// <summary>
	/// 宠物模型：没有美术资源，生成一个以资源名命名的空白占位对象并立即回调（已取消的请求不回调）
	/// </summary>
	public static AssetMng.DownloadID GetPet(string _assetName, Action<GameObject, EResult> _callback)
	{
		AssetMng.DownloadID id = new AssetMng.DownloadID() { url = AssetMng.GetPathWithExtension(_assetName, AssetPathType.PersistentDataPath) };
		GameObject model = new GameObject(_assetName);
		if (!id.cancelled && _callback != null) _callback(model, EResult.Success);
		return id;
	}

	/// <summary>
	/// 取某组件类的预制体（放在未激活的根下，所以不会 Awake），调用方 Instantiate 后使用
	/// </summary>
	public static GameObject GetPrefab(Type _component)
	{
		GameObject go;
		if (prefabs.TryGetValue(_component, out go) && go != null) return go;
		if (prefabRoot == null)
		{
			prefabRoot = new GameObject("Prefabs");
			prefabRoot.SetActive(false);
		}
		go = new GameObject(_component.Name);
		go.transform.parent = prefabRoot.transform;
		Component comp = go.AddComponent(_component);
		AddExtra(go, _component.Name);
		Fill(comp, 0);
		prefabs[_component] = go;
		return go;
	}

	static void Fill(Component _comp, int _depth)
	{
		for (Type t = _comp.GetType(); t != null && t.Assembly == typeof(exResources).Assembly; t = t.BaseType)
		{
			foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
			{
				if (f.IsNotSerialized || !(f.IsPublic || f.IsDefined(typeof(SerializeField), true))) continue;
				Type ft = f.FieldType;
				if (ft.IsArray && Buildable(ft.GetElementType()))
				{
					Array arr = f.GetValue(_comp) as Array;
					if (arr == null || arr.Length == 0) arr = Array.CreateInstance(ft.GetElementType(), Count(_comp, f));
					for (int i = 0; i < arr.Length; i++)
						arr.SetValue(Build(ft.GetElementType(), f.Name + i, _comp.transform, _depth, t.Name + "." + f.Name), i);
					f.SetValue(_comp, arr);
				}
				else if (ft.IsGenericType && ft.GetGenericTypeDefinition() == typeof(List<>) && Buildable(ft.GetGenericArguments()[0]))
				{
					IList list = (IList)Activator.CreateInstance(ft);
					int n = Count(_comp, f);
					for (int i = 0; i < n; i++)
						list.Add(Build(ft.GetGenericArguments()[0], f.Name + i, _comp.transform, _depth, t.Name + "." + f.Name));
					f.SetValue(_comp, list);
				}
				else if (Buildable(ft) && f.GetValue(_comp) as UnityEngine.Object == null)
				{
					f.SetValue(_comp, Build(ft, f.Name, _comp.transform, _depth, t.Name + "." + f.Name));
				}
			}
		}
	}

	static int Count(Component _comp, FieldInfo _field)
	{
		int n;
		return arrayCount.TryGetValue(_comp.GetType().Name + "." + _field.Name, out n) ? n : defaultArrayCount;
	}

	static bool Buildable(Type _type)
	{
		return _type == typeof(GameObject) || (typeof(Component).IsAssignableFrom(_type) && !_type.IsAbstract)
			|| (typeof(UnityEngine.Object).IsAssignableFrom(_type) && !_type.IsAbstract && _type.GetConstructor(Type.EmptyTypes) != null);
	}

	static void AddExtra(GameObject _go, string _key)
	{
		Type[] extra;
		if (!extraComponents.TryGetValue(_key, out extra)) return;
		foreach (Type e in extra)
		{
			if (_go.GetComponent(e) == null) _go.AddComponent(e);
		}
	}

	static object Build(Type _type, string _name, Transform _parent, int _depth, string _key)
	{
		if (!typeof(Component).IsAssignableFrom(_type) && _type != typeof(GameObject))
		{
			UnityEngine.Object asset = (UnityEngine.Object)Activator.CreateInstance(_type);
			asset.name = _name;
			return asset;
		}
		GameObject go = new GameObject(_name);
		go.transform.parent = _parent;
		AddExtra(go, _key);
		if (_type == typeof(GameObject))
		{
			go.AddComponent<BoxCollider>();
			return go;
		}
		if (_type == typeof(Transform)) return go.transform;
		if (typeof(UIButton).IsAssignableFrom(_type) || typeof(UIToggle).IsAssignableFrom(_type)) go.AddComponent<BoxCollider>();
		Component comp = go.GetComponent(_type) ?? go.AddComponent(_type);
		if (comp is SubWnd) go.SetActive(false);
		if (_depth < maxDepth && !IsNgui(_type)) Fill(comp, _depth + 1);
		return comp;
	}

	static bool IsNgui(Type _type)
	{
		for (Type t = _type; t != null && t != typeof(MonoBehaviour); t = t.BaseType)
		{
			if (nguiRoots.Contains(t.Name)) return true;
		}
		return false;
	}
}
