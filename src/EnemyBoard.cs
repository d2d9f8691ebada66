/*
 * Shows one monster's level, name, seven status values, five elemental values and current life.
 * InitEnemyBoard picks the Japanese or English label set and name widget. OpenEnemyBoard fills
 * every field from the monster's status data and then shows the board. UpdateEnemyLife redraws the
 * life bar and number for the monster held in mCurrentMonster. Closing clears that reference, so
 * life updates are ignored until the board is opened again.
 */
using UnityEngine;
using UnityEngine.UI;

public class EnemyBoard : MonoBehaviour{
    private const float OPEN_SPEED = 4f;
    
    public GameObject    LABELS_JPN;
    public GameObject    LABELS_ENG;
    public Image        IMG_LIFE_BAR;
    public BitmapFont   BSF_LEVEL;
    public BitmapFont   BSF_NAME;
    public Text          TXT_NAME;
    public BitmapFont   BSF_LIFE;
    public ObjActiveEffector OAE_LIFE;
    public BitmapFont BSF_HP_VALUE;
    public BitmapFont BSF_ATK_VALUE;
    public BitmapFont BSF_DEF_VALUE;
    public BitmapFont BSF_INT_VALUE;
    public BitmapFont BSF_MEN_VALUE;
    public BitmapFont BSF_SPD_VALUE;
    public BitmapFont BSF_LUK_VALUE;
    public BitmapFont BSF_FIRE_VALUE;
    public BitmapFont BSF_WATER_VALUE;
    public BitmapFont BSF_LEAF_VALUE;
    public BitmapFont BSF_LIGHT_VALUE;
    public BitmapFont BSF_DARK_VALUE;

    /// <summary>
    /// Null while the board is closed; set when it opens and used to skip reopening on the same
    /// monster.
    /// </summary>
    private UnitMonster mCurrentMonster = null;

