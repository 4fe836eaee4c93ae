// 游戏的启动程序：Unity 无法在此运行，本文件代替 Unity 播放器与编辑器做的场景、预制体。
// 它用代码搭出 GameMenu、GameMain 场景与 FlyNode、win/WinSetting 预制体（物体、组件、编辑器里连好的字段与按钮事件），
// 登记到引擎替身，打开 GameMenu，然后读取输入的命令：click NAME、wait SECONDS、show、quit。
using System;
using System.Globalization;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public static class GameStart
{
    static void Main()
    {
        // LoadScene below asks for "GameMenu", and that name is only known once Register has run,
        // so Register has to come first.
        Register();
        //场景在帧末载入，下一帧它的脚本 Start
        SceneManager.LoadScene("GameMenu");
        // This runs two frames' worth of game time. Per the note above, the first frame is for the
        // load and the second for the scene scripts' Start, so the menu is live before the first
        // command is read.
        Engine.Run(2 * Time.deltaTime);
        Console.WriteLine("commands: click NAME | wait SECONDS | show | quit");
        string line;
        // The loop ends at end of input (ReadLine gives null) or on "quit", with any whitespace
        // around it ignored. Every other line, blank ones included, goes to Command.
        while ((line = Console.ReadLine()) != null && line.Trim() != "quit")
        {
            Command(line);
        }
    }

    /// <summary>
    /// 登记场景与预制体
    /// </summary>
    public static void Register()
    {
        Engine.RegisterScene("GameMenu", BuildGameMenu);
        Engine.RegisterScene("GameMain", BuildGameMain);
        // The FlyNode and WinSetting prefabs are built in code with their children and handed to
        // Engine.RegisterPrefab. They are registered under path-style names such as
        // "win/WinSetting".
        GameObject flyNode = new GameObject("FlyNode");
        Node<Image>("Icon", flyNode.transform);
        Node<Text>("Text", flyNode.transform);
        Engine.RegisterPrefab("FlyNode", flyNode);
        GameObject winSetting = new GameObject("WinSetting");
        Node<Text>("Title", winSetting.transform).text = "设置";
        Engine.RegisterPrefab("win/WinSetting", winSetting);
    }

    /// <summary>
    /// 执行一条命令：click 点击激活且可点击的按钮（之后走一帧），wait 运行游戏时间，show 打印屏幕
    /// </summary>
    public static void Command(string line)
    {
        // Split with a count of 2 keeps everything after the first space as one argument: "click
        // BtnStart" gives ["click", "BtnStart"]. An empty line gives [""], which falls through to
        // the help text.
        string[] words = line.Trim().Split(' ', 2);
        string arg = words.Length > 1 ? words[1].Trim() : "";
        float seconds;
        if (words[0] == "click")
        {
            Click(arg);
            // After the click, this is the single frame the summary mentions, asked for with 0
            // seconds.
            Engine.Run(0);
        }
        else if (words[0] == "wait" && float.TryParse(arg, NumberStyles.Float, CultureInfo.InvariantCulture, out seconds))
        {
            Engine.Run(seconds);
        }
        else if (words[0] == "show")
        {
            // Only objects that FindObjectsOfType returns are listed, and of those only ones not
            // scaled to 0. All texts print before all buttons.
            foreach (Text txt in UnityEngine.Object.FindObjectsOfType<Text>())
            {
                if (IsShown(txt.transform))
                {
                    Console.WriteLine(PathOf(txt.transform) + ": " + txt.text);
                }
            }
            foreach (Button btn in UnityEngine.Object.FindObjectsOfType<Button>())
            {
                if (IsShown(btn.transform))
                {
                    Console.WriteLine(PathOf(btn.transform) + " [button, " + (btn.interactable ? "interactable" : "not interactable") + "]");
                }
            }
        }
        else
        {
            Console.WriteLine("commands: click NAME | wait SECONDS | show | quit");
        }
    }

    static void Click(string name)
    {
        foreach (Button btn in UnityEngine.Object.FindObjectsOfType<Button>())
        {
            // Names must match exactly. The first shown button with that name ends the search, so
            // a non-interactable match is reported even if a later button has the same name.
            if (btn.name == name && IsShown(btn.transform))
            {
                if (btn.interactable)
                {
                    btn.onClick.Invoke();
                }
                else
                {
                    Console.WriteLine(name + " is not interactable");
                }
                return;
            }
        }
        Console.WriteLine("no button " + name + " on the screen");
    }

    /// <summary>
    /// 节点及其父节点都没有被缩放到 0 才在屏幕上（激活与否由 FindObjectsOfType 筛选）
    /// </summary>
    static bool IsShown(Transform node)
    {
        // This walks from the node up to the root. A single node on the way with x scale 0 hides
        // it, whatever its y and z scale. For example, a window scaled to zero hides every text
        // and button inside it.
        for (Transform t = node; t != null; t = t.parent)
        {
            if (t.localScale.x == 0)
            {
                return false;
            }
        }
        return true;
    }

    static string PathOf(Transform node)
    {
        // The path is built root-first by recursion, giving e.g. "Canvas/StartNode/BtnStart".
        return node.parent == null ? node.name : PathOf(node.parent) + "/" + node.name;
    }

    static GameObject Node(string name, Transform parent)
    {
        GameObject go = new GameObject(name);
        // Passing false keeps the new node's local position, rotation and scale as created. A null
        // parent leaves it a root object, as used for Canvas and World.
        go.transform.SetParent(parent, false);
        return go;
    }

    static T Node<T>(string name, Transform parent) where T : Component, new()
    {
        // This returns the added component rather than the GameObject, so callers reach the node
        // through its transform or gameObject.
        return Node(name, parent).AddComponent<T>();
    }

    /// <summary>
    /// 升级按钮：子节点 Txt、CoinNum、Icon
    /// </summary>
    static Button UpButton(string name, Transform parent, out Text coinNum)
    {
        Button btn = Node<Button>(name, parent);
        Node<Text>("Txt", btn.transform).text = "升级";
        // CoinNum is passed out so the caller can store it in a script field in the same call, as
        // the fitness and canteen panels do.
        coinNum = Node<Text>("CoinNum", btn.transform);
        Node<Image>("Icon", btn.transform);
        return btn;
    }

    static void BuildGameMenu()
    {
        // Fields are filled in the way the editor would link them. BtnShilingClose sits inside
        // WinShiling, so it is shown and hidden together with that window.
        Transform canvas = Node("Canvas", null).transform;
        GameMenu menu = Node<GameMenu>("GameMenu", canvas);
        menu.loadBar = Node<RectMask2D>("LoadBar", canvas);
        menu.BtnShiling = Node<Button>("BtnShiling", canvas);
        menu.WinShiling = Node("WinShiling", canvas);
        Node<Text>("Title", menu.WinShiling.transform).text = "申领";
        menu.BtnShilingClose = Node<Button>("BtnShilingClose", menu.WinShiling.transform);
    }

    static void BuildGameMain()
    {
        Transform world = Node("World", null).transform;
        GameObject[] sceneList = new GameObject[4];
        string[] sceneNames = new string[] { "SceneHall", "SceneRoom", "SceneFitness", "SceneFood" };
        // Only SceneHall starts active. The order puts SceneRoom, SceneFitness and SceneFood at
        // indexes 1, 2 and 3, the values of eRoom, eFitness and eFood, with the hall at 0 like
        // eNone.
        for (int i = 0; i < 4; i++)
        {
            sceneList[i] = Node(sceneNames[i], world);
            sceneList[i].SetActive(i == 0);
        }
        GameObject cameraNode = Node("Main Camera", world);
        // The camera sits 10 units behind the z = 0 plane that ToolUI's player room positions use.
        cameraNode.transform.position = new Vector3(0, 0, -10);

        PlayerCtr player = Node<PlayerCtr>("Player", world);
        player.cameraNode = cameraNode;
        player.animatorList = new Animator[3];
        string[] bodyNames = new string[] { "BodyRoom", "BodyFitness", "BodyFood" };
        // There is one body per room, with none for the hall, so animatorList[i] lines up with
        // room id i + 1 (eRoom = 1 gives index 0). Only BodyRoom starts active.
        for (int i = 0; i < 3; i++)
        {
            player.animatorList[i] = Node<Animator>(bodyNames[i], player.transform);
            player.animatorList[i].gameObject.SetActive(i == 0);
        }
        // No field points at these props, so code can reach them only by name, e.g. with
        // ToolUI.GetNodeByName, which also searches inactive children.
        Node("Jianshenfang_yaling", player.animatorList[1].transform);
        Node("Jianshenfang_yaling001", player.animatorList[1].transform);
        Node("Jianshenfang_hanbao", player.animatorList[2].transform);
        player.QiPao = Node("QiPao", player.transform);
        Node<Image>("FondIcon", player.QiPao.transform);

        Transform canvas = Node("Canvas", null).transform;
        player.canvas = canvas;
        //GameMainLogic 开始时隐藏的面板：加载时是激活的，并在它之前 Start（先订阅 PlayerData 的事件）
        FitnessNode fitness = Node<FitnessNode>("FitnessNode", canvas);
        player.fitnessNode = fitness.gameObject;
        Transform powerItem = Node("PowerItem", fitness.transform).transform;
        fitness.powerTxt = Node<Text>("PowerTxt", powerItem);
        fitness.powerBtn = UpButton("BtnPowerUp", powerItem, out fitness.powerUpTxt);
        Transform kgItem = Node("KgItem", fitness.transform).transform;
        fitness.kgTxt = Node<Text>("KgTxt", kgItem);
        fitness.kgBtn = UpButton("BtnKgUp", kgItem, out fitness.kgUpTxt);
        // This is an empty array rather than null, so a loop over it does nothing.
        fitness.valueTxtList = new Text[0];
        GameObject timeCoinNode = Node("TimeCoin", canvas);
        fitness.timeCoin = Node<Text>("Text", timeCoinNode.transform);

        CanteenNode canteen = Node<CanteenNode>("CanteenNode", canvas);
        canteen.foodIcon = Node<Image>("FoodIcon", canteen.transform);
        canteen.foodLvTxt = Node<Text>("FoodLv", canteen.transform);
        GameObject foodItem = Node("FoodItem", canteen.transform);
        player.foodBtnNode = foodItem;
        canteen.btnFood = UpButton("BtnFoodUp", foodItem.transform, out canteen.btnFoodUpTxt);
        // Only this button gets a listener here. BtnStart, the two fitness level-up buttons and
        // the bottom buttons get none in this method.
        canteen.btnFood.onClick.AddListener(canteen.ClickFoodUplv);

        GameMainLogic logic = Node<GameMainLogic>("GameMain", canvas);
        logic.player = player;
        logic.sceneList = sceneList;
        logic.fitnessNode = fitness.gameObject;
        logic.canteenNode = canteen.gameObject;
        logic.TimeCoinNode = timeCoinNode;
        logic.btnStartNode = Node("StartNode", canvas);
        logic.powerNum = Node<Text>("PowerNum", logic.btnStartNode.transform);
        logic.powerBar = Node<Image>("PowerBar", logic.btnStartNode.transform);
        logic.btnStart = Node<Button>("BtnStart", logic.btnStartNode.transform);
        logic.powerBtnTxt = Node<Text>("Text", logic.btnStart.transform);
        logic.powerBtnTxt.text = "开始";
        // EatCd is a canteen field but a child of BtnStart, so it shows and hides with the start
        // button.
        canteen.eatCdTxt = Node<Text>("EatCd", logic.btnStart.transform);
        Transform bottom = Node("Bottom", canvas).transform;
        logic.buttomBtnList = new Button[3];
        string[] btnNames = new string[] { "BtnRoom", "BtnFitness", "BtnFood" };
        string[] btnTexts = new string[] { "卧室", "健身房", "食堂" };
        for (int i = 0; i < 3; i++)
        {
            logic.buttomBtnList[i] = Node<Button>(btnNames[i], bottom);
            // Each bottom button carries its own Image plus NorIcon and SeltIcon children. Indexes
            // 0 to 2 follow the room ids 1 to 3.
            logic.buttomBtnList[i].gameObject.AddComponent<Image>();
            Node<Text>("Text", logic.buttomBtnList[i].transform).text = btnTexts[i];
            Node<Image>("NorIcon", logic.buttomBtnList[i].transform);
            Node<Image>("SeltIcon", logic.buttomBtnList[i].transform);
        }

        //进入房间后才显示
        logic.topNode = Node("Top", canvas);
        logic.topNode.SetActive(false);
        TopInfoNode top = logic.topNode.AddComponent<TopInfoNode>();
        top.headIcon = Node<Image>("HeadIcon", logic.topNode.transform);
        top.userName = Node<Text>("UserName", logic.topNode.transform);
        top.coinNum = Node<Text>("CoinNum", logic.topNode.transform);
        top.curLv = Node<Text>("CurLv", logic.topNode.transform);
        top.nextLv = Node<Text>("NextLv", logic.topNode.transform);
        top.exeBar = Node<RectMask2D>("ExeBar", logic.topNode.transform);
        top.btnSet = Node<Button>("BtnSet", logic.topNode.transform);

        player.downTimeTxt = Node<Text>("DownTime", canvas);
        // The countdown text starts hidden, like Top.
        player.downTimeTxt.gameObject.SetActive(false);
        player.coinFlyNode = Node("CoinFly", canvas).transform;
        logic.shadyNode = Node("Shady", canvas);
        // Shady is created last under Canvas and starts as opaque black (alpha 1).
        logic.shadyNode.AddComponent<RawImage>().color = new Color(0, 0, 0, 1);
    }
}
