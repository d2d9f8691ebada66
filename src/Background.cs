/*
 * Sets up and animates a field backdrop from a FieldInfoData and a distance value. InitBackground
 * fills the pools of field chips, clouds, trees and grass by cloning the first element of each
 * list, then picks sprites and colors for them. The sky color and each layer's on/off state and
 * tint come from option values in the data. Trees and grass are placed with random values seeded
 * from the distance, so the same distance gives the same layout, while clouds use unseeded random
 * values. UpdateBackground is meant to run each frame afterwards to drift the clouds, and does
 * nothing while the cloud group is inactive.
 */
using UnityEngine;
using System.Collections.Generic;
//==========================================================================================
public class Background : MonoBehaviour
{
	//==========================================================================================
	// 定数
	private const int FIELD_CHIP_NUM = 10;

	private const int CLOUD_NUM = 6;
	/// <summary>
	/// Clouds move this many local units per unit of deltaTime, so 0.005 units per second when
	/// deltaTime is in seconds.
	/// </summary>
	private const float CLOUD_SPEED = 5f / 1000;

	private const int TREE_NUM = 2;
	private const int GRASS_NUM = 4;

	//==========================================================================================
	// パブリック変数

	public SpriteRenderer		SKY;
	/// <summary>
	/// Must hold at least one chip; element 0 is the template that InitBackground clones and the
	/// anchor for the clones' x positions.
	/// </summary>
	public List<SpriteRenderer>	LIST_FIELD_CHIP;


	public GameObject			CLOUD_GROUP;
	public List<Sprite>			LIST_PIC_CLOUD;
	/// <summary>
	/// When clouds are enabled, element 0 is cloned until there are CLOUD_NUM entries, so the list
	/// must not be empty then.
	/// </summary>
	public List<SpriteRenderer>	LIST_CLOUD;

	public GameObject			TREE_GROUP;
	public List<Sprite>			LIST_PIC_TREE;
	public List<SpriteRenderer>	LIST_TREE;

	public GameObject			GRASS_GROUP;
	public List<Sprite>			LIST_PIC_GRASS;
	public List<SpriteRenderer>	LIST_GRASS;

	//==========================================================================================
	// プライベート変数
	private Sprite[]			mSpriteArray;

    //==========================================================================================
	// パブリック関数
	//==========================================================================================

	//==========================================================================================
	// 背景の初期化
	public void InitBackground(FieldInfoData info, int distance)
	{
		// フィールドチップを必要な数まで複製
		for (int i = LIST_FIELD_CHIP.Count; i < FIELD_CHIP_NUM; ++i) {
			// This loop only runs while the list is short of FIELD_CHIP_NUM, so repeated calls add
			// no more chips. Chip i is placed 0.318 per step to the right of chip 0, so chip 3
			// sits at chip0.x + 0.954.
			GameObject obj = GameObject.Instantiate(LIST_FIELD_CHIP[0].gameObject, Vector3.zero, Quaternion.identity);
			obj.transform.SetParent(LIST_FIELD_CHIP[0].transform.parent);
			MyGameobjectUtil.SetLocalScale(obj, 1, 1, 1);
			MyGameobjectUtil.SetLocalPositionXY(obj, LIST_FIELD_CHIP[0].transform.localPosition.x + 1f * 0.318f * i,LIST_FIELD_CHIP[0].transform.localPosition.y);
			var chip = obj.GetComponent<SpriteRenderer>();
			LIST_FIELD_CHIP.Add(chip);
		}

		// スプライトを用意
		if (mSpriteArray == null) {
			// The sheet is loaded on the first InitBackground and kept for later calls.
			mSpriteArray = Resources.LoadAll<Sprite>("Sprites/field_chip");
		}

		int index1 = info.GetPicIndex(distance, 1);
		int index2 = info.GetPicIndex(distance, 2);

		// The first chip takes part 0 and the last takes part 3. Inner chips alternate: odd
		// indices 1, 3, 5 and 7 use part 1, and even indices 2, 4, 6 and 8 use part 2.
		for (int i = 0; i < FIELD_CHIP_NUM; ++i) {
			switch (i) {
				case 0:
					LIST_FIELD_CHIP[i].sprite = mSpriteArray[info.GetPicIndex(distance, 0)];
					break;
				case FIELD_CHIP_NUM - 1:
					LIST_FIELD_CHIP[i].sprite = mSpriteArray[info.GetPicIndex(distance, 3)];
					break;
				default:
					LIST_FIELD_CHIP[i].sprite = mSpriteArray[i%2==1 ? index1 : index2];
					break;
			}
		}

		// 空の色を更新
		int value = info.GetOptionValueSkyColor();
		// Any out-of-range sky value, negative ones included, falls back to color id 9.
		if (value < 0 || value >= (int)ColorId.ID.NUM) {
			value = 9;
		}
		SKY.color = ColorMaster.GetColor((ColorId.ID)value);

		// 雲の色を更新
		SetCloudEnableFlg(info.GetOptionValueCloud());

		// 木の色を更新
		SetTreeEnableFlg(info.GetOptionValueTree(), distance);

		// 草の色を更新
		SetGrassEnableFlg(info.GetOptionValueGrass(), distance);
	}

