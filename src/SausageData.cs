/*
 * Holds one sausage's fixed master values and turns some of them into the numbers used in play.
 * The constructor copies each argument into a serialized private field and the read-only
 * properties return them, except Name and Detail, which look up localized text by the sausage
 * number. The Calc properties and CalcSkillValue read the active scene name and the static
 * GameMain modes at each call. In the upgrade mode they replace the stored value with
 * CommonFunc.CalcUpdateValue for the player's saved level of this sausage, and the CalcNpc methods
 * do the same for a level the caller passes in.
 */
using System;
using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// ソーセージのベースのマスターデータ
/// </summary>
[Serializable]
public class SausageData
{
    /// <summary>
    /// The number is the key passed to PlayerData.GetSausageLevel and CommonFunc.CalcUpdateValue,
    /// and it is appended to the localization keys read by Name and Detail.
    /// </summary>
    [SerializeField] private int            no;                         //ソーセージNo.
    [SerializeField] private CommonConst.Rare rare;                     //レア度
    /// <summary>
    /// Stored by the constructor but not returned by the Name property, which reads localized text
    /// instead.
    /// </summary>
    [SerializeField] private string         name;                       //名前
    /// <summary>
    /// This value and the next two are returned as stored outside the upgrade mode; in that mode
    /// the matching Calc property returns CalcUpdateValue instead.
    /// </summary>
    [SerializeField] private float          maxHp;                      //最大HP
    [SerializeField] private float          attack;                     //攻撃力
    [SerializeField] private float          powerChargeSpeed;           //必殺技ゲージの溜まる量
    [SerializeField] private int            updateCount;                //進化回数
    [SerializeField] private float          updateMaxHp;                //追加の最大HP
    [SerializeField] private float          updateAttack;               //追加の攻撃力
    [SerializeField] private float          updatePowerChargeSpeed;     //追加の必殺技ゲージの溜まる量 
    [SerializeField] private float          attack1MoveValue;           //通常攻撃１のスライドの距離
    [SerializeField] private float          attack2MoveValue;           //通常攻撃２のスライドの距離
    /// <summary>
    /// Nothing in this class applies these two rates; they are only read through NpcHpRate and
    /// NpcAttackRate.
    /// </summary>
    [SerializeField] private float          npcHpRate;                  //NPCの倍率
    [SerializeField] private float          npcAttackRate;              //NPCの倍率
    [SerializeField] private int            coin;                       //ソーセージが持つチャリン
    [SerializeField] private int            spring;                     //ソーセージが持つスプリング
    [SerializeField] private string         hitSe1;                     //攻撃１の音
    [SerializeField] private string         hitSe2;                     //攻撃２の音
    [SerializeField] private float          swingPitch;                 //振った時の高さ
    [SerializeField] private string         sausageSkillName;           //ソーセージスキル名
    [SerializeField] private int            conditionType;              //条件の種類
    [SerializeField] private int            conditionValue;             //条件の値
    [SerializeField] private int            skillType;                  //スキルの種類
    /// <summary>
    /// The base value CalcSkillValue returns when none of its upgrade-mode cases apply.
    /// </summary>
    [SerializeField] private int            skillValue;                 //スキルの値
    [SerializeField] private int            updateSkillValue;           //追加のスキルの値
    [SerializeField] private int            destroyCount;               //合成の時に潰す数
    [SerializeField] private int            needCommonCount;            //コモンの合成に必要な数
    [SerializeField] private int            needRareCount;              //レアの合成に必要な数
    [SerializeField] private int            needEpicCount;              //エピックの合成に必要な数
    [SerializeField] private int            needLegendaryCount;         //レジェンドの合成に必要な数
    [SerializeField] private string         attackAction1;              //通常攻撃１モーションの名前
    [SerializeField] private string         attackAction2;              //通常攻撃２モーションの名前
    [SerializeField] private string         prefabName;                 //プレハブ名
    [SerializeField] private int            showType;                   //ガチャとコレクションで表示される内容

    private BattleManager.AttackType attackType;

