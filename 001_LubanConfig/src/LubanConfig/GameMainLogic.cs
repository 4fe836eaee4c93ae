/*
 * Controls the main scene. Three bottom buttons pick a room (1 bedroom, 2 fitness, 3 canteen; 0
 * means none), and entering a room swaps the scene object, the player's animator and state, the
 * side panels and the music. The start button flips PlayerData's running state and calls the
 * player's start or stop routine for the current room. Room changes are refused while a fade is
 * playing or an activity is running. PlayerData events keep the power bar and the start button
 * current. The same enable rule for the start button is applied on entering a room, on power
 * changes and on state changes.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;
using Tool;
public class GameMainLogic : MonoBehaviour
{
    public GameObject topNode;
    public PlayerCtr player;
    public GameObject shadyNode;
    public GameObject btnStartNode;
    public Text powerNum;
    public Text powerBtnTxt;
    public Image powerBar;
    public GameObject fitnessNode;
    public GameObject canteenNode;
    public GameObject TimeCoinNode;
    public Button btnStart;
    public Button[] buttomBtnList;
    public GameObject[] sceneList;

    /// <summary>
    /// This is an index into sceneList, so sceneList needs entries 0 to 3; 0 is the state before
    /// any room is chosen.
    /// </summary>
    int mCurRoomId = 0;
    /// <summary>
    /// True while the black overlay fades out, which blocks room changes.
    /// </summary>
    bool mIsStartExcessive = false;
    void Start()
    {
        // Adds two AudioSource components to this object and hands both to ToolAudio before any
        // sound plays.
        ToolAudio.InitAudioSource(gameObject.AddComponent<AudioSource>(), gameObject.AddComponent<AudioSource>());
        btnStartNode.SetActive(false);
        fitnessNode.SetActive(false);
        canteenNode.SetActive(false);
        TimeCoinNode.SetActive(false);
        PlayerData.instance.UpdatePowerEvent += UpdatePowerValue;
        PlayerData.instance.UpdateStateEvent += UpdateStartBtn;
        UpdatePowerValue();
        // This runs before the opening fade starts, so the initial UpdateBtnStyle call is not
        // blocked by the fade flag.
        InitButtomBtnList();
        btnStart.onClick.AddListener(ClickStartEvent);

        PlayExcessiveEffect();
        ToolAudio.PlayBGMAudio("bgm");
    }

    // Update is called once per frame
    void Update()
    {

    }

    /// <summary>
    /// 初始化底部按钮
    /// </summary>
    public void InitButtomBtnList()
    {
        for (int i = 0; i < 3; i++)
        {
            Button btn = buttomBtnList[i];
            // btn is declared inside the loop, so each listener captures its own button. Rooms are
            // matched by button name, so the names must differ.
            btn.onClick.AddListener(() => { UpdateBtnStyle(btn.name); });
        }
        mCurRoomId = 0;
        // An empty name matches none of the named buttons, so all three get the unselected look
        // and roomId stays 0, which ClickEnterRoom ignores because mCurRoomId is already 0.
        UpdateBtnStyle("");
    }
    void UpdateBtnStyle(string btnName)
    {
        if (mIsStartExcessive || PlayerData.instance.isStart)
        {
            return;
        }
        int roomId = 0;
        for (int i = 0; i < 3; i++)
        {

            bool b = buttomBtnList[i].name == btnName;
            string imgName = "Btn2";
            Color c = new Color(0.4901960784313726f, 0.30980392156862746f, 0.00392156862745098f, 1.0f);
            if (b)
            {
                imgName = "Btn1";
                c = new Color(0.9607843137254902f, 0.7019607843137254f, 0.25490196078431376f, 1.0f);
                // Button index 0 maps to room 1, and index 2 to room 3.
                roomId = i + 1;
                // The selected button is moved to the end of its siblings so that it draws over
                // the others.
                buttomBtnList[i].transform.SetAsLastSibling();
            }
            else
            {
                buttomBtnList[i].transform.SetAsFirstSibling();
            }
            Image bgImg = buttomBtnList[i].GetComponent<Image>();
            Text nameTxt = ToolUI.GetNodeByName(buttomBtnList[i].gameObject, "Text").GetComponent<Text>();
            GameObject noticonNode = ToolUI.GetNodeByName(buttomBtnList[i].gameObject, "NorIcon");
            GameObject seltIconNode = ToolUI.GetNodeByName(buttomBtnList[i].gameObject, "SeltIcon");
            nameTxt.color = c;
            noticonNode.SetActive(!b);
            seltIconNode.SetActive(b);
            ToolUI.SetImg(bgImg, imgName);
        }
        ClickEnterRoom(roomId);
    }

    public void ClickEnterRoom(int roomId)
    {
        if (mCurRoomId == roomId || mIsStartExcessive || PlayerData.instance.isStart)
        {
            return;
        }
        // The old scene is hidden before the index changes, so only the new room's scene stays
        // active.
        sceneList[mCurRoomId].SetActive(false);
        this.mCurRoomId = roomId;
        sceneList[mCurRoomId].SetActive(true);
        player.SetCurAnimator(roomId);
        player.IntiState(roomId);
        btnStartNode.SetActive(true);
        // Each room change replays the one-second fade, which also blocks another change until it
        // ends.
        PlayExcessiveEffect();
        if (!topNode.activeInHierarchy)
        {
            topNode.SetActive(true);
        }
        fitnessNode.SetActive(mCurRoomId == 2);
        canteenNode.SetActive(mCurRoomId == 3);
        TimeCoinNode.SetActive(mCurRoomId == 2);
        // Stops the canteen countdown chain; entering room 3 starts it again through UpdateNode.
        canteenNode.GetComponent<CanteenNode>().isEatCdTimeDown = false;

        switch (mCurRoomId)
        {
            case 1: //卧室
                ToolAudio.PlayBGMAudio("wsbgm");
                canteenNode.GetComponent<CanteenNode>().eatCdTxt.gameObject.SetActive(false);
                break;
            case 2:
                ToolAudio.PlayBGMAudio("bgm");
                canteenNode.GetComponent<CanteenNode>().eatCdTxt.gameObject.SetActive(false);
                break;
            case 3:
                ToolAudio.PlayBGMAudio("ctbgm");
                canteenNode.GetComponent<CanteenNode>().UpdateNode();
                break;

        }
        // Fitness needs CheckIsFitnesst. Bedroom and canteen need power below full, and the
        // canteen also needs eatCd at 0. At full power in room 1, or with eatCd 5 in room 3, the
        // button is disabled.
        btnStart.interactable = mCurRoomId == 2 ? PlayerData.instance.CheckIsFitnesst() : !PlayerData.instance.GetIsFullPower();
        if (mCurRoomId == 3 && PlayerData.instance.eatCd > 0)
        {
            btnStart.interactable = false;
        }

        Debug.Log("进入房间：" + mCurRoomId);
        Debug.Log("是否满足体力:" + btnStart.interactable);
        SetTxtButton(btnStart.interactable);
    }


    /// <summary>
    /// 播放进场动画
    /// </summary>
    public void PlayExcessiveEffect()
    {
        shadyNode.SetActive(true);
        mIsStartExcessive = true;
        // The overlay fades to transparent over one second. On completion it is reset to opaque
        // black and hidden, so the next fade starts dark.
        shadyNode.GetComponent<RawImage>().DOColor(new Color(0, 0, 0, 0), 1).onComplete = () =>
        {

            mIsStartExcessive = false;
            shadyNode.GetComponent<RawImage>().color = new Color(0, 0, 0, 1.0f);
            shadyNode.SetActive(false);
        };
    }
    public void ClickStartEvent()
    {
        Debug.Log(!PlayerData.instance.isStart ? "点击开始：" + mCurRoomId : "点击停止：" + mCurRoomId);
        // The state is flipped first, so the switch below reads the new value: true calls the
        // start routine and false the stop routine. Room 0 has no case.
        PlayerData.instance.UpdateStartState(!PlayerData.instance.isStart);
        switch (mCurRoomId)
        {
            case 1:
                if (PlayerData.instance.isStart)
                {
                    player.ClickStartSleep();
                }
                else
                {
                    player.ClickStopSleep();
                }
                break;
            case 2:
                if (PlayerData.instance.isStart)
                {
                    player.ClickStartFitness();
                }
                else
                {
                    player.ClickStopFitness();
                }
                break;
            case 3:
                if (PlayerData.instance.isStart)
                {
                    player.ClickStartEat();
                }
                else
                {
                    player.ClickStopEat();
                }
                break;
        }
    }

    public void UpdatePowerValue()
    {
        float f = PlayerData.instance.GetPowerRate();
        powerNum.text = f + "%";
        // The rate is used as a percentage: 75 shows 75% and fills the bar to 0.75.
        powerBar.fillAmount = f / 100;
        // While an activity runs, the start button's enabled state is left as it is.
        if (!PlayerData.instance.isStart)
        {
            btnStart.interactable = mCurRoomId == 2 ? PlayerData.instance.CheckIsFitnesst() : !PlayerData.instance.GetIsFullPower();
            if (mCurRoomId == 3 && PlayerData.instance.eatCd > 0)
            {
                btnStart.interactable = false;
            }
            SetTxtButton(btnStart.interactable);
        }
    }

    public void UpdateStartBtn()
    {
        powerBtnTxt.text = PlayerData.instance.isStart ? "停止" : "开始";
        if (!PlayerData.instance.isStart)
        {
            btnStart.interactable = mCurRoomId == 2 ? PlayerData.instance.CheckIsFitnesst() : !PlayerData.instance.GetIsFullPower();
            if (mCurRoomId == 3 && PlayerData.instance.eatCd > 0)
            {
                btnStart.interactable = false;
                // When a cooldown is pending in the canteen, the canteen panel is refreshed so
                // that its countdown runs again.
                canteenNode.GetComponent<CanteenNode>().UpdateNode();
            }

            SetTxtButton(btnStart.interactable);
        }

    }
    /// <summary>
    /// 设置按钮文字颜色
    /// </summary>
    /// <param name="isCanClick"></param>
    public void SetTxtButton(bool isCanClick)
    {
        // The caption is green when clickable and grey otherwise. The EatCd text is white when
        // clickable and the same grey otherwise.
        Color c = new Color(0.2549019607843137f, 0.5647058823529412f, 0.0f);
        Color c2 = Color.white;
        if (!isCanClick)
        {
            c = new Color(0.4f, 0.4f, 0.4f);
            c2 = c;
        }
        Tool.ToolUI.GetNodeByName(btnStart.gameObject, "Text").GetComponent<Text>().color = c;
        Tool.ToolUI.GetNodeByName(btnStart.gameObject, "EatCd").GetComponent<Text>().color = c2;

    }
}
