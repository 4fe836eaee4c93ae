/*
 * Holds the player's progress in one shared static instance: coins, power (curPowerNum, capped at
 * curPowerSumNum), the kgLv/powerLv/foodLv upgrade levels, the eat cooldown and the current
 * animation name. Tuning values come from config tables read through ConfigTool. These are
 * LevelInfo rows looked up by level id and ConstConfig rows by numeric id, whose args entries are
 * converted with Convert.ToInt32. Lv is derived as the smaller of kgLv and powerLv. Changes are
 * announced through delegate fields and written to PlayerPrefs by SaveData. InitData must run
 * before methods that read curLevelConfig.
 */
using UnityEngine;
using UnityEngine.UI;
using LitJson;
using System;
using Config;
using Tool;

/// <summary>
/// 玩家数据管理
/// </summary>
class PlayerData
{
    // 数据层
    //------------------------------------------------
    public static PlayerData instance = new PlayerData();

    public PlayerData()
    {
        // Gives state a valid animation name before any PlayAnimate call.
        state = ToolUI.GetAnimateName(PlayerState.idle);
    }

    public int CoinNum = 0;//金币数量

    /// <summary>
    /// Name of the last requested animation; PlayerCtr writes it in PlayAnimate and compares it in
    /// delayed callbacks.
    /// </summary>
    public string state = "";

    public   int Lv = 1;//当前等级

    /// <summary>
    /// Power cap used by UpdatePowerNum, GetIsFullPower and GetPowerRate.
    /// </summary>
    public float curPowerSumNum = 100;//当前体力总数

    public float curPowerNum = 100;//当前体力数据
    public int eatCd = 0;   //二次吃食CD
    public double lastEatTime = 0;//上次吃食物时间  这个是整数的时间，单位是毫秒，方便计算倒计时时间

    /// <summary>
    /// True while an activity runs; PlayerCtr's countdown loops keep going only while it stays set.
    /// </summary>
    public bool isStart = false;


    public int foodLv = 1;


    public int powerLv = 1;
    public int kgLv = 1;

    /// <summary>
    /// These delegates are invoked without null checks, so a handler must be attached before any
    /// coin, power, state or level change.
    /// </summary>
    public delegate void updateUserInfo();
    public updateUserInfo updateUserInfoEvent;

    public delegate void UpdatePower();
    public UpdatePower UpdatePowerEvent;

    public delegate void UpdateCurCoin();
    public UpdateCurCoin UpdateCoinEvent;
    public delegate void UpdateState();
    public UpdateState UpdateStateEvent;

    public delegate void UpdateLv();
    public UpdateLv UpdateLvEvent;

    /// <summary>
    /// 当前的等级信息
    /// </summary>
    public LevelInfo curLevelConfig;

    public void InitData()
    {
        // Order matters: saved values load first, then Lv's config, then UpdateCurLv recomputes Lv
        // from the loaded levels and refreshes curLevelConfig if Lv changed.
        GetLocalData();
        curLevelConfig = GetLevelInfo(Lv);
        UpdateCurLv();
    }

    /// <summary>
    /// 更新当前等级
    /// </summary>
    /// <returns></returns>
    public bool UpdateCurLv()
    {
        //根据健身等级和体力大小判断当前的等级
        var curLv = Lv;
        // Lv = min(kgLv, powerLv). Example: kgLv 4 and powerLv 2 give Lv 2. It returns true only
        // when the result differs from the previous Lv.
        if (kgLv > powerLv)
        {
            curLv = powerLv;
        }
        else
        {
            curLv = kgLv;
        }

        if (curLv != Lv)
        {
            Lv = curLv;
            curLevelConfig = GetLevelInfo(Lv);
            return true;
        }
        return false;
       
    }

    /// <summary>
    /// Linear scan that returns null when no row has that id; callers treat a null next-level row
    /// as the top level.
    /// </summary>
    public LevelInfo GetLevelInfo(int lv)
    {
        var levelInfoList = ConfigTool.GetConfig<LevelInfoList>(ConfigKey.LevelInfo);
        foreach (var item in levelInfoList.dataList)
        {
            if (item.id == lv)
            {
                return item;
            }
        }
        return null;
    }

    public ConstConfig GeConstConfigInfo(int id)
    {
        var constConfigList = ConfigTool.GetConfig<ConstConfigList>(ConfigKey.ConstConfig);
        foreach (var item in constConfigList.dataList)
        {
            if (item.id == id)
            {
                return item;
            }
        }
        return null;
    }

    /// <summary>
    /// 更新金币数量
    /// </summary>
    public void UpdateConin(int value)
    {
        // A negative value subtracts; every call raises both coin events and saves.
        CoinNum += value;
        updateUserInfoEvent();
        UpdateCoinEvent();
        SaveData();
    }

    /// <summary>
    /// 更新体力 ，得到体力
    /// </summary>
    public void UpdatePowerNum(int value)
    {
        // Negative values subtract power. Only the upper end is clamped, e.g. 95 + 20 → 100.
        curPowerNum += value;
        if(curPowerNum>curPowerSumNum)
        {
            curPowerNum = curPowerSumNum;
        }
        UpdatePowerEvent();
        SaveData();
    }

