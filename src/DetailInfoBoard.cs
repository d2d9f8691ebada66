/*
 * Builds a scrolling breakdown of a hero's stats out of a pool of reusable DetailInfoLine rows.
 * OpenDetailInfoBoard fills every row through UpdateDetailInfos before showing the board, animated
 * by an ObjActiveEffector when one is attached. UpdateDetailInfos walks fixed sections in order
 * (skills, movement, then HP, attack, defense, intelligence, mental, speed and lucky) and asks
 * GetLine for each row by a running row index and a visual slot. GetLine clones the first row when
 * the pool runs short and places rows LINE_HEIGHT apart. Each stat's listed sources are summed and
 * compared with the hero's final value to find the skill bonus.
 */
using UnityEngine;
using System.Collections.Generic;

public class DetailInfoBoard : MonoBehaviour {

    /// <summary>
    /// Vertical distance in local units between two row slots; both row placement in GetLine and
    /// the content height at the end of UpdateDetailInfos scale with it.
    /// </summary>
    private const float LINE_HEIGHT = 7f;

    public UnitHero UNIT_HERO;
    /// <summary>
    /// Row pool. Element 0 is the template that GetLine clones and the anchor that every other row
    /// is placed from, so the list must hold at least one row; the pool only grows.
    /// </summary>
    public List<DetailInfoLine> LIST_LINE;
    /// <summary>
    /// Gem icons are not rows; each is moved to the height of its gem row after that row is placed.
    /// </summary>
    public GameObject IMG_RUBY;
    public GameObject IMG_DIAMOND;
    public GameObject IMG_AMETHYST;
    public GameObject IMG_EMERALD;
    public GameObject IMG_AQUAMARINE;
    public GameObject IMG_ROSEQUARTZ;
    /// <summary>
    /// Its height is set from the number of slots used, so the scroll area fits the rows.
    /// </summary>
    public RectTransform CONTENT_RECT;