    /// <summary>
    /// Arguments are assigned by position, and many neighbours share a type, so swapping two int or
    /// two float arguments at a call site still compiles; hit points, attack, charge speed and
    /// their update values arrive as int and are widened into float fields.
    /// </summary>
    public SausageData(int no
                        , int rare
                        , string name
                        , int maxHp
                        , int attack
                        , int powerChargeSpeed
                        , int updateCount
                        , int updateMaxHp
                        , int updateAttack
                        , int updatePowerChargeSpeed
                        , float attack1MoveValue
                        , float attack2MoveValue
                        , float npcHpRate
                        , float npcAttackRate
                        , int coin
                        , int spring
                        ,string hitSe1
                        ,string hitSe2
                        ,float swingPitch
                        ,string sausageSkillName
                        , int conditionType
                        , int conditionValue
                        , int skillType
                        , int skillValue
                        , int updateSkillValue
                        , int destroyCount
                        , int needCommonCount
                        , int needRareCount
                        , int needEpicCount
                        , int needLegendaryCount
                        , string attackAction1
                        , string attackAction2
                        , string prefabName
                        , int showType)
    {
        this.no = no;
        // C# accepts any int in this enum cast, so a value outside CommonConst.Rare is stored
        // unchanged.
        this.rare = (CommonConst.Rare)rare;
        this.name = name;
        this.maxHp = maxHp;
        this.attack = attack;
        this.powerChargeSpeed = powerChargeSpeed;
        this.updateCount = updateCount;
        this.updateMaxHp = updateMaxHp;
        this.updateAttack = updateAttack;
        this.updatePowerChargeSpeed = updatePowerChargeSpeed;
        this.attack1MoveValue = attack1MoveValue;
        this.attack2MoveValue = attack2MoveValue;
        this.npcHpRate = npcHpRate;
        this.npcAttackRate = npcAttackRate;
        this.coin = coin;
        this.spring = spring;
        this.hitSe1 = hitSe1;
        this.hitSe2 = hitSe2;
        this.swingPitch = swingPitch;
        this.sausageSkillName = sausageSkillName;
        this.conditionType = conditionType;
        this.conditionValue = conditionValue;
        this.skillType = skillType;
        this.skillValue = skillValue;
        this.updateSkillValue = updateSkillValue;
        this.destroyCount = destroyCount;
        this.needCommonCount = needCommonCount;
        this.needRareCount = needRareCount;
        this.needEpicCount = needEpicCount;
        this.needLegendaryCount = needLegendaryCount;
        this.attackAction1 = attackAction1;
        this.attackAction2 = attackAction2;
        this.prefabName = prefabName;
        this.showType = showType;
    }

    /// <summary>
    /// None of these properties has a setter, so after construction the values change only when
    /// Unity deserializes the serialized fields.
    /// </summary>
    public int No                   { get { return no; } }
    public CommonConst.Rare Rare    { get { return rare; } }
    /// <summary>
    /// Keys are built by appending the number, so sausage 3 reads "Sausage Name3" here and "Sausage
    /// Detail3" in Detail.
    /// </summary>
    public string Name              { get { return CommonFunc.GetLocalizeText("Sausage Name" + no); } }
    public string Detail{ get { return CommonFunc.GetLocalizeText("Sausage Detail" + no); } }
    public float MaxHp              { get { return maxHp; } }
    public float Attack             { get { return attack; } }
    public float PowerChargeSpeed   { get { return powerChargeSpeed; } }
    public int UpdateCount          { get { return updateCount; } }
    public float UpdateMaxHp        { get { return updateMaxHp; } }
    public float UpdateAttack       { get { return updateAttack; } }
    public float UpdatePowerChargeSpeed     { get { return updatePowerChargeSpeed; } }
    public float Attack1MoveValue   { get { return attack1MoveValue; } }
    public float Attack2MoveValue   { get { return attack2MoveValue; } }
    public float NpcHpRate          { get { return npcHpRate; } }
    public float NpcAttackRate      { get { return npcAttackRate; } }
    public int Coin                 { get { return coin; } }
    public int Spring               { get { return spring; } }
    public string HitSe1            { get { return hitSe1; } }
    public string HitSe2            { get { return hitSe2; } }
    public float SwingPitch         { get { return swingPitch; } }
    public string SausageSkillName  { get { return sausageSkillName; } }
    public int ConditionType        { get { return conditionType; } }
    public int ConditionValue       { get { return conditionValue; } }
    public int SkillType            { get { return skillType; } }
    public int SkillValue           { get { return skillValue; } }
    public int UpdateSkillValue     { get { return updateSkillValue; } }
    public int DestroyCount         { get { return destroyCount; } }
    public int NeedCommonCount      { get { return needCommonCount; } }
    public int NeedRareCount        { get { return needRareCount; } }
    public int NeedEpicCount        { get { return needEpicCount; } }
    public int NeedLegendaryCount   { get { return needLegendaryCount; } }
    public string AttackAction1     { get { return attackAction1; } }
    public string AttackAction2     { get { return attackAction2; } }
    public string PrefabName { get { return prefabName; } }
    public int ShowType { get { return showType; } }

    /// <summary>
    /// 計算した後の最大HP
    /// </summary>
    public float CalcMaxHp
    {
        get
        {
            // The value is recalculated only in the Select and Battle scenes and only in
            // GameMode.UPDATE; every other scene or mode returns the stored maxHp.
            if (SceneManager.GetActiveScene().name == "Select" || SceneManager.GetActiveScene().name == "Battle")
            {
                if (GameMain.gameMode == GameMode.UPDATE)
                {
                    // The level always comes from PlayerData, whichever side the sausage is on;
                    // CalcNpcMaxHp takes its level from the caller instead.
                    return CommonFunc.CalcUpdateValue(this.no, ManagerBase<PlayerData>.Instance.GetSausageLevel(this.no), StatusKind.HP);
                }
            }
            return maxHp;
        }
    }

