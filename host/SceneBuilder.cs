using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Builds a scene the way its scene file would: from the manager class, it creates the object each
/// public field points to, and theirs, by reflection. The tables below hold what reflection
/// cannot know (../shared/SCENES.md): which objects are shared under several fields, which
/// components share an object, colliders, list templates and start states.
/// </summary>
public static class SceneBuilder
{
	/// <summary>Game types with one object in each scene, whatever field points to them,
	/// unless listed in PER_FIELD.</summary>
	static readonly HashSet<string> PER_FIELD = new HashSet<string> {
		"BitmapFont", "ObjActiveEffector", "BlinkPanel", "DetailInfoLine", "EquipSelectButton", "EquipSetButton",
		"ShopSelectButton", "UnitMonster", "UnitGem", "UnitBuilding", "DamageLabel", "Effect", "DropEffect",
		"SwitchLocalizationObj", "RoomUnit",
	};

	/// <summary>Fields that name one of two LifeBoards.</summary>
	static readonly Dictionary<string, string> LIFE_BOARDS = new Dictionary<string, string> {
		{ "LIFE_BOARD", "main" }, { "MAIN_LIFE_BOARD", "main" }, { "HOUSE_LIFE_BOARD", "house" }, { "MY_LIFE_BOARD", "house" },
	};

	/// <summary>Boards that sit inside another board.</summary>
	static readonly Dictionary<string, string> INSIDE = new Dictionary<string, string> {
		{ "ShopSelectBoard", "RoomBoard" }, { "WarpInputBoard", "RoomBoard" }, { "HouseServiceBoard", "RoomBoard" },
		{ "ApologyBoard", "RoomBoard" }, { "EquipChangeBoard", "RoomBoard" }, { "EquipSetBoard", "RoomBoard" },
		{ "RoomBackPanel", "RoomBoard" }, { "LifeBoard.house", "HouseServiceBoard" },
		{ "EquipInfoBoard", "ShopSelectBoard" },
	};

	/// <summary>Objects whose open state is their active state: inactive at start.</summary>
	static readonly HashSet<string> CLOSED = new HashSet<string> {
		"RoomBoard", "ShopSelectBoard", "WarpInputBoard", "HouseServiceBoard", "ApologyBoard", "EquipChangeBoard",
		"EquipSetBoard", "RoomBackPanel", "StPtAssignmentBoard", "AutoPtAssignmentBoard", "OptionBoard",
		"DetailInfoBoard", "RallatiaBoard", "EnemyBoard", "BuildingEnterBoard", "DebugMenuBoard", "CreditPanel",
		"FlashPanel", "BlinkPanel",
		"MenuPanel.IMG_BACK_SCREEN", "MenuPanel.OAE_MENU_LIST_BOARD", "HudInfoBoard.TXT_FIELD_NAME_MAIN",
		"HudInfoBoard.TXT_FIELD_NAME_SHADOW", "WorldManager.LIST_HIT_EFFECT", "WorldManager.LIST_DROP_EFFECT",
	};

	/// <summary>Objects that carry an ObjActiveEffector beside what their field names.</summary>
	static readonly HashSet<string> WITH_EFFECTOR = new HashSet<string> {
		"RoomBoard", "BuildingEnterBoard", "EnemyBoard", "DetailInfoBoard", "OptionBoard", "RallatiaBoard",
		"StPtAssignmentBoard", "AutoPtAssignmentBoard", "EquipChangeBoard", "EquipSetBoard",
		"RoomBoard.BF_ROOM_GOLD", "WarpInputBoard.IMG_BUILDING_ICON", "EquipChangeBoard.IMG_HERO_WEAPON",
		"EquipChangeBoard.IMG_HERO_ARMOR", "EquipChangeBoard.IMG_HERO_SHIELD", "EquipChangeBoard.IMG_PET_BODY",
		"EquipSetBoard.IMG_HERO_WEAPON", "EquipSetBoard.IMG_HERO_ARMOR", "EquipSetBoard.IMG_HERO_SHIELD",
		"EquipSetBoard.IMG_PET_BODY", "RoomUnit.IMG_WEAPON", "RoomUnit.IMG_ARMOR", "RoomUnit.IMG_SHIELD",
		"RoomUnit.IMG_ACCESSORY", "RoomUnit.IMG_PET",
	};

	/// <summary>Lists filled in the scene rather than cloned from a template, and their length.</summary>
	static readonly Dictionary<string, int> FILLED = new Dictionary<string, int> {
		{ "TitleSceneManager.LIST_SAVE_IDX_BTN", 5 }, { "WarpInputBoard.LIST_SPRITE_BUILDING_ICON", 10 },
		{ "UnitBuilding.LIST_PIC_ICON", 9 },
	};

