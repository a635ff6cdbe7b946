// The host's part, which Unity does in the game: it stores blank placeholder assets (no art or
// sound is written) and builds in code the objects that a scene would hold, then wakes them.
// Scenes are not written; the start and the tests share what is built here.
using System;
using System.Reflection;
using UnityEngine;
using UnityEngine.SceneManagement;

public static class Host
{
	/// <summary>The object at path under parent (null: a new root), made where it is missing.</summary>
	public static GameObject Node(Transform parent, string path)
	{
		foreach (string part in path.Split('/')) {
			Transform t = parent == null ? null : parent.FindChild(part);
			if (t == null) {
				t = new GameObject(part).transform;
				t.parent = parent;
			}
			parent = t;
		}
		return parent.gameObject;
	}

	public static T Add<T>(Transform parent, string path) where T : Component, new()
	{
		return Node(parent, path).AddComponent<T>();
	}

	/// <summary>
	/// Adds T at path and gives each of its empty label, sprite, object and transform fields a
	/// child object named after the field, as the scene's references would.
	/// </summary>
	public static T Build<T>(Transform parent, string path) where T : MonoBehaviour, new()
	{
		T component = Add<T>(parent, path);
		foreach (FieldInfo f in typeof(T).GetFields()) {
			if (f.GetValue(component) != null) continue;
			Transform at = component.transform;
			if (f.FieldType == typeof(UILabel)) f.SetValue(component, Add<UILabel>(at, f.Name));
			if (f.FieldType == typeof(UISprite)) f.SetValue(component, Add<UISprite>(at, f.Name));
			if (f.FieldType == typeof(GameObject)) f.SetValue(component, Node(at, f.Name));
			if (f.FieldType == typeof(Transform)) f.SetValue(component, Node(at, f.Name).transform);
		}
		return component;
	}

	/// <summary>A root that stays asleep until Wake, as a scene before it is loaded.</summary>
	public static Transform Scene(string sceneName)
	{
		SceneManager.LoadScene(sceneName);
		var root = new GameObject("UI Root");
		root.SetActive(false);
		return root.transform;
	}

	public static void Wake(Transform root)
	{
		root.gameObject.SetActive(true);
	}

	/// <summary>A blank clip under each Sounds/ path that the game plays.</summary>
	public static void StoreBlankSounds()
	{
		foreach (FieldInfo f in typeof(CommonConst).GetFields()) {
			string folder = f.Name.StartsWith("BGM_") ? "Sounds/Bgm/" : f.Name.StartsWith("SE_") ? "Sounds/Se/" : null;
			if (folder != null) Resources.Add(folder + f.GetValue(null), new AudioClip { name = (string)f.GetValue(null) });
		}
	}

	/// <summary>A blank model with its SausageSetting, as each sausage prefab is, built asleep.</summary>
	public static GameObject BlankModel(int sausageNo, string modelName)
	{
		var model = new GameObject(modelName);
		model.SetActive(false);
		GameObject mesh = Node(model.transform, modelName);
		mesh.AddComponent<SkinnedMeshRenderer>();
		var setting = model.AddComponent<SausageSetting>();
		setting.sausageNo = sausageNo;
		setting.mesh = new[] { mesh };
		setting.particle = setting.maxUpdateParticle = setting.maxUpdateMesh = new GameObject[0];
		return model;
	}

	/// <summary>A blank prefab under each SausageData.PrefabName, and the collabo rig.</summary>
	public static void StoreBlankPrefabs()
	{
		foreach (SausageData data in CommonConst.SAUSAGE_DATA_LIST) {
			GameObject model = BlankModel(data.No, data.PrefabName.Substring(data.PrefabName.LastIndexOf('/') + 1));
			// The corn dog's skewer, which the collection shows.
			if (data.No == 33) Node(model.transform, "Americandog/americandog/kushi").SetActive(false);
			Resources.Add(data.PrefabName, model);
		}
		// The collabo rig that the select screen hangs sausage No 37 on.
		var rig = new GameObject("party3");
		rig.SetActive(false);
		Node(rig.transform, "brenda_frank/Frank_Brenda_Global_Pos/Frank_Ctrl_Main/Frank_Joint_05");
		Resources.Add("Prefabs/Sausage/party3", rig);
	}

	/// <summary>The first scene's "GameMain", with the managers that the game finds through ManagerBase.</summary>
	public static GameObject BootGameMain()
	{
		var main = new GameObject("GameMain");
		main.SetActive(false);
		main.AddComponent<GameMain>();
		main.AddComponent<PlayerData>();
		main.AddComponent<SoundManager>();
		main.AddComponent<AdManager>();
		main.SetActive(true);
		return main;
	}

	/// <summary>The Collection screen: the card list with its template card, and the detail window.</summary>
	public static CollectionManager BuildCollection()
	{
		Transform root = Scene("Collection");
		var manager = Build<CollectionManager>(root, "Collection");
		manager.rockMaterial = new Material { name = "rock" };
		manager.blur = Add<UnityStandardAssets.ImageEffects.Blur>(root, "Camera");
		manager.collectionTran.gameObject.AddComponent<UIGrid>();
		manager.collectionTran.gameObject.AddComponent<UIScrollView>();
		manager.collectionTran.gameObject.AddComponent<UIPanel>().width = 1136f;

		Transform card = manager.template.transform;
		card.parent = manager.collectionTran;
		Node(card, "Sausage/PlayerSausage");
		Add<UILabel>(card, "RareSprite/RareLabel");
		Add<UISprite>(card, "RareSprite");
		Transform rock = Add<UISprite>(card, "Rock").transform;
		foreach (string rare in CommonConst.RARE_NAME) Add<UILabel>(rock, rare + "/CountLabel");
		Node(card, "GetBtn").SetActive(false);

		DetailWindowManager detail = manager.detailWindowManager = Build<DetailWindowManager>(manager.frontRoot.transform, "DetailWindow");
		detail.collectionManager = manager;
		detail.collectionCoinLabel = manager.coinLabel;
		detail.listScrollViewTran = manager.collectionTran;
		Node(detail.sausageTran, "fork");
		Node(detail.sausageTran, "kushi");
		Node(detail.transform, "ParticlePosition");
		detail.lapchon = BlankModel(15, "LapCheong");
		detail.lapchon.transform.parent = detail.sausageTran;
		detail.lapchon.SetActive(true);
		detail.updateBtn.AddComponent<BoxCollider>();
		detail.updateBtn.AddComponent<UISprite>();
		detail.updateLabel = Add<UILabel>(detail.updateBtn.transform, "Label");

		Wake(root);
		return manager;
	}
}