    /// <summary>
    /// 計算した後の攻撃力
    /// </summary>
    public float CalcAttack
    {
        get
        {
            // Same rule as CalcMaxHp: Select or Battle in UPDATE mode gives CalcUpdateValue at the
            // player's level with StatusKind.ATTACK, otherwise the stored attack.
            if (SceneManager.GetActiveScene().name == "Select" || SceneManager.GetActiveScene().name == "Battle")
            {
                if (GameMain.gameMode == GameMode.UPDATE)
                {
                    return CommonFunc.CalcUpdateValue(this.no, ManagerBase<PlayerData>.Instance.GetSausageLevel(this.no), StatusKind.ATTACK);
                }
            }
            return attack;
        }

    }

    /// <summary>
    /// 計算した後の威力ゲージ上昇率
    /// </summary>
    public float CalcPowerChargeSpeed
    {
        get
        {
            // Same rule again, with StatusKind.CHARGE_SPEED and the stored powerChargeSpeed as the
            // fallback.
            if (SceneManager.GetActiveScene().name == "Select" || SceneManager.GetActiveScene().name == "Battle")
            {
                if (GameMain.gameMode == GameMode.UPDATE)
                {
                    return CommonFunc.CalcUpdateValue(this.no, ManagerBase<PlayerData>.Instance.GetSausageLevel(this.no), StatusKind.CHARGE_SPEED);
                }
            }
            return powerChargeSpeed;
        }
    }
    
    /// <summary>
    /// 計算した後のスキル値
    /// 引数 isPlayer : trueの時はPlayer,falseの時はNPCの計算をする
    /// 引数 npcLv : npcのLv
    /// </summary>
    public float CalcSkillValue(bool isPlayer, int npcLv = 0)
    {
        //Select場面かつアップの時はプレイヤーのLvで計算する
        if (SceneManager.GetActiveScene().name == "Select" && GameMain.gameMode == GameMode.UPDATE)
        {
            // In Select, isPlayer and playMode are ignored, and the player's level is used
            // whenever the mode is UPDATE.
            return CommonFunc.CalcUpdateValue(this.no, ManagerBase<PlayerData>.Instance.GetSausageLevel(this.no), StatusKind.SKILL_VALUE);
        }

        else if(SceneManager.GetActiveScene().name == "Battle")
        {
            //バトルモードの時
            if(GameMain.gameMode == GameMode.UPDATE && GameMain.playMode == PlayMode.BATTLE_MODE)
            {
                // In Battle with UPDATE, battle mode uses the player's level whatever isPlayer is,
                // because this branch does not check it.
                return CommonFunc.CalcUpdateValue(this.no, ManagerBase<PlayerData>.Instance.GetSausageLevel(this.no), StatusKind.SKILL_VALUE);
            }
            //アドベンチャーでプレイヤーの時
            else if(GameMain.gameMode == GameMode.UPDATE && GameMain.playMode == PlayMode.ADVENTURE_MODE && isPlayer)
            {
                // Adventure mode splits by side: isPlayer true takes the player's saved level and
                // false takes npcLv, which is 0 when the caller leaves the default.
                return CommonFunc.CalcUpdateValue(this.no, ManagerBase<PlayerData>.Instance.GetSausageLevel(this.no), StatusKind.SKILL_VALUE);
            }
            else if (GameMain.gameMode == GameMode.UPDATE && GameMain.playMode == PlayMode.ADVENTURE_MODE && !isPlayer)
            {
                //NPCの時
                return CommonFunc.CalcUpdateValue(this.no, npcLv, StatusKind.SKILL_VALUE);
            }
        }


        // Reached outside Select and Battle, whenever the mode is not UPDATE, or in Battle with a
        // play mode other than battle or adventure; for example NORMAL mode in Battle returns the
        // stored skillValue.
        return skillValue;
    }



    //NPC用のステータス表示関数
    public float CalcNpcMaxHp(int lv)
    {
        // These methods ignore scene and mode and always pass the given level, so they give
        // upgraded values even where the Calc properties would return the stored base.
        return CommonFunc.CalcUpdateValue(this.no, lv, StatusKind.HP);
    }
    public float CalcNpcAttack(int lv)
    {
        return CommonFunc.CalcUpdateValue(this.no, lv, StatusKind.ATTACK);
    }
    public float CalcNpcPowerChargeSpeed(int lv)
    {
        return CommonFunc.CalcUpdateValue(this.no, lv, StatusKind.CHARGE_SPEED);
    }
    public float CalcNpcSkillValue(int lv)
    {
        return CommonFunc.CalcUpdateValue(this.no, lv, StatusKind.SKILL_VALUE);
    }
}