	/// <summary>The pieces the world's units stand on: they share LandOffset's object.</summary>
	static readonly HashSet<string> ON_LAND = new HashSet<string> {
		"UnitHero", "WorldManager.UNIT_BUILDING", "WorldManager.FLOOR_EDGE", "WorldManager.LIST_UNIT_MNS",
		"WorldManager.LIST_UNIT_GEM", "WorldManager.LIST_DMG_LBL", "WorldManager.LIST_HIT_EFFECT",
		"WorldManager.LIST_DROP_EFFECT", "UnitHero.UNIT_PET",
	};

	/// <summary>Width of a unit's collider box before its object's scale (one pixel of art).</summary>
	const float COLLIDER_UNIT = 0.01f;
	/// <summary>Scale of the hero's and the buildings' colliders; monsters set their own.</summary>
	const float HERO_COLLIDER_SCALE = 8f;
	const float BUILDING_COLLIDER_SCALE = 16f;

	static Assembly mGame;
	static Dictionary<string, Component> mShared;
	static GameObject mRoot;
	static GameObject mPrefabImage;

	/// <summary>Builds the named scene from its manager class.</summary>
	public static void Build(string scene)
	{
		mGame = typeof(Global).Assembly;
		mShared = new Dictionary<string, Component>();
		mRoot = new GameObject(scene, typeof(RectTransform));
		mPrefabImage = null;
		if (scene == "FieldScene") {
			// The cameras come first: the main one is Camera.main.
			Shared(mGame.GetType("MainCamera")).gameObject.AddComponent<Camera>();
			Shared(mGame.GetType("BackCamera")).gameObject.AddComponent<Camera>();
		}
		Shared(mGame.GetType(scene + "Manager"));
		if (scene == "FieldScene") {
			// Held by no field: its open button sits on the menu's debug button.
			Shared(mGame.GetType("DebugMenuBoard"));
		}
		foreach (var shared in mShared.ToList()) {
			if (INSIDE.TryGetValue(shared.Key, out string outer) && mShared.TryGetValue(outer, out Component board)) {
				shared.Value.transform.SetParent(board.transform);
			}
			if (CLOSED.Contains(shared.Key)) shared.Value.gameObject.SetActive(false);
		}
		if (mShared.TryGetValue("LogBoard", out Component log)) {
			GameObject board = (GameObject)Field(log, "BOARD");
			board.transform.localPosition = new Vector3(0, -130.5f, 0);
		}
		if (mShared.TryGetValue("FieldMoveCurtain", out Component curtain)) {
			GameObject obj = (GameObject)Field(curtain, "CURTAIN");
			obj.transform.localScale = new Vector3(0, 1, 1);
		}
	}

	static object Field(Component c, string name) { return c.GetType().GetField(name).GetValue(c); }

	/// <summary>The scene's one object of a game type, made on first use.</summary>
	static Component Shared(Type type)
	{
		if (mShared.TryGetValue(type.Name, out Component c)) return c;
		c = Make(type, mRoot.transform, type.Name);
		mShared[type.Name] = c;
		Fill(c);
		return c;
	}

	static Component Make(Type type, Transform parent, string name)
	{
		var go = new GameObject(name, typeof(RectTransform));
		go.transform.SetParent(parent);
		if (typeof(Button).IsAssignableFrom(type)) go.AddComponent<Image>();
		Component c = go.AddComponent(type);
		if (WITH_EFFECTOR.Contains(type.Name)) go.AddComponent(mGame.GetType("ObjActiveEffector"));
		return c;
	}

	/// <summary>Sets every public reference field of a game component that is still empty.</summary>
	static void Fill(Component holder)
	{
		Type ht = holder.GetType();
		if (ht.Assembly != mGame) return;
		foreach (FieldInfo f in ht.GetFields(BindingFlags.Instance | BindingFlags.Public)) {
			string key = f.DeclaringType.Name + "." + f.Name;
			string own = ht.Name + "." + f.Name;
			object value = f.GetValue(holder);
			Type ft = f.FieldType;
			if (ft == typeof(Sprite)) {
				if (value == null) f.SetValue(holder, new Sprite { name = f.Name });
			} else if (typeof(Component).IsAssignableFrom(ft) || ft == typeof(GameObject)) {
				if (value == null || (value is UnityEngine.Object o && !o)) f.SetValue(holder, Resolve(holder, f, ft, own, key));
			} else if (ft.IsGenericType && ft.GetGenericTypeDefinition() == typeof(List<>)) {
				var list = (IList)value ?? (IList)Activator.CreateInstance(ft);
				f.SetValue(holder, list);
				if (list.Count > 0) continue;
				Type et = ft.GetGenericArguments()[0];
				int count = FILLED.TryGetValue(own, out int n) ? n : 1;
				if (et == typeof(Sprite)) {
					for (int i = 0; i < Math.Max(count, 10); i++) list.Add(new Sprite { name = f.Name + "_" + i });
					continue;
				}
				for (int i = 0; i < count; i++) {
					Component e = Make(et, holder.transform, f.Name + (count > 1 ? "_" + i : ""));
					if (own == "LogBoard.LIST_TXT_LINE") new GameObject("ICON", typeof(RectTransform), typeof(Image)).transform.SetParent(e.transform);
					Place(e, own, key);
					Fill(e);
					list.Add(e);
				}
			}
		}
	}