	//==========================================================================================
	// 背景の更新
	public void UpdateBackground(float deltaTime)
	{
		if (CLOUD_GROUP.activeInHierarchy) {
			foreach (SpriteRenderer cloud in LIST_CLOUD) {
				Vector2 pos = cloud.transform.localPosition;
				pos.x -= CLOUD_SPEED * deltaTime;
				// A cloud that passes x = -1.6 wraps to 1.6, so the clouds keep cycling through
				// the same strip. Assigning the Vector2 back keeps y and sets z to 0.
				if (pos.x < -1.55f - 0.05f) {
					pos.x = 1.55f + 0.05f;
				}
				cloud.transform.localPosition = pos;
			}
		}
	}

	//==========================================================================================
	// プライベート関数

	//==========================================================================================
	/// 雲の色を更新
	private void SetCloudEnableFlg(int value)
	{
		// Any value above 0 enables clouds and also picks their tint through ConvertValue2ColorId.
		// A value of 0 or less only hides the group and leaves the clouds as they were.
		bool enableFlg = (value > 0);
		CLOUD_GROUP.SetActive(enableFlg);
		if (enableFlg) {
			for (int i = LIST_CLOUD.Count; i < CLOUD_NUM; ++i) {
				GameObject obj = GameObject.Instantiate(LIST_CLOUD[0].gameObject, Vector3.zero, Quaternion.identity);
				obj.transform.SetParent(LIST_CLOUD[0].transform.parent);
				MyGameobjectUtil.SetLocalScale(obj, 1, 1, 1);
				var cloud = obj.GetComponent<SpriteRenderer>();
				LIST_CLOUD.Add(cloud);
			}
			// Clouds are spaced 0.62 apart from -1.55, and each is jittered by up to ±0.2 in x and
			// ±0.05 in y, so cloud 5 lands near 1.55.
			for (int i = 0; i < CLOUD_NUM; ++i) {
				MyGameobjectUtil.SetLocalPositionXY(LIST_CLOUD[i].gameObject,
					-1.55f + 0.62f * i + RandomManager.Instance.GetFloatRand(-0.2f, 0.2f),
					RandomManager.Instance.GetFloatRand(-0.05f, 0.05f));
				// Sprites and positions are reshuffled on every InitBackground call, unlike trees
				// and grass.
				LIST_CLOUD[i].sprite = LIST_PIC_CLOUD[RandomManager.Instance.GetIntRand(0, LIST_PIC_CLOUD.Count)];
				LIST_CLOUD[i].color = ColorMaster.GetColor(ConvertValue2ColorId(value));
			}
		}
	}

