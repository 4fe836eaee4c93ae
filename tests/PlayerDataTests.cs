/*
 * Checks PlayerData's rules directly, without scenes: table lookups, hero level from strength and
 * weight, workout cost and reward, food upgrades and the eat cooldown. xUnit builds a new instance
 * for each test, so the constructor gives every test an empty save, loaded tables and default
 * levels of 1, with empty handlers attached to the update events.
 */
using System;
using Config;
using UnityEngine;
using Xunit;

/// <summary>
/// PlayerData 的规则：配置表、等级、健身消耗与奖励、食物升级、吃饭 CD
/// </summary>
public class PlayerDataTests
{
    private PlayerData mData = new PlayerData();

    public PlayerDataTests()
    {
        // Clearing saves before InitData makes it start from defaults, which every expected number
        // below assumes.
        PlayerPrefs.DeleteAll();
        ConfigTool.LoadConfig();
        // Set before InitData, since game code reaches the data through the static instance.
        PlayerData.instance = mData;
        mData.InitData();
        mData.updateUserInfoEvent += () => { };
        mData.UpdatePowerEvent += () => { };
        mData.UpdateCoinEvent += () => { };
        mData.UpdateStateEvent += () => { };
    }

    [Fact]
    public void TablesLoadAndRowsAreFoundById()
    {
        Assert.Equal("健身学徒", mData.GetLevelInfo(2).title);
        // An unknown id gives null rather than throwing.
        Assert.Null(mData.GetLevelInfo(99));
        Assert.Equal(new string[] { "5" }, mData.GeConstConfigInfo(3).args);
        Assert.Equal(new string[] { "10", "20", "30", "40", "50" }, mData.GeConstConfigInfo(1).args);
        Assert.Equal(30, mData.GetSleppTime());
        // '-' separates rows and '|' separates items, so "1|2-3" gives the rows {1, 2} and {3}.
        Assert.Equal(new string[][] { new string[] { "1", "2" }, new string[] { "3" } }, new configBase().GetArrData("1|2-3"));
    }

    [Fact]
    public void HeroLevelIsTheLowerOfStrengthAndWeightAndUpgradesPayTheCurrentLevelsCost()
    {
        // With 79 coins, the strength upgrade costs 40 (39 left), but weight then needs 40 and is
        // refused without raising an event. At exactly 40, it succeeds, Lv becomes min(2, 2) = 2
        // and one level event fires. UpdateCurLv reports true only when Lv changes (min(5, 4) = 4,
        // then false). Level 7 is past the top, so no upgrade is allowed even with plenty of
        // coins.
        int lvEvents = 0;
        mData.UpdateLvEvent += () => lvEvents++;
        mData.CoinNum = 79;
        mData.AddPowerLv();
        Assert.Equal(2, mData.powerLv);
        Assert.Equal(39, mData.CoinNum);
        Assert.Equal(1, mData.Lv);
        mData.AddKgLv();
        Assert.Equal(1, mData.kgLv);
        Assert.Equal(0, lvEvents);
        mData.CoinNum = 40;
        mData.AddKgLv();
        Assert.Equal(2, mData.Lv);
        Assert.Equal(2, mData.curLevelConfig.id);
        Assert.Equal(1, lvEvents);

        mData.powerLv = 5;
        mData.kgLv = 4;
        Assert.True(mData.UpdateCurLv());
        Assert.Equal(4, mData.Lv);
        Assert.False(mData.UpdateCurLv());
        mData.CoinNum = 100000;
        mData.powerLv = 7;
        Assert.False(mData.CheckPowerUpLv());
    }

    [Fact]
    public void WorkoutCostAndRewardFollowTheLevelGapUpToTheLastArg()
    {
        // Base cost is 5 and base reward 6. Cost grows as kgLv exceeds powerLv (3 vs 1 gives 7)
        // but caps at 10 (kgLv 9). Reward drops as powerLv exceeds kgLv (2 gives 5) with a floor
        // of 3. With 9 power, below the cost of 10, a workout is refused.
        Assert.Equal(5, mData.GetFitnessPower());
        Assert.Equal(6, mData.GetFitnessRewardValue());
        mData.powerLv = 2;
        Assert.Equal(5, mData.GetFitnessPower());
        Assert.Equal(5, mData.GetFitnessRewardValue());
        mData.powerLv = 9;
        Assert.Equal(3, mData.GetFitnessRewardValue());
        mData.powerLv = 1;
        mData.kgLv = 3;
        Assert.Equal(7, mData.GetFitnessPower());
        Assert.Equal(6, mData.GetFitnessRewardValue());
        mData.kgLv = 9;
        Assert.Equal(10, mData.GetFitnessPower());
        mData.curPowerNum = 9;
        Assert.False(mData.CheckIsFitnesst());
    }

    [Fact]
    public void FoodUpgradeIsRefusedWhenCoinsAreShort()
    {
        // 29 coins are one short of the 30 cost, so nothing changes. At 30, the upgrade succeeds
        // and adds 10 power. Eating at 95 clamps to 100.
        mData.curPowerNum = 50;
        mData.CoinNum = 29;
        Assert.False(mData.UpLvFood());
        Assert.Equal(1, mData.foodLv);
        Assert.Equal(29, mData.CoinNum);
        mData.CoinNum = 30;
        Assert.True(mData.UpLvFood());
        Assert.Equal(2, mData.foodLv);
        Assert.Equal(0, mData.CoinNum);
        Assert.Equal(60, mData.curPowerNum);
        mData.curPowerNum = 95;
        mData.EatAddPower();
        Assert.Equal(100, mData.curPowerNum);
    }

    [Fact]
    public void EatCooldownIsCountedFromTheLastEatTime()
    {
        // Milliseconds since the Unix epoch, the unit lastEatTime uses. A meal 30.2 s ago leaves
        // 90 of the 120 s cooldown. One 200 s ago clears both eatCd and lastEatTime. With
        // lastEatTime 0, no meal is tracked, so eatCd is left at 5.
        double now = (DateTime.UtcNow - new DateTime(1970, 1, 1)).TotalMilliseconds;
        mData.lastEatTime = now - 30200;
        mData.UpdateEatCd();
        Assert.Equal(90, mData.eatCd);
        mData.lastEatTime = now - 200000;
        mData.UpdateEatCd();
        Assert.Equal(0, mData.eatCd);
        Assert.Equal(0, mData.lastEatTime);
        mData.eatCd = 5;
        mData.UpdateEatCd();
        Assert.Equal(5, mData.eatCd);
    }
}