	static object Resolve(Component holder, FieldInfo f, Type ft, string own, string key)
	{
		if (f.Name == "PREFAB_IMAGE_OBJECT") {
			// The glyph prefab: an asset outside the hierarchy of any font.
			if (mPrefabImage == null) {
				mPrefabImage = new GameObject("PREFAB_IMAGE_OBJECT", typeof(RectTransform));
				mPrefabImage.transform.SetParent(mRoot.transform);
				mPrefabImage.AddComponent<Image>();
			}
			return mPrefabImage;
		}
		if (ft == typeof(GameObject)) {
			var go = new GameObject(f.Name, typeof(RectTransform));
			go.transform.SetParent(holder.transform);
			if (CLOSED.Contains(own)) go.SetActive(false);
			return go;
		}
		if (ft.Assembly == mGame && ft.Name == "LifeBoard") {
			string which = LIFE_BOARDS[f.Name];
			if (!mShared.TryGetValue("LifeBoard." + which, out Component board)) {
				board = Make(ft, mRoot.transform, "LifeBoard_" + which);
				mShared["LifeBoard." + which] = board;
				Fill(board);
			}
			return board;
		}
		if (ft.Assembly == mGame && !PER_FIELD.Contains(ft.Name)) {
			Component shared = Shared(ft);
			Place(shared, ft.Name, ft.Name);
			return shared;
		}
		Component c = Make(ft, holder.transform, f.Name);
		if (WITH_EFFECTOR.Contains(own)) c.gameObject.AddComponent(mGame.GetType("ObjActiveEffector"));
		if (f.Name == "BODY_COLLIDER") {
			MakeCollider(holder, c);
		} else {
			Place(c, own, key);
			Fill(c);
		}
		return c;
	}

	/// <summary>Puts a unit under LandOffset's object, and closes a closed template.</summary>
	static void Place(Component c, string own, string key)
	{
		if (ON_LAND.Contains(own) || ON_LAND.Contains(key) || ON_LAND.Contains(c.GetType().Name)) {
			Component land = Shared(mGame.GetType("LandOffset"));
			c.transform.SetParent(land.transform);
		}
		if (CLOSED.Contains(own) || CLOSED.Contains(key)) c.gameObject.SetActive(false);
	}

	/// <summary>A unit's body collider: a sprite that carries the trigger box and a BodyCollider
	/// pointing at its unit (a monster's sits under its BODY_GROUP; the pet's has none).</summary>
	static void MakeCollider(Component unit, Component sprite)
	{
		string unitType = unit.GetType().Name;
		GameObject bodyGroup = (GameObject)unit.GetType().GetField("BODY_GROUP").GetValue(unit);
		if (bodyGroup == null) {
			bodyGroup = new GameObject("BODY_GROUP", typeof(RectTransform));
			bodyGroup.transform.SetParent(unit.transform);
			unit.GetType().GetField("BODY_GROUP").SetValue(unit, bodyGroup);
		}
		if (unitType == "UnitMonster") sprite.transform.SetParent(bodyGroup.transform);
		BoxCollider2D box = sprite.gameObject.AddComponent<BoxCollider2D>();
		box.size = new Vector2(COLLIDER_UNIT, COLLIDER_UNIT);
		if (unitType == "UnitHero") sprite.transform.localScale = new Vector3(HERO_COLLIDER_SCALE, HERO_COLLIDER_SCALE, 1);
		if (unitType == "UnitBuilding") sprite.transform.localScale = new Vector3(BUILDING_COLLIDER_SCALE, BUILDING_COLLIDER_SCALE, 1);
		if (unit.gameObject.name == "UNIT_PET") return;
		Component body = sprite.gameObject.AddComponent(mGame.GetType("BodyCollider"));
		string userField = unitType == "UnitHero" ? "USER_HERO" : unitType == "UnitMonster" ? "USER_MONSTER" :
			unitType == "UnitBuilding" ? "USER_BUILDING" : "USER_GEM";
		body.GetType().GetField(userField).SetValue(body, unit);
		if (unitType == "UnitHero") {
			body.GetType().GetField("WORLD_MANAGER").SetValue(body, Shared(mGame.GetType("WorldManager")));
		}
	}
}