    /// <summary>
    /// activeInHierarchy is also false when a parent object is inactive, not only when this object
    /// is.
    /// </summary>
    public bool IsOpenDetailInfoBoard(){
        return gameObject.activeInHierarchy;
    }
    public void OpenDetailInfoBoard(){
        // Rows are filled before the board is shown so it never appears with the previous hero's
        // numbers.
        UpdateDetailInfos();
        ObjActiveEffector oa = GetComponent<ObjActiveEffector>();
        if(oa != null){
            // With an effector the board opens by animating its Y scale; without one it is simply
            // activated.
            oa.ToActive(ObjActiveEffector.TYPE.SCALE_Y, 1f, 0f, 0.2f);
        } else{
            gameObject.SetActive(true);
        }
    }
    public void CloseDetailInfoBoard(){
        ObjActiveEffector oa = GetComponent<ObjActiveEffector>();
        if(oa != null){
            // Closing uses the same Y-scale effect with a shorter duration than opening.
            oa.ToDisable(ObjActiveEffector.TYPE.SCALE_Y, 1f, 0f, 0.1f);
        } else{
            gameObject.SetActive(false);
        }
    }

    
    /// <summary>
    /// Rebuilds all rows from the hero's status and the player's save data. Each section repeats
    /// one pattern: header row, base-point row, equipment rows, optional accessory and pet rows,
    /// gem row, optional skill row, total row.
    /// </summary>
    private void UpdateDetailInfos(){
        HeroStatusData st = UNIT_HERO.GetStatusData();
        PlayerSaveData sd = Global.Instance.GetPlayerSD();
        // Count of rows taken from the pool; each GetLine call uses one.
        int index = 0;
        // Count of visual slots. It also advances for blank gaps between sections that take no
        // row, so it is always at least index.
        int lineNum = 0;
        long value = 0;
        bool eng = Global.Instance.IsEnglish();

        // label
        string skillLabel = eng ? "ＳＫＩＬＬ" : "発動スキル";
        string hpLabel = eng ? "ＨＰ" : "最大ＨＰ";
        string attackLabel = eng ? "ＡＴＴＡＣＫ" : "物理攻撃力";
        string defenseLabel = eng ? "ＤＥＦＥＮＳＥ" : "物理防御力";
        string intelligenceLabel = eng ? "ＩＮＴＥＬＬＩＧＥＮＣＥ" : "属性攻撃力";
        string mentalLabel = eng ? "ＭＥＮＴＡＬ" : "属性防御力";
        string speedLabel = eng ? "ＳＰＥＥＤ" : "速さ";
        string luckyLabel = eng ? "ＬＵＣＫＹ" : "運気";

        string hpFormula = eng ? "　ＶＩＴ×５０" : "　体力×５０";
        string attackFormula = eng ? "　ＰＯＷ×１０" : "　腕力×１０";
        string defenseFormula = eng ? "　ＶＩＴ×１０" : "　体力×１０";
        string intelligenceFormula = eng ? "　ＩＮＴ×１０" : "　知力×１０";
        string speedFormula = eng ? "　ＳＰＤ×１０" : "　敏捷×１０";
        string luckyFormula = eng ? "　ＬＵＫ×１０" : "　幸運×１０";

        string weaponLabel = eng ? "　ＷＥＡＰＯＮ" : "　武器性能";
        string armorLabel = eng ? "　ＡＲＭＯＲ" : "　防具性能";
        string shieldLabel = eng ? "　ＳＨＩＥＬＤ" : "　盾性能";
        string accessLabel = eng ? "　ＯＲＮＡＭＥＮＴ" : "　装飾性能";
        string petLabel = eng ? "　ＰＥＴ" : "　ペット性能";
        string rubyLabel = eng ? "　ＲＵＢＹ" : "　ルビー所持数";
        string diamondLabel = eng ? "　ＤＩＡＭＯＮＤ" : "　ダイアモンド所持数";
        string amethystLabel = eng ? "　ＡＭＥＴＨＹＳＴ" : "　アメジスト所持数";
        string emeraldLabel = eng ? "　ＥＭＥＲＡＬＤ" : "　エメラルド所持数";
        string aquamarineLabel = eng ? "　ＡＱＵＡＭＡＲＩＮＥ" : "　アクアマリン所持数";
        string rosequartzLabel = eng ? "　ＲＯＳＥＱＵＡＲＴＺ" : "　ローズクォーツ所持数";
        string skillLabel2 = eng ? "　ＳＫＩＬＬ" : "　スキル効果";
        string totalLabel = eng ? "　ＴＯＴＡＬ" : "　合計";
        string weightLabel = eng ? "ＷＥＩＧＨＴ" : "重さ";
        string moveSpeedLabel = eng ? "　ＭＯＶＥ" : "　移動速度";
        string tackleLabel = eng ? "　ＴＡＣＫＬＥ" : "　衝突耐性";

        // skill
        GetLine(index++, lineNum++).InitDetailInfoLine(skillLabel, string.Empty);
        // Three skill slots are checked. Slots whose id is ZERO add no rows, and each filled slot
        // adds two: its name and its description.
        for(int cnt = 0; cnt < 3; cnt++){
            if(st.GetSkillParam(cnt).mSkillId != SkillId.ID.ZERO){
                GetLine(index++, lineNum++).InitDetailInfoLine
                    ("・" + st.GetSkillParam(cnt).CreateNameStr(eng,st.GetSkillLevel(cnt)), string.Empty);
                GetLine(index++, lineNum++).InitDetailInfoLine
                    ((eng ? " " : "　　") + (eng ? st.GetSkillParam(cnt).mInfoEng : st.GetSkillParam(cnt).mInfoJpn), string.Empty);
            }
        }
        // Blank gap: a slot is skipped but no row is used, leaving an empty space before the next
        // section.
        lineNum++;

        // move param(weight)
        GetLine(index++, lineNum++).InitDetailInfoLine(weightLabel, string.Empty + st.GetWeightValue());
        GetLine(index++, lineNum++).InitDetailInfoLine(moveSpeedLabel, "Lv" + st.GetMoveSpeedLevel());
        GetLine(index++, lineNum++).InitDetailInfoLine(tackleLabel, "Lv" + st.GetTackleLevel());
        lineNum++;

        // max hp
        long hp = 0;
        GetLine(index++, lineNum++).InitDetailInfoLine(hpLabel, string.Empty);
        // Base HP is VIT × 50 (×10 then ×5), matching the hpFormula label; for example VIT 12
        // gives 600.
        value = st.GetStPt(StPointId.ID.VIT) * 10 * 5;
        hp += value;
        GetLine(index++, lineNum++).InitDetailInfoLine(hpFormula, string.Empty + value);
        value = GetAccessoryValue(st, StatusId.ID.HP);
        hp += value;
        // Accessory and pet amounts are added to the running sum whatever their sign, but a row
        // appears only when the amount is positive.
        if(value > 0){
            GetLine(index++, lineNum++).InitDetailInfoLine(accessLabel, "+" + value);
        }
        value = GetPetValue(st, StatusId.ID.HP);
        hp += value;
        if(value > 0){
            GetLine(index++, lineNum++).InitDetailInfoLine(petLabel, "+" + value);
        }
        // Whatever part of the final HP the listed sources don't explain is shown as the skill
        // bonus. Example: final 900, listed 600 + 200 = 800, so value is 100 and the skill row
        // shows +100.
        value = st.GetStatusValue(StatusId.ID.HP) - hp;
        if(value > 0){
            GetLine(index++, lineNum++).InitDetailInfoLine(skillLabel2, "+" + value);
        }
        // value + hp always equals the final status value, so the total is right even when the
        // remainder is zero or negative and no skill row was shown.
        GetLine(index++, lineNum++).InitDetailInfoLine(totalLabel, string.Empty + (value + hp));
        lineNum++;

        // attack
        long atk = 0;
        GetLine(index++, lineNum++).InitDetailInfoLine(attackLabel, string.Empty);
        value = st.GetStPt(StPointId.ID.POW) * 10;
        atk += value;
        GetLine(index++, lineNum++).InitDetailInfoLine(attackFormula, string.Empty + value);
        // Attack adds a weapon row from weapon level and the weapon's physical ratio. Unlike
        // accessory and pet rows, it is shown even when zero.
        value = GameCalcUtil.CalcWeaponAttackValue(st.GetWeaponLevel(), st.GetWeaponParam().GetPhysicalAttackRatio());
        atk += value;
        GetLine(index++, lineNum++).InitDetailInfoLine(weaponLabel, "+" + value);
        value = GetAccessoryValue(st, StatusId.ID.ATK);
        atk += value;
        if(value > 0){
            GetLine(index++, lineNum++).InitDetailInfoLine(accessLabel, "+" + value);
        }
        value = GetPetValue(st, StatusId.ID.ATK);
        atk += value;
        if(value > 0){
            GetLine(index++, lineNum++).InitDetailInfoLine(petLabel, "+" + value);
        }
        // Gem amounts come from the player's save data, not from the hero's status.
        value = sd.GetGemValue(GemId.ID.RUBY);
        atk += value;
        // The gem row is held in a variable because its position, set inside GetLine, is read next
        // to line up the ruby icon.
        DetailInfoLine dil = GetLine(index++, lineNum++);
        dil.InitDetailInfoLine(rubyLabel, "+" + value);
        // Reads the row's local y only after GetLine has placed it.
        MyGameobjectUtil.SetLocalPositionY(IMG_RUBY, dil.transform.localPosition.y);
        value = st.GetStatusValue(StatusId.ID.ATK) - atk;
        if(value > 0){
            GetLine(index++, lineNum++).InitDetailInfoLine(skillLabel2, "+" + value);
        }
        GetLine(index++, lineNum++).InitDetailInfoLine(totalLabel, string.Empty + (value + atk));
        lineNum++;

        // defense
        long def = 0;
        GetLine(index++, lineNum++).InitDetailInfoLine(defenseLabel, string.Empty);
        value = st.GetStPt(StPointId.ID.VIT) * 10;
        def += value;
        GetLine(index++, lineNum++).InitDetailInfoLine(defenseFormula, string.Empty + value);
        // Defense has two equipment rows, armor and shield, both using their physical defense
        // ratios.
        value = GameCalcUtil.CalcArmorDefenseValue(st.GetArmorLevel(), st.GetArmorParam().GetPhysicalDefenseRatio());
        def += value;
        GetLine(index++, lineNum++).InitDetailInfoLine(armorLabel, "+" + value);
        value = GameCalcUtil.CalcShieldDefenseValue(st.GetShieldLevel(), st.GetShieldParam().GetPhysicalDefenseRatio());
        def += value;
        GetLine(index++, lineNum++).InitDetailInfoLine(shieldLabel, "+" + value);
        value = GetAccessoryValue(st, StatusId.ID.DEF);
        def += value;
        if(value > 0){
            GetLine(index++, lineNum++).InitDetailInfoLine(accessLabel, "+" + value);
        }
        value = GetPetValue(st, StatusId.ID.DEF);
        def += value;
        if(value > 0){
            GetLine(index++, lineNum++).InitDetailInfoLine(petLabel, "+" + value);
        }
        value = sd.GetGemValue(GemId.ID.DIAMOND);
        def += value;
        DetailInfoLine dil2 = GetLine(index++, lineNum++);
        dil2.InitDetailInfoLine(diamondLabel, "+" + value);
        MyGameobjectUtil.SetLocalPositionY(IMG_DIAMOND, dil2.transform.localPosition.y);
        value = st.GetStatusValue(StatusId.ID.DEF) - def;
        if(value > 0){
            GetLine(index++, lineNum++).InitDetailInfoLine(skillLabel2, "+" + value);
        }
        GetLine(index++, lineNum++).InitDetailInfoLine(totalLabel, string.Empty + (value + def));
        lineNum++;

        // intelligence
        long intel = 0;
        GetLine(index++, lineNum++).InitDetailInfoLine(intelligenceLabel, string.Empty);
        // Intelligence uses INT points and the weapon's elemental ratio, reusing the weapon label.
        value = st.GetStPt(StPointId.ID.INT) * 10;
        intel += value;
        GetLine(index++, lineNum++).InitDetailInfoLine(intelligenceFormula, string.Empty + value);
        value = GameCalcUtil.CalcWeaponAttackValue(st.GetWeaponLevel(), st.GetWeaponParam().GetElementalAttackRatio());
        intel += value;
        GetLine(index++, lineNum++).InitDetailInfoLine(weaponLabel, "+" + value);
        value = GetAccessoryValue(st, StatusId.ID.INT);
        intel += value;
        if(value > 0){
            GetLine(index++, lineNum++).InitDetailInfoLine(accessLabel, "+" + value);
        }
        value = GetPetValue(st, StatusId.ID.INT);
        intel += value;
        if(value > 0){
            GetLine(index++, lineNum++).InitDetailInfoLine(petLabel, "+" + value);
        }
        value = sd.GetGemValue(GemId.ID.AMETHYST);
        intel += value;
        DetailInfoLine dil3 = GetLine(index++, lineNum++);
        dil3.InitDetailInfoLine(amethystLabel, "+" + value);
        MyGameobjectUtil.SetLocalPositionY(IMG_AMETHYST, dil3.transform.localPosition.y);
        value = st.GetStatusValue(StatusId.ID.INT) - intel;
        if(value > 0){
            GetLine(index++, lineNum++).InitDetailInfoLine(skillLabel2, "+" + value);
        }
        GetLine(index++, lineNum++).InitDetailInfoLine(totalLabel, string.Empty + (value + intel));
        lineNum++;

        // mental
        long ment = 0;
        GetLine(index++, lineNum++).InitDetailInfoLine(mentalLabel, string.Empty);
        // Mental is also built from INT points and reuses the intelligence formula label; its
        // armor and shield rows use the elemental defense ratios.
        value = st.GetStPt(StPointId.ID.INT) * 10;
        ment += value;
        GetLine(index++, lineNum++).InitDetailInfoLine(intelligenceFormula, string.Empty + value);
        value = GameCalcUtil.CalcArmorDefenseValue(st.GetArmorLevel(), st.GetArmorParam().GetElementalDefenseRatio());
        ment += value;
        GetLine(index++, lineNum++).InitDetailInfoLine(armorLabel, "+" + value);
        value = GameCalcUtil.CalcShieldDefenseValue(st.GetShieldLevel(), st.GetShieldParam().GetElementalDefenseRatio());
        ment += value;
        GetLine(index++, lineNum++).InitDetailInfoLine(shieldLabel, "+" + value);
        value = GetAccessoryValue(st, StatusId.ID.MEN);
        ment += value;
        if(value > 0){
            GetLine(index++, lineNum++).InitDetailInfoLine(accessLabel, "+" + value);
        }
        value = GetPetValue(st, StatusId.ID.MEN);
        ment += value;
        if(value > 0){
            GetLine(index++, lineNum++).InitDetailInfoLine(petLabel, "+" + value);
        }
        value = sd.GetGemValue(GemId.ID.EMERALD);
        ment += value;
        DetailInfoLine dil4 = GetLine(index++, lineNum++);
        dil4.InitDetailInfoLine(emeraldLabel, "+" + value);
        MyGameobjectUtil.SetLocalPositionY(IMG_EMERALD, dil4.transform.localPosition.y);
        value = st.GetStatusValue(StatusId.ID.MEN) - ment;
        if(value > 0){
            GetLine(index++, lineNum++).InitDetailInfoLine(skillLabel2, "+" + value);
        }
        GetLine(index++, lineNum++).InitDetailInfoLine(totalLabel, string.Empty + (value + ment));
        lineNum++;

        // speed
        long spd = 0;
        GetLine(index++, lineNum++).InitDetailInfoLine(speedLabel, string.Empty);
        // Speed and lucky have no equipment rows, only base points, accessory, pet, gem and skill.
        value = st.GetStPt(StPointId.ID.SPD) * 10;
        spd += value;
        GetLine(index++, lineNum++).InitDetailInfoLine(speedFormula, string.Empty + value);
        value = GetAccessoryValue(st, StatusId.ID.SPD);
        spd += value;
        if(value > 0){
            GetLine(index++, lineNum++).InitDetailInfoLine(accessLabel, "+" + value);
        }
        value = GetPetValue(st, StatusId.ID.SPD);
        spd += value;
        if(value > 0){
            GetLine(index++, lineNum++).InitDetailInfoLine(petLabel, "+" + value);
        }
        value = sd.GetGemValue(GemId.ID.AQUAMARINE);
        spd += value;
        DetailInfoLine dil5 = GetLine(index++, lineNum++);
        dil5.InitDetailInfoLine(aquamarineLabel, "+" + value);
        MyGameobjectUtil.SetLocalPositionY(IMG_AQUAMARINE, dil5.transform.localPosition.y);
        value = st.GetStatusValue(StatusId.ID.SPD) - spd;
        if(value > 0){
            GetLine(index++, lineNum++).InitDetailInfoLine(skillLabel2, "+" + value);
        }
        GetLine(index++, lineNum++).InitDetailInfoLine(totalLabel, string.Empty + (value + spd));
        lineNum++;

        // lucky
        long luk = 0;
        GetLine(index++, lineNum++).InitDetailInfoLine(luckyLabel, string.Empty);
        value = st.GetStPt(StPointId.ID.LUK) * 10;
        luk += value;
        GetLine(index++, lineNum++).InitDetailInfoLine(luckyFormula, string.Empty + value);
        value = GetAccessoryValue(st, StatusId.ID.LUK);
        luk += value;
        if(value > 0){
            GetLine(index++, lineNum++).InitDetailInfoLine(accessLabel, "+" + value);
        }
        value = GetPetValue(st, StatusId.ID.LUK);
        luk += value;
        if(value > 0){
            GetLine(index++, lineNum++).InitDetailInfoLine(petLabel, "+" + value);
        }
        value = sd.GetGemValue(GemId.ID.ROSEQUARTZ);
        luk += value;
        DetailInfoLine dil6 = GetLine(index++, lineNum++);
        dil6.InitDetailInfoLine(rosequartzLabel, "+" + value);
        MyGameobjectUtil.SetLocalPositionY(IMG_ROSEQUARTZ, dil6.transform.localPosition.y);
        value = st.GetStatusValue(StatusId.ID.LUK) - luk;
        if(value > 0){
            GetLine(index++, lineNum++).InitDetailInfoLine(skillLabel2, "+" + value);
        }
        GetLine(index++, lineNum++).InitDetailInfoLine(totalLabel, string.Empty + (value + luk));
        lineNum++;

        // invisible the others
        for(int cnt = index; cnt < LIST_LINE.Count; cnt++){
            LIST_LINE[cnt].InitDetailInfoLine(string.Empty, string.Empty);
        }
        Vector2 vec2 = CONTENT_RECT.sizeDelta;
        // Height is 3.5 plus one LINE_HEIGHT per slot, gaps included; for example 40 slots gives
        // 3.5 + 280 = 283.5.
        vec2.y = 3.5f + LINE_HEIGHT * lineNum;
        CONTENT_RECT.sizeDelta = vec2;
    }
    /// <summary>
    /// Grows the pool until LIST_LINE[index] exists. The loop starts at Count-1, so it adds
    /// index-(Count-1) clones: with 30 rows and index 30 it adds one, and with index 29 it adds
    /// none.
    /// </summary>
    private DetailInfoLine GetLine(int index, int lineNum){
        for(int cnt = LIST_LINE.Count-1; cnt < index; cnt++){
            GameObject obj = (GameObject)Instantiate(LIST_LINE[0].gameObject, Vector3.zero, Quaternion.identity);
            // SetParent keeps the world transform by default, so the local scale is reset to 1
            // afterwards; position is set below.
            obj.transform.SetParent(LIST_LINE[0].transform.parent);
            MyGameobjectUtil.SetLocalScaleXY(obj, 1f,1f);
            DetailInfoLine dli = obj.GetComponent<DetailInfoLine>();
            LIST_LINE.Add(dli);
        }
        // Every row is placed relative to row 0. Row 0 is always requested with slot 0, so its own
        // y never shifts and stays a stable anchor. Converting the Vector2 back sets local z to 0.
        Vector2 vec2 = LIST_LINE[0].transform.localPosition;
        vec2.y -= lineNum * LINE_HEIGHT;
        LIST_LINE[index].transform.localPosition = vec2;
        return LIST_LINE[index];
    }
    /// <summary>
    /// Checks the accessory's first two ranked bonus stats. The first rank matching id gives the
    /// value, computed from accessory level and that stat's ratio with an HP flag; no match gives
    /// 0.
    /// </summary>
    private long GetAccessoryValue(HeroStatusData st, StatusId.ID id){
        for(int cnt = 0; cnt < 2; cnt++){
            StatusId.ID rank = st.GetAccessoryParam().GetAddStatusIdByRank(cnt);
            if(rank == id){
                int ratio = st.GetAccessoryParam().GetAddStatusRatio(rank);
                return GameCalcUtil.CalcAccessoryAddStatusValue(st.GetAccessoryLevel(), ratio, 
                                                                rank == StatusId.ID.HP);
            }
        }
        return 0;
    }
    /// <summary>
    /// Same lookup as GetAccessoryValue, but over the pet's three ranked stats, using pet level.
    /// </summary>
    private long GetPetValue(HeroStatusData st, StatusId.ID id){
        for(int cnt = 0; cnt < 3; cnt++){
            StatusId.ID rank = st.GetPetParam().GetPetStatusIdByRank(cnt);
            if(rank == id){
                int ratio = st.GetPetParam().GetPetStatusRatio(rank);
                return GameCalcUtil.CalcPetAddStatusValue(st.GetPetLevel(), ratio, 
                                                          rank == StatusId.ID.HP);
            }
        }
        return 0;
    }
}
