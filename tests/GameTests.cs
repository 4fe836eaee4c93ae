/*
 * Drives the game end to end. Each scenario seeds PlayerPrefs, replaces PlayerData.instance, sends
 * Console output into mLog and loads the GameMenu scene. It then feeds GameStart.Command strings
 * such as "wait 1.2" or "click BtnStart", which advance time and press buttons in order.
 * Assertions read PlayerData, GameMainLogic fields, UI components found by their hierarchy path,
 * the effect AudioSource taken from ToolAudio by reflection, and the captured log. The tests share
 * static state, which is why the assembly turns off parallel test runs.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using SDK;
using Tool;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

/// <summary>
/// 每个游戏任务一个测试：经启动程序的场景，像玩家一样点击、等待，再读取数据、文字、图片、声音或日志
/// </summary>
public class GameTests
{
    /// <summary>
    /// Receives Console output once Boot or a test redirects it, so log lines such as the device
    /// id, "Warning: ..." and "Error: ..." can be checked with Contains.
    /// </summary>
    private StringWriter mLog = new StringWriter();

    private static PlayerData Data => PlayerData.instance;
    /// <summary>
    /// Indexes the first result directly, so calling this before GameMain is built throws
    /// IndexOutOfRangeException instead of returning null.
    /// </summary>
    private static GameMainLogic Logic => UnityEngine.Object.FindObjectsOfType<GameMainLogic>()[0];
    /// <summary>
    /// Reads a non-public static field by name; if ToolAudio's field is renamed, GetField returns
    /// null and GetValue throws, breaking every test that checks sound effects.
    /// </summary>
    private static AudioSource Effect => (AudioSource)typeof(ToolAudio).GetField("sEffectSource", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);

    /// <summary>
    /// 按存档 key=value 启动游戏，等加载完进入 GameMain
    /// </summary>
    private void Launch(params string[] prefs)
    {
        // Clears saves left by earlier tests so only the given pairs exist; anything not listed
        // starts from the game's defaults.
        PlayerPrefs.DeleteAll();
        foreach (string pref in prefs)
        {
            // A pair must contain exactly one '='; without one, pair[1] throws.
            string[] pair = pref.Split('=');
            // powerNum is saved as a float and every other key as an int, so "powerNum=50" and
            // "coinNum=77" are written with different PlayerPrefs types.
            if (pair[0] == "powerNum")
            {
                PlayerPrefs.SetFloat(pair[0], float.Parse(pair[1]));
            }
            else
            {
                PlayerPrefs.SetInt(pair[0], int.Parse(pair[1]));
            }
        }
        // G1 shows the loading bar reaches zero padding only after about 25 seconds, so 25 is the
        // smallest wait that lands every caller in GameMain.
        Boot("wait 25");
    }

    /// <summary>
    /// Unlike Launch, this leaves PlayerPrefs alone; G10 uses it to restart from whatever the
    /// previous run saved.
    /// </summary>
    private void Boot(params string[] commands)
    {
        // A fresh PlayerData means every value checked after a restart must come from the save,
        // not from the previous run's memory.
        PlayerData.instance = new PlayerData();
        Console.SetOut(mLog);
        // LoadScene only records the pending scene name, and the scene is built later from the
        // builders registered here, so Register must come first.
        GameStart.Register();
        SceneManager.LoadScene("GameMenu");
        Do(commands);
    }

    private static void Do(params string[] commands)
    {
        foreach (string command in commands)
        {
            // Commands run strictly in the given order, so a click placed before its wait happens
            // while a fade or activity is still running.
            GameStart.Command(command);
        }
    }

    /// <summary>
    /// 路径以 path 结尾的激活组件
    /// </summary>
    private static T Find<T>(string path) where T : Component
    {
        // FindObjectsOfType returns only active components, so an element must be found while it
        // is shown. The "/" prefix keeps "CoinNum" from matching "TopCoinNum". When nothing
        // matches, the result is null, which G5 relies on.
        return UnityEngine.Object.FindObjectsOfType<T>().FirstOrDefault(c => PathOf(c.transform).EndsWith("/" + path));
    }

    private static string PathOf(Transform node)
    {
        // The recursion stops at a null parent, so a path looks like "/Canvas/Top/CoinNum", always
        // with a leading slash.
        return node == null ? "" : PathOf(node.parent) + "/" + node.name;
    }

    /// <summary>
    /// Saves 77 coins before boot. After 1 second, the loading bar's right padding (padding.z)
    /// still lies between 500 and 634; after 25 seconds it is near 0. The device id must equal the
    /// value GalnetorSDK.Init yields and appear in the log followed by a newline.
    /// </summary>
    [Fact]
    public void G1_LaunchBootsTheSdkLoadsTablesAndSaveRunsTheBarAndOpensGameMain()
    {
        PlayerPrefs.DeleteAll();
        PlayerPrefs.SetInt("coinNum", 77);
        Boot("wait 1");
        RectMask2D loadBar = Find<RectMask2D>("LoadBar");
        Assert.InRange(loadBar.padding.z, 500, 634);
        Do("wait 24");
        Assert.InRange(loadBar.padding.z, 0, 1);
        Assert.Equal(Environment.MachineName, SDKManager.DeviceID);
        Assert.Contains(Environment.MachineName + "\n", mLog.ToString());
        Assert.Empty(UnityEngine.Object.FindObjectsOfType<GameMenu>());
        Assert.Equal(77, Data.CoinNum);
        Assert.Equal("健身新手", Data.curLevelConfig.title);
        Assert.Equal("100%", Logic.powerNum.text);
    }

    /// <summary>
    /// The 0.5 second waits let the claim window's scale animation finish; open means scale 1 and
    /// closed means scale 0.
    /// </summary>
    [Fact]
    public void G2_ClaimWindowOpensAndCloses()
    {
        PlayerPrefs.DeleteAll();
        Boot("wait 0.5", "click BtnShiling", "wait 0.5");
        // The window is reached through its Title text, because Find matches components and the
        // window itself is only that text's parent.
        Transform win = Find<Text>("WinShiling/Title").transform.parent;
        Assert.Equal(Vector3.one, win.localScale);
        Do("click BtnShilingClose", "wait 0.5");
        Assert.Equal(Vector3.zero, win.localScale);
    }

    /// <summary>
    /// Clicking BtnFitness during the fade started by BtnRoom must be ignored: the shade stays up
    /// and sceneList[1], the room, stays active. sceneList index follows EneumRoomId (1 room, 2
    /// fitness, 3 food). animatorList is one lower (0 room, 1 fitness).
    /// </summary>
    [Fact]
    public void G3_BottomButtonsSwitchRoomsAfterTheFadeAndNotDuringAnActivity()
    {
        Launch();
        Do("click BtnRoom", "click BtnFitness");
        Assert.True(Logic.shadyNode.activeSelf);
        Assert.True(Logic.sceneList[1].activeSelf);
        Do("wait 1.2");
        Assert.False(Logic.shadyNode.activeSelf);
        Button[] btns = Logic.buttomBtnList;
        Assert.Equal(new string[] { "Btn1", "Btn2", "Btn2" }, btns.Select(b => b.GetComponent<Image>().sprite.name));
        Assert.True(ToolUI.GetNodeByName(btns[0].gameObject, "SeltIcon").activeSelf);
        Assert.False(ToolUI.GetNodeByName(btns[0].gameObject, "NorIcon").activeSelf);
        Assert.Equal(new Color(0.9607843137254902f, 0.7019607843137254f, 0.25490196078431376f, 1.0f), Find<Text>("BtnRoom/Text").color);
        Assert.Equal("wsbgm", Logic.GetComponent<AudioSource>().clip.name);
        Assert.True(Logic.player.animatorList[0].GetCurrentAnimatorStateInfo(0).IsName("idle"));
        Assert.Equal(ToolUI.GetCurPlayerRoomPos(EneumRoomId.eRoom), Logic.player.animatorList[0].transform.position);
        // At full power, the sleep start button is disabled; G4 shows it enabled at 50 power.
        Assert.False(Logic.btnStart.interactable);

        // Starts a workout, then clicks BtnFood. The food switch must be refused while the
        // activity runs, so fitness (index 2) stays the active scene.
        Do("click BtnFitness", "wait 1.2", "click BtnStart", "click BtnFood");
        Assert.Equal(new bool[] { false, false, true, false }, Logic.sceneList.Select(s => s.activeSelf));
        Assert.Equal(new bool[] { false, true, false }, Logic.player.animatorList.Select(a => a.gameObject.activeSelf));
        Assert.True(Logic.fitnessNode.activeSelf && Logic.TimeCoinNode.activeSelf && !Logic.canteenNode.activeSelf);
        Assert.Equal("bgm", Logic.GetComponent<AudioSource>().clip.name);
        // The selected bottom button is expected at child index 2 under its parent.
        Assert.Same(btns[1].transform, btns[1].transform.parent.GetChild(2));

        // A second BtnStart stops the workout, and only after that does BtnFood switch to the
        // canteen with its own music.
        Do("click BtnStart");
        Assert.Equal("chuanqi", Data.state);
        Do("wait 0.5", "click BtnFood", "wait 1.2");
        Assert.True(Logic.sceneList[3].activeSelf);
        Assert.Equal("ctbgm", Logic.GetComponent<AudioSource>().clip.name);
    }

    [Fact]
    public void G4_SleepRecoversPowerUntilFullThenWakesUp()
    {
        // Sleep restores 5 power per second (50 to 65 after 3 s) and counts down from the 30 s
        // sleep time, shown as minutes:seconds. By 12 s the power reaches 100, and everything
        // returns to idle: the looping effect stops and the label reads "开始" again.
        Launch("powerNum=50");
        Do("click BtnRoom", "wait 1.2");
        Assert.True(Logic.btnStart.interactable);
        Do("click BtnStart");
        Assert.Equal("startSleep", Data.state);
        Assert.Equal("00:30", Logic.player.downTimeTxt.text);
        Do("wait 3");
        Assert.Equal(65, Data.curPowerNum);
        Assert.Equal("00:27", Logic.player.downTimeTxt.text);
        Assert.Equal("dahulu", Effect.clip.name);
        Assert.True(Effect.loop && Effect.isPlaying);
        Do("wait 9");
        Assert.Equal(100, Data.curPowerNum);
        Assert.False(Data.isStart);
        Assert.Equal("idle", Data.state);
        Assert.False(Effect.isPlaying);
        Assert.False(Logic.player.downTimeTxt.gameObject.activeSelf);
        Assert.Equal("开始", Logic.powerBtnTxt.text);
        Assert.False(Logic.btnStart.interactable);
    }

    [Fact]
    public void G5_WorkoutTradesPowerForCoinsWithPopUpsAndStopsWhenPowerRunsShort()
    {
        // Each workout second costs 5 power and pays 6 coins at level 1. After 1.1 s that gives 95
        // power and 6 coins, with a "6" pop-up. Full power gives 100 / 5 = 20 ticks, so after the
        // extra 20 s power is 0 and coins are 20 × 6 = 120. The workout then stops because power
        // runs short, and the pop-ups are gone.
        Launch();
        Do("click BtnFitness", "wait 1.2", "click BtnStart", "wait 1.1");
        Assert.Equal("startEasyFitness", Data.state);
        Assert.Equal(95, Data.curPowerNum);
        Assert.Equal(6, Data.CoinNum);
        Assert.Equal("6", Find<Text>("CoinFly/FlyNode(Clone)/Text").text);
        Assert.Equal("6", Find<Text>("Top/CoinNum").text);
        Do("wait 20");
        Assert.False(Data.isStart);
        Assert.Equal("chuanqi", Data.state);
        Assert.Equal(0, Data.curPowerNum);
        Assert.Equal(120, Data.CoinNum);
        Assert.Null(Find<Text>("FlyNode(Clone)/Text"));
        Assert.False(Logic.btnStart.interactable);
    }

    [Fact]
    public void HeavyWorkoutCostsMorePowerAndPlaysTheHeavyLift()
    {
        // With kgLv 2, each tick costs 6 power instead of 5 but still pays 6 coins, and the state
        // and effect switch to the heavy variants.
        Launch("kgLv=2");
        Do("click BtnFitness", "wait 1.2", "click BtnStart");
        Assert.Equal("startFiteness", Data.state);
        Assert.Equal("feijin", Effect.clip.name);
        Do("wait 1.1");
        Assert.Equal(94, Data.curPowerNum);
        Assert.Equal(6, Data.CoinNum);
    }

    [Fact]
    public void G6_EatingRecoversPowerThenTheCooldownCountsDownWithStartDisabled()
    {
        // Eating sets the 120 s cooldown at the start and counts the meal down from 10 s. After it
        // finishes, the button shows the cooldown as "02:00", then "01:00" 60 s later. Only when
        // eatCd reaches 0 is the label hidden and BtnStart enabled again.
        Launch("powerNum=50");
        Do("click BtnFood", "wait 1.2", "click BtnStart");
        Assert.Equal(120, Data.eatCd);
        Assert.Equal("hanbao", Data.state);
        Assert.Equal("00:10", Logic.player.downTimeTxt.text);
        Do("wait 3.1", "click BtnStart");
        Assert.Equal(65, Data.curPowerNum);
        Assert.False(Data.isStart);
        Assert.Equal("chibao", Data.state);
        // Found while the label is visible; the same reference is later checked after it is
        // hidden, which Find itself could not locate.
        Text eatCd = Find<Text>("BtnStart/EatCd");
        Assert.Equal("02:00", eatCd.text);
        Assert.False(Logic.btnStart.interactable);
        Do("wait 60");
        Assert.Equal("01:00", eatCd.text);
        Assert.False(Logic.btnStart.interactable);
        Do("wait 61");
        Assert.Equal(0, Data.eatCd);
        Assert.False(eatCd.gameObject.activeSelf);
        Assert.True(Logic.btnStart.interactable);
    }

    [Fact]
    public void G7_FoodUpgradePaysGivesPowerAndGreysOutWhenCoinsAreShort()
    {
        // Food level 1 to 2 costs exactly 30, leaving 0 coins, and grants 10 power (50 to 60). The
        // next cost of 60 is unaffordable, so the button is disabled and shown in grey.
        Launch("coinNum=30", "powerNum=50");
        Do("click BtnFood", "wait 1.2", "click BtnFoodUp");
        Assert.Equal(0, Data.CoinNum);
        Assert.Equal(2, Data.foodLv);
        Assert.Equal(60, Data.curPowerNum);
        Assert.Equal("食物Lv.2", Find<Text>("CanteenNode/FoodLv").text);
        Assert.Equal("60", Find<Text>("BtnFoodUp/CoinNum").text);
        Assert.False(Find<Button>("BtnFoodUp").interactable);
        Assert.Equal(new Color(0.4f, 0.4f, 0.4f), Find<Text>("BtnFoodUp/Txt").color);
        Assert.Equal("coin_gray", Find<Image>("BtnFoodUp/Icon").sprite.name);
    }

    [Fact]
    public void G8_StrengthAndWeightUpgradesLevelTheHeroUpToTheLowerOfThem()
    {
        // Upgrading strength costs 40 (80 to 40), but the hero level stays 1, because it is the
        // lower of strength and weight. The weight upgrade then costs the remaining 40 and raises
        // the hero to Lv 2. The experience bar's right padding animates from 60–150 to exactly 163
        // over 2 s.
        Launch("coinNum=80");
        Do("click BtnFitness", "wait 1.2", "click BtnPowerUp");
        Assert.Equal(40, Data.CoinNum);
        Assert.Equal(1, Data.Lv);
        Assert.Equal("力量Lv.2", Find<Text>("PowerItem/PowerTxt").text);
        Assert.Equal("90", Find<Text>("BtnPowerUp/CoinNum").text);
        Assert.False(Find<Button>("BtnPowerUp").interactable);
        Do("click BtnKgUp", "wait 0.5");
        Assert.Equal(0, Data.CoinNum);
        Assert.Equal(2, Data.Lv);
        Assert.Equal("健身学徒", Find<Text>("Top/UserName").text);
        Assert.Equal("Lv.2", Find<Text>("Top/CurLv").text);
        Assert.Equal("Lv.3", Find<Text>("Top/NextLv").text);
        Assert.Equal("10/s", Find<Text>("TimeCoin/Text").text);
        Assert.Equal("90", Find<Text>("BtnKgUp/CoinNum").text);
        RectMask2D exeBar = Find<RectMask2D>("Top/ExeBar");
        Assert.InRange(exeBar.padding.z, 60, 150);
        Do("wait 2");
        Assert.Equal(163, exeBar.padding.z);
        Assert.False(Find<Button>("BtnKgUp").interactable);
    }

    [Fact]
    public void UpgradesStopAtTheTopLevel()
    {
        // At level 6, upgrades must do nothing even with 5000 coins: the levels stay 6 and coins
        // stay 5000. The int.MaxValue run checks that no charge is taken and the top title shows.
        Launch("coinNum=5000", "kgLv=6", "powerLv=6", "foodLv=6", "powerNum=50");
        Do("click BtnFitness", "wait 1.2", "click BtnPowerUp", "click BtnKgUp");
        Assert.False(Find<Button>("BtnPowerUp").interactable);
        Assert.False(Find<Button>("BtnKgUp").interactable);
        Do("click BtnFood", "wait 1.2", "click BtnFoodUp");
        Assert.False(Find<Button>("BtnFoodUp").interactable);
        Assert.Equal(6, Data.powerLv);
        Assert.Equal(6, Data.kgLv);
        Assert.Equal(6, Data.foodLv);
        Assert.Equal(5000, Data.CoinNum);
        Launch("coinNum=2147483647", "kgLv=6", "powerLv=6", "foodLv=6", "powerNum=50");
        Do("click BtnFitness", "wait 1.2", "click BtnPowerUp", "click BtnKgUp", "click BtnFood", "wait 1.2", "click BtnFoodUp");
        Assert.Equal("健身传奇", Find<Text>("Top/UserName").text);
        Assert.Equal(6, Data.foodLv);
        Assert.Equal(int.MaxValue, Data.CoinNum);
    }

    [Fact]
    public void G9_TopBarShowsTheHeroAndSettingsOpensOneWindow()
    {
        Launch("coinNum=12");
        // The top bar stays hidden in GameMain until a room is entered.
        Assert.False(Logic.topNode.activeSelf);
        Do("click BtnRoom", "wait 1.2");
        Assert.Equal("健身新手", Find<Text>("Top/UserName").text);
        Assert.Equal("12", Find<Text>("Top/CoinNum").text);
        Assert.Equal("Lv.1", Find<Text>("Top/CurLv").text);
        Assert.Equal("Lv.2", Find<Text>("Top/NextLv").text);
        Assert.Equal("lv1", Find<Image>("Top/HeadIcon").sprite.name);
        Do("click BtnSet");
        // The settings window is created under Canvas as a clone. It is hidden here so the second
        // click must reshow this same object; Single plus activeInHierarchy prove no second window
        // was made.
        Text title = Find<Text>("Canvas/WinSetting(Clone)/Title");
        title.transform.parent.gameObject.SetActive(false);
        Do("click BtnSet");
        Assert.Single(UnityEngine.Object.FindObjectsOfType<Text>(), t => t.text == "设置");
        Assert.True(title.gameObject.activeInHierarchy);
    }

    [Fact]
    public void G10_ProgressIsSavedAndRestoredWithTheEatCooldown()
    {
        // Spends 30 of 70 coins on food Lv 2 (40 left), eats for about 2 s, then reboots with the
        // save kept. The restored values must match the moment of the reboot, including 76 power.
        // The cooldown is recomputed from the saved eat time, so a few seconds may already have
        // elapsed (117–120).
        Launch("coinNum=70", "powerNum=50", "kgLv=2");
        Do("click BtnFood", "wait 1.2", "click BtnFoodUp", "click BtnStart", "wait 2.1");
        Boot("wait 25");
        Assert.Equal(40, Data.CoinNum);
        Assert.Equal(2, Data.foodLv);
        Assert.Equal(2, Data.kgLv);
        Assert.Equal(1, Data.powerLv);
        Assert.Equal(76, Data.curPowerNum);
        Do("click BtnFood", "wait 1.2");
        Assert.InRange(Data.eatCd, 117, 120);
        Assert.True(Find<Text>("BtnStart/EatCd").gameObject.activeInHierarchy);
        Assert.False(Logic.btnStart.interactable);
    }

    [Fact]
    public void G11_SdkGivesTheDeviceIdLogsInAndHandsItsObjectsToTheCaller()
    {
        // SDKManager.Init is a coroutine, so it runs on a host component and Engine.Run(0.1f)
        // advances it until the id yielded by GalnetorSDK.Init is stored.
        Console.SetOut(mLog);
        DunDunCtr host = new GameObject("SdkHost").AddComponent<DunDunCtr>();
        host.StartCoroutine(SDKManager.Init(new GalnetorSDKConfig()));
        Engine.Run(0.1f);
        Assert.Equal(Environment.MachineName, SDKManager.DeviceID);
        host.StartCoroutine(SDKManager.Login());
        Assert.Contains("Galnetor 登录完成", mLog.ToString());

        SDK.ISDK.IPrivacyPolicy received = null;
        // PrivacyPolicy hands the platform object to the callback and returns the callback's
        // result unchanged.
        Assert.Equal("ok", SDKManager.PrivacyPolicy((Func<SDK.ISDK.IPrivacyPolicy, object>)(p => { received = p; return "ok"; })));
        Assert.NotNull(received);
        Assert.True(SDKManager.SystemPermissions((Func<SDK.ISDK.ISystemPermissions, bool>)(p => p != null)));
        // A callback that throws must not escape: the call returns false and logs an Error line
        // naming the feature.
        Assert.False(SDKManager.SystemPermissions((Func<SDK.ISDK.ISystemPermissions, bool>)(p => throw new InvalidOperationException("denied"))));
        Assert.Contains("Error: 调用SDK$系统权限 发生错误", mLog.ToString());

        // Swaps the private static SDK instance by reflection; the replacement stays there after
        // this test returns.
        typeof(SDKManager).GetField("sSdk", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, new BarePlatformSDK());
        // The bare platform never sets PrivacyPolicy, so the manager must return null and log a
        // Warning instead of calling the callback.
        Assert.Null(SDKManager.PrivacyPolicy((Func<SDK.ISDK.IPrivacyPolicy, object>)(p => "ok")));
        Assert.Contains("Warning: 当前平台不支持$隐私策略 功能", mLog.ToString());
    }

    /// <summary>
    /// 没有隐私策略与系统权限的平台
    /// </summary>
    private class BarePlatformSDK : ABS_SDK
    {
        /// <summary>
        /// Only Init is overridden, so Login, PrivacyPolicy and SystemPermissions stay null,
        /// marking them unsupported.
        /// </summary>
        public override System.Collections.IEnumerator Init()
        {
            // Yields nothing, so no device id is produced.
            yield break;
        }
    }

    [Fact]
    public void G12_DunDunRunsInActsForTheRoomAndRunsOut()
    {
        GameObject go = new GameObject("DunDun");
        DunDunCtr dunDun = go.AddComponent<DunDunCtr>();
        dunDun.animator = go.AddComponent<Animator>();
        // The argument 3 appears later as the "action3" state. The expected sequence is: run in
        // and reach (-1.5, -2.5, -1) after 1.1 s, act, run again, then deactivate at x = -10 after
        // about 5.6 s in total.
        dunDun.CommIn(3);
        Assert.True(dunDun.animator.GetCurrentAnimatorStateInfo(0).IsName("run"));
        Engine.Run(1.1f);
        Assert.Equal(new Vector3(-1.5f, -2.5f, -1), go.transform.position);
        Engine.Run(0.5f);
        Assert.True(dunDun.animator.GetCurrentAnimatorStateInfo(0).IsName("action3"));
        Engine.Run(3);
        Assert.True(dunDun.animator.GetCurrentAnimatorStateInfo(0).IsName("run"));
        Assert.True(go.activeSelf);
        Engine.Run(1);
        Assert.False(go.activeSelf);
        Assert.Equal(new Vector3(-10, -2.5f, -1), go.transform.position);
    }

    [Fact]
    public void G13_UtilDemoLogsItsUtilResults()
    {
        Console.SetOut(mLog);
        new GameObject("UtilDemo").AddComponent<UtilDemo>();
        // Run(0) lets the demo's start code log without advancing time.
        Engine.Run(0);
        string[] lines = mLog.ToString().Split('\n');
        Assert.Equal(new string[] { "10", "10.000" }, lines.Take(2));
        long timeStamp = long.Parse(lines[3]);
        Assert.InRange(timeStamp - DateTimeOffset.UtcNow.ToUnixTimeMilliseconds(), -5000, 1000);
        Assert.Equal(new string[] { "asfuha", "asfuha" }, lines.Skip(4).Take(2));
        Assert.InRange(decimal.Parse(lines[6]), 2, 10);
    }
}