    /// <summary>
    /// 判断是否是满体力
    /// </summary>
    /// <returns></returns>
    public bool GetIsFullPower()
    {
        return curPowerNum >= curPowerSumNum;
    }

    /// <summary>
    /// 获取体力百分比
    /// </summary>
    /// <returns></returns>
    public float GetPowerRate()
    {
        // Power as a percentage of the cap, e.g. 50 of 100 → 50.
        return curPowerNum / curPowerSumNum*100;
    }

    /// <summary>
    /// 得到睡觉时间
    /// </summary>
    /// <returns></returns>
    public int GetSleppTime()
    {
        // First arg of ConstConfig row 7, used by PlayerCtr as a countdown in whole seconds.
        return Convert.ToInt32(GeConstConfigInfo(7).args[0]);
    }

    /// <summary>
    /// 得到吃食物时间
    /// </summary>
    /// <returns></returns>
    public int GetEatTime()
    {
        return Convert.ToInt32(GeConstConfigInfo(6).args[0]);
    }

    /// <summary>
    /// 更改状态
    /// </summary>
    /// <param name="isStart"></param>
    public void UpdateStartState(bool isStart)
    {
        this.isStart = isStart;
        UpdateStateEvent();
    }

    public void SleppAddPower()
    {
        // Uses the combined Lv's row, whereas EatAddPower uses the foodLv row.
        UpdatePowerNum(curLevelConfig.sleep_recover);
    }

    public void EatAddPower()
    {
        var config = GetLevelInfo(foodLv);
        UpdatePowerNum(config.eat_recover);
    }


    /// <summary>
    /// 获取食堂升级的花费
    /// </summary>
    /// <returns></returns>
    public int GetFoodUpLvNeedCoin()
    {
        return GetLevelInfo(foodLv).eat_food_cost;
    }

    public bool UpLvFood()
    {
        //升级
        int needCoin = GetFoodUpLvNeedCoin();
        // Leaves state unchanged if coins are short or no row exists for foodLv+1. On success it
        // pays the current level's eat_food_cost and grants ConstConfig 4's power bonus, whose
        // UpdatePowerNum call also saves.
        if (needCoin > CoinNum || GetLevelInfo(foodLv + 1) == null)
        {
            return false;
        }

        CoinNum -= needCoin;
        foodLv++;
        updateUserInfoEvent();
        UpdateCoinEvent();
        int addPowerValue = Convert.ToInt32(GeConstConfigInfo(4).args[0]);
        UpdatePowerNum(addPowerValue);
        return true;
    }

    public string GetEatCD()
    {
        return ToolTime.FormatTime(eatCd);
    }


    public bool CheckIsFitnesst()
    {
        // True when current power covers one workout tick at the current cost.
        return curPowerNum >= GetFitnessPower();
    }

    public bool CheckPowerUpLv()
    {
        var curpowerLvConfig = GetLevelInfo(powerLv);
        // Needs both the current and next rows, plus enough coins for the current row's
        // strength_cost.
        if (curpowerLvConfig == null || GetLevelInfo(powerLv + 1) == null)
        {
            return false;
        }
        if (CoinNum < curpowerLvConfig.strength_cost)
        {
            return false;
        }

        return true;
    }

    public bool CheckKgLv()
    {
        var curKgLvConfig = GetLevelInfo(kgLv);
        if (curKgLvConfig == null || GetLevelInfo(kgLv + 1) == null)
        {
            return false;
        }
        if (CoinNum < curKgLvConfig.weight_cost)
        {
            return false;
        }

        return true;
    }

    /// <summary>
    /// 得到健身奖励的值
    /// </summary>
    /// <returns></returns>
    public int GetFitnessRewardValue()
    {
        // A cut applies only when powerLv exceeds kgLv. The gap minus one indexes ConstConfig 1's
        // args, clamped to the last entry, read as a percent. Example: reward 100, gap 2, args[1]
        // = 30 gives 100 − 30 = 70.
        int kgDValue = powerLv-kgLv;
        int fitnessRewardValue = curLevelConfig.reward;
        if (kgDValue > 0)
        {
            //说明比体力大，因此根据这个计算获取的金币
            int index = kgDValue - 1;//下标
            var configList = GeConstConfigInfo(1).args;
            if(index >= configList.Length)
            {
                index = configList.Length - 1;
            }
            //获取对应的配置
            float value = Convert.ToInt32(configList[index])/100.0f;
            fitnessRewardValue = Convert.ToInt32( fitnessRewardValue - (fitnessRewardValue * value));
        }
        return fitnessRewardValue;
    }

    public void AddfitnessCoin()
    {

        UpdateConin(GetFitnessRewardValue());
    }