    public void InitEnemyBoard(){
        bool eng = Global.Instance.IsEnglish();
        LABELS_JPN.SetActive(!eng);
        LABELS_ENG.SetActive(eng);
        // English names go to the bitmap font widget and Japanese names to the Text widget; only
        // the matching one is active.
        BSF_NAME.gameObject.SetActive(eng);
        TXT_NAME.gameObject.SetActive(!eng);
    }
    public bool IsOpenEnemyBoard(){
        return gameObject.activeInHierarchy;
    }
    public void OpenEnemyBoard(UnitMonster mns){
        // Reopening on the monster already shown returns early, so fields are not rewritten and
        // the open animation does not replay.
        if(mCurrentMonster == mns){
            return;
        }
        mCurrentMonster = mns;
        bool eng = Global.Instance.IsEnglish();
        MonsterStatusData st = mns.GetStatusData();
        SetLevel(st.GetLevel());
        SetName(eng, eng ? st.GetParam().mNameEng : st.GetParam().mNameJpn);
        SetStatus(StatusId.ID.HP, st.GetStatusValue(StatusId.ID.HP));
        SetStatus(StatusId.ID.ATK, st.GetStatusValue(StatusId.ID.ATK));
        SetStatus(StatusId.ID.DEF, st.GetStatusValue(StatusId.ID.DEF));
        SetStatus(StatusId.ID.INT, st.GetStatusValue(StatusId.ID.INT));
        SetStatus(StatusId.ID.MEN, st.GetStatusValue(StatusId.ID.MEN));
        SetStatus(StatusId.ID.SPD, st.GetStatusValue(StatusId.ID.SPD));
        SetStatus(StatusId.ID.LUK, st.GetStatusValue(StatusId.ID.LUK));
        SetElemental(ElementalId.ID.FIRE, st.GetParam().GetElemental(ElementalId.ID.FIRE));
        SetElemental(ElementalId.ID.WATER, st.GetParam().GetElemental(ElementalId.ID.WATER));
        SetElemental(ElementalId.ID.LEAF, st.GetParam().GetElemental(ElementalId.ID.LEAF));
        SetElemental(ElementalId.ID.LIGHT, st.GetParam().GetElemental(ElementalId.ID.LIGHT));
        SetElemental(ElementalId.ID.DARK, st.GetParam().GetElemental(ElementalId.ID.DARK));
        // The damage argument is not read; passing 0 just draws the bar and number from the
        // monster's current life.
        UpdateEnemyLife(0);
        ObjActiveEffector oa = GetComponent<ObjActiveEffector>();
        if(oa != null){
            oa.ToActive(ObjActiveEffector.TYPE.SCALE_X, 1f, 0f, 0.3f);
        } else{
            gameObject.SetActive(true);
        }
    }
    public void CloseEnemyBoard(bool instant){
        // Cleared first so later life updates are ignored and the next open refills even for the
        // same monster.
        mCurrentMonster = null;
        ObjActiveEffector oa = GetComponent<ObjActiveEffector>();
        // An instant close, or a board without an effector, is deactivated at once with no
        // animation.
        if(!instant && oa != null){
            oa.ToDisable(ObjActiveEffector.TYPE.SCALE_X, 1f, 0f, 0.3f);
        } else{
            gameObject.SetActive(false);
        }
    }
    public void UpdateEnemyLife(long damage){
        if(mCurrentMonster == null){
            return;
        }
        // The bar's X scale is set to the life ratio, so a ratio of 0.25 shows a quarter-width
        // bar.
        MyGameobjectUtil.SetLocalScaleX(IMG_LIFE_BAR.gameObject, mCurrentMonster.GetStatusData().GetLifeRatio());
        BSF_LIFE.UpdateString(MyLongUtil.Long2Str(mCurrentMonster.GetStatusData().GetLife()));
        // Animates the life number's Y scale each time life is updated.
        OAE_LIFE.ToActive(ObjActiveEffector.TYPE.SCALE_Y, 0.6f, 0f, 0.3f);
    }
    private void SetLevel(int level){
        BSF_LEVEL.UpdateString("Lv" + level);
    }
    private void SetName(bool eng, string name){
        if(eng){
            BSF_NAME.UpdateString(name);
        } else{
            // Japanese names are cut to their first 8 characters, so a 10-character name loses its
            // last two; English names are never cut.
            if(name.Length > 8){
                name = name.Substring(0, 8);
            }
            TXT_NAME.text = name;
        }
    }
    /// <summary>
    /// Routes a formatted value to that stat's field; ids not listed are ignored.
    /// </summary>
    private void SetStatus(StatusId.ID id, long value){
        string str = MyLongUtil.Long2Str(value);
        switch(id){
            case StatusId.ID.HP:    BSF_HP_VALUE.UpdateString(str);    break;
            case StatusId.ID.ATK:   BSF_ATK_VALUE.UpdateString(str);    break;
            case StatusId.ID.DEF:   BSF_DEF_VALUE.UpdateString(str);    break;
            case StatusId.ID.INT:   BSF_INT_VALUE.UpdateString(str);    break;
            case StatusId.ID.MEN:   BSF_MEN_VALUE.UpdateString(str);    break;
            case StatusId.ID.SPD:   BSF_SPD_VALUE.UpdateString(str);    break;
            case StatusId.ID.LUK:   BSF_LUK_VALUE.UpdateString(str);    break;
        }
    }
    private void SetElemental(ElementalId.ID id, int value){
        string str = value + "";        switch(id){
            case ElementalId.ID.FIRE:   BSF_FIRE_VALUE.UpdateString(str);    break;
            case ElementalId.ID.WATER:  BSF_WATER_VALUE.UpdateString(str);    break;
            case ElementalId.ID.LEAF:   BSF_LEAF_VALUE.UpdateString(str);    break;
            case ElementalId.ID.LIGHT:  BSF_LIGHT_VALUE.UpdateString(str);    break;
            case ElementalId.ID.DARK:   BSF_DARK_VALUE.UpdateString(str);    break;
        }
    }
}