	//==========================================================================================
	/// 木の色を更新
	private void SetTreeEnableFlg(int value, int distance)
	{
		bool enableFlg = (value > 0);
		TREE_GROUP.SetActive(enableFlg);
		if (enableFlg) {
			// Trees and grass, like clouds, need at least one list element as the clone template
			// whenever their layer is enabled.
			for (int i = LIST_TREE.Count; i < TREE_NUM; ++i) {
				GameObject obj = GameObject.Instantiate(LIST_TREE[0].gameObject, Vector3.zero, Quaternion.identity);
				obj.transform.SetParent(LIST_TREE[0].transform.parent);
				MyGameobjectUtil.SetLocalScale(obj, 1, 1, 1);
				var tree = obj.GetComponent<SpriteRenderer>();
				LIST_TREE.Add(tree);
			}
			// The 3.2-wide strip is split into one equal slot per tree. With two trees each slot
			// is 1.6 wide, starting at -1.55 and 0.05, and each tree is shifted by width times a
			// value seeded from distance + 100 * i.
			float width = 3.2f / LIST_TREE.Count;
			for (int i = 0; i < TREE_NUM; ++i) {
				MyGameobjectUtil.SetLocalPositionXY(LIST_TREE[i].gameObject,
					-1.55f + width * i + width * RandomManager.Instance.GetRandBySeed(distance + 100 * i),
					0);
				// The sprite choice has its own seed, distance + FIELD_CHIP_NUM * i, so it also
				// repeats for the same distance.
				LIST_TREE[i].sprite = LIST_PIC_TREE[RandomManager.Instance.GetIntRandBySeed(0, LIST_PIC_TREE.Count,  distance + FIELD_CHIP_NUM * i)];
				LIST_TREE[i].color = ColorMaster.GetColor(ConvertValue2ColorId(value));
			}
		}
	}

	//==========================================================================================
	/// 草の色を更新
	private void SetGrassEnableFlg(int value, int distance)
	{
		bool enableFlg = (value > 0);
		GRASS_GROUP.SetActive(enableFlg);
		if (enableFlg) {
			for (int i = LIST_GRASS.Count; i < GRASS_NUM; ++i) {
				GameObject obj = GameObject.Instantiate(LIST_GRASS[0].gameObject, Vector3.zero, Quaternion.identity);
				obj.transform.SetParent(LIST_GRASS[0].transform.parent);
				MyGameobjectUtil.SetLocalScale(obj, 1, 1, 1);
				var grass = obj.GetComponent<SpriteRenderer>();
				LIST_GRASS.Add(grass);
			}
			// Grass uses the same slot layout as the trees. With four patches each slot is 0.8
			// wide, and the slots start at -1.55, -0.75, 0.05 and 0.85.
			float width = 3.2f / LIST_GRASS.Count;
			for (int i = 0; i < GRASS_NUM; ++i) {
				MyGameobjectUtil.SetLocalPositionXY(LIST_GRASS[i].gameObject,
					-1.55f + width * i + width * RandomManager.Instance.GetRandBySeed(distance + 100 * i),
					0);
				LIST_GRASS[i].sprite = LIST_PIC_GRASS[RandomManager.Instance.GetIntRandBySeed(0, LIST_PIC_GRASS.Count, distance + FIELD_CHIP_NUM * i)];
				LIST_GRASS[i].color = ColorMaster.GetColor(ConvertValue2ColorId(value));
			}
		}
	}
	//==========================================================================================
	/// data value --> color id
	private ColorId.ID ConvertValue2ColorId(int value)
	{
		// Values 1 to 8 map to the eight background tints. Any other value, including anything
		// above 8, gives WHITE.
		switch (value) {
			case 1:  return ColorId.ID.BG_GRASS1_GREEN;
			case 2:  return ColorId.ID.BG_GRASS2_PINK;
			case 3:  return ColorId.ID.BG_GRASS3_DARKGREEN;
			case 4:  return ColorId.ID.BG_GRASS4_ORANGE;
			case 5:  return ColorId.ID.BG_GRASS5_WHITE;
			case 6:  return ColorId.ID.BG_GRASS6_RED;
			case 7:  return ColorId.ID.BG_GRASS7_ICE;
			case 8:  return ColorId.ID.BG_GRASS8_DRY;
		}
		return ColorId.ID.WHITE;
	}
}