    /// <summary>
    /// 健身扣减的体力
    /// </summary>
    /// <returns></returns>
    public int GetFitnessPower()
    {
        // A surcharge applies only when kgLv exceeds powerLv, using ConstConfig 2's percentages on
        // the ConstConfig 3 base cost. Example: base 10, gap 1, args[0] = 50 gives 10 + 5 = 15.
        int kgDValue = kgLv-powerLv;
        int fitnessPowerValue = Convert.ToInt32(GeConstConfigInfo(3).args[0]);
        if (kgDValue>0)
        {
            //说明重量比体力大，因此根据这个计算扣减的体力
            int index = kgDValue-1;//下标
            var configList = GeConstConfigInfo(2).args;
            if (index >= configList.Length)
            {
                index = configList.Length - 1;
            }
            //获取对应的配置
            float value = Convert.ToInt32(configList[index]) / 100.0f;
            fitnessPowerValue = Convert.ToInt32(fitnessPowerValue + (fitnessPowerValue * value));
        }
        return fitnessPowerValue;
    }

    public void ReduceFitnessPower()
    {
        // Deducts power and pays coins; UpdatePowerNum and UpdateConin each save.
        UpdatePowerNum(-GetFitnessPower());
        instance.AddfitnessCoin();
    }

    public void AddPowerLv()
    {
        if(CheckPowerUpLv()==false)
        {
            return;
        }
        var curpowerLvConfig = GetLevelInfo(powerLv);
        // Pays the current level's strength_cost, not the next level's; Lv and curLevelConfig
        // change only if min(kgLv, powerLv) moved.
        CoinNum -= curpowerLvConfig.strength_cost;
        powerLv++;
        UpdateCoinEvent();
        updateUserInfoEvent();
        if(UpdateCurLv())
        {
            UpdateLvEvent();
            updateUserInfoEvent();
        }
        SaveData();
    }

    public void AddKgLv()
    {
        if (CheckKgLv() == false)
        {
            return;
        }
        var curKgLvConfig = GetLevelInfo(kgLv);
        CoinNum -= curKgLvConfig.weight_cost;
        kgLv++;
        UpdateCoinEvent();
        updateUserInfoEvent();
        if(UpdateCurLv())
        {
            UpdateLvEvent();
            updateUserInfoEvent();
        }
        SaveData();
    
    }

    public void StartEatCd()
    {
        var nowsDateTime = DateTime.UtcNow;
        // Milliseconds since the Unix epoch in UTC, kept in lastEatTime so the cooldown can be
        // recomputed from saved data.
        System.TimeSpan span = nowsDateTime - new DateTime(1970, 1, 1, 0,0,0,0);
        lastEatTime = span.TotalMilliseconds;
        //使用二次吃食的倒计时
        eatCd = Convert.ToInt32(GeConstConfigInfo(5).args[0]);
    }

    public void UpdateEatCd()
    {
        if(lastEatTime>0)
        {
            var nowsDateTime = DateTime.UtcNow;
            System.TimeSpan span = nowsDateTime - new DateTime(1970, 1, 1, 0, 0, 0, 0);
            var nowStick = span.TotalMilliseconds;
            var detailValue = nowStick - lastEatTime;
            Debug.Log("相隔时间："+detailValue);
            // Remaining seconds = configured cooldown − rounded elapsed seconds. Example: 60
            // configured and 45.7 s elapsed gives 60 − 46 = 14. Below zero, it resets both values
            // and saves, so later calls skip the calculation.
            eatCd = Convert.ToInt32(GeConstConfigInfo(5).args[0]) - Convert.ToInt32((detailValue / 1000));
            if (eatCd < 0)
            {
                eatCd = 0;
                lastEatTime = 0;
                SaveData();
                return;
            }

        }

    }

    public void SaveData()
    {
        PlayerPrefs.SetInt("coinNum",CoinNum);
        PlayerPrefs.SetInt("kgLv", kgLv);
        PlayerPrefs.SetInt("powerLv",powerLv);
        PlayerPrefs.SetInt("foodLv", foodLv);
        // PlayerPrefs has no double type, so lastEatTime is stored as a string and parsed back in
        // GetLocalData.
        PlayerPrefs.SetString("lastEatTime", lastEatTime.ToString());
        PlayerPrefs.SetFloat("powerNum", curPowerNum);
 
    }


    public void GetLocalData()
    {

        // Each field's current value is the default when a key is missing, so a first run keeps
        // the initial values.
        CoinNum = PlayerPrefs.GetInt("coinNum", CoinNum);
        kgLv = PlayerPrefs.GetInt("kgLv", kgLv);
        powerLv = PlayerPrefs.GetInt("powerLv", powerLv);
        lastEatTime = double.Parse(PlayerPrefs.GetString("lastEatTime", lastEatTime.ToString()));
        curPowerNum = PlayerPrefs.GetFloat("powerNum", curPowerNum);
        foodLv = PlayerPrefs.GetInt("foodLv", foodLv);
    }

    /// <summary>
    /// Generic float storage independent of the fields above; the matching getter returns 1 when
    /// the key is absent.
    /// </summary>
    public void SaveData(string key ,float value)
    {
        PlayerPrefs.SetFloat(key, value);
    }

    public float GetLocalData(string key)
    {
        return PlayerPrefs.GetFloat(key, 1);
    }

}
