/*
 * Drives the canteen panel: the food level, the upgrade button and an eating cooldown countdown,
 * all read from PlayerData.instance. The countdown is a chain of one-second Invoke calls to
 * updateCd that lowers eatCd until it reaches zero. isEatCdTimeDown lets GameMainLogic cut the
 * chain when the player leaves the room.
 */
using UnityEngine.UI;
using Tool;
using UnityEngine;

public class CanteenNode : MonoBehaviour
{
    public Image foodIcon;
    public Text foodLvTxt;
    public Text eatCdTxt;
    public Button btnFood;
    public Text btnFoodUpTxt;
    public bool isEatCdTimeDown = false;

    // Use this for initialization
    void Start()
    {

    }


    /// <summary>
    /// 点击食物升级
    /// </summary>
    public void ClickFoodUplv()
    {
        ToolAudio.PlayEffectAudio("shengji");

        PlayerData.instance.UpLvFood();
        foodLvTxt.text = "食物Lv." + PlayerData.instance.foodLv;
        UpdateFoodBtn();
        ToolUI.PlayBtnClickEffect(btnFood.transform);
        StartCoroutine(ToolUI.PlayUpLvEffect(btnFood.transform.parent.gameObject));
    }

    public void UpdateFoodBtn()
    {
        btnFoodUpTxt.text = PlayerData.instance.GetFoodUpLvNeedCoin() + "";
        // The button is enabled only when the coins cover the next upgrade cost, and its texts and
        // coin icon are greyed to match.
        btnFood.interactable = PlayerData.instance.CoinNum >= PlayerData.instance.GetFoodUpLvNeedCoin();
        SetBtnTxtColor(ToolUI.GetNodeByName(btnFood.gameObject, "Txt").GetComponent<Text>(), btnFood.interactable);
        SetBtnTxtColor(ToolUI.GetNodeByName(btnFood.gameObject, "CoinNum").GetComponent<Text>(), btnFood.interactable);
        ToolUI.SetCoinIconImg(ToolUI.GetNodeByName(btnFood.gameObject, "Icon").GetComponent<Image>(), btnFood.interactable);
    }
    void SetBtnTxtColor(Text txtNode, bool isCanClick)
    {
        Color c = new Color(0.2549019607843137f, 0.5647058823529412f, 0.0f);
        if (!isCanClick)
        {
            c = new Color(0.4f, 0.4f, 0.4f);
        }
        txtNode.color = c;
    }

    public void UpdateEatCdTime()
    {
        bool b = PlayerData.instance.eatCd > 0;
        eatCdTxt.gameObject.SetActive(b);
        if (b)
        {
            isEatCdTimeDown = true;
            eatCdTxt.text = PlayerData.instance.GetEatCD();
            // Any pending updateCd is cancelled first, so repeated calls never run two countdowns
            // at once.
            CancelInvoke();
            Invoke("updateCd", 1);
        }
    }
    public void updateCd()
    {
        if (!isEatCdTimeDown) return;
        // With eatCd at 3, ticks one, two and three seconds later show 2, 1 and 0, and the last
        // tick ends the chain and notifies UpdateStateEvent.
        PlayerData.instance.eatCd--;
        eatCdTxt.text = PlayerData.instance.GetEatCD();
        if (PlayerData.instance.eatCd <= 0)
        {
            Debug.Log("吃饭CD结束");
            eatCdTxt.gameObject.SetActive(false);
            PlayerData.instance.UpdateStateEvent();
        }
        else
        {
            Invoke("updateCd", 1);
        }
    }
    public void UpdateNode()
    {
        PlayerData.instance.UpdateEatCd();
        eatCdTxt.gameObject.SetActive(PlayerData.instance.eatCd > 0);
        foodLvTxt.text = "食物Lv." + PlayerData.instance.foodLv;
        UpdateEatCdTime();
        UpdateFoodBtn();

        // The panel hides itself while the player is at full power.
        this.gameObject.SetActive(!PlayerData.instance.GetIsFullPower());
    }
}
