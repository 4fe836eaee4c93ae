/*
 * Runs the fitness panel, which has two upgrade buttons: one for the power level and one for the
 * weight level. Start wires the clicks and subscribes to PlayerData events. Coin changes re-check
 * whether each button is enabled, and level changes refresh the per-second coin rate. A click
 * upgrades through PlayerData, then rewrites the level labels and the next costs.
 */
using UnityEngine;
using UnityEngine.UI;
using Tool;

public class FitnessNode : MonoBehaviour
{
    public Button powerBtn;
    public Button kgBtn;
    public Text powerUpTxt;
    public Text kgUpTxt;
    public Text powerTxt;
    public Text kgTxt;
    public Text[] valueTxtList;
    public Text timeCoin;
    // Use this for initialization
    void Start()
    {
        powerBtn.onClick.AddListener(clickUpPowerLv);
        kgBtn.onClick.AddListener(clickUpKgLv);
        UpdateValue();
        UpdatePowerBtn();
        UpdateKgBtn();
        UpdateTopBar();
        PlayerData.instance.UpdateCoinEvent += UpdatePowerBtn;

        PlayerData.instance.UpdateCoinEvent += UpdateKgBtn;
        PlayerData.instance.UpdateLvEvent += UpdateTopBar;
    }

    // Update is called once per frame
    void Update()
    {

    }


    void UpdatePowerBtn()
    {
        powerBtn.interactable = PlayerData.instance.CheckPowerUpLv();
        // A disabled button greys both its cost and caption text, and its coin icon is swapped
        // through ToolUI.
        SetBtnTxtColor(ToolUI.GetNodeByName(powerBtn.gameObject, "CoinNum").GetComponent<Text>(), powerBtn.interactable);
        SetBtnTxtColor(ToolUI.GetNodeByName(powerBtn.gameObject, "Txt").GetComponent<Text>(), powerBtn.interactable);
        ToolUI.SetCoinIconImg(ToolUI.GetNodeByName(powerBtn.gameObject, "Icon").GetComponent<Image>(), powerBtn.interactable);
    }
    void UpdateKgBtn()
    {
        kgBtn.interactable = PlayerData.instance.CheckKgLv();
        SetBtnTxtColor(ToolUI.GetNodeByName(kgBtn.gameObject, "CoinNum").GetComponent<Text>(), kgBtn.interactable);
        SetBtnTxtColor(ToolUI.GetNodeByName(kgBtn.gameObject, "Txt").GetComponent<Text>(), kgBtn.interactable);
        ToolUI.SetCoinIconImg(ToolUI.GetNodeByName(kgBtn.gameObject, "Icon").GetComponent<Image>(), kgBtn.interactable);
    }

    /// <summary>
    /// Green when the button can be clicked, grey otherwise.
    /// </summary>
    void SetBtnTxtColor(Text txtNode, bool isCanClick)
    {
        Color c = new Color(0.2549019607843137f, 0.5647058823529412f, 0.0f);
        if (!isCanClick)
        {
            c = new Color(0.4f, 0.4f, 0.4f);
        }
        txtNode.color = c;
    }
    void clickUpPowerLv()
    {
        Debug.Log("体力升级");
        ToolAudio.PlayEffectAudio("shengji");
        // Only the labels are refreshed here; the buttons' enabled state is set in UpdatePowerBtn
        // and UpdateKgBtn.
        PlayerData.instance.AddPowerLv();
        UpdateValue();
        ToolUI.PlayBtnClickEffect(powerBtn.transform);
        StartCoroutine(ToolUI.PlayUpLvEffect(powerBtn.transform.parent.gameObject));
    }
    void clickUpKgLv()
    {
        Debug.Log("重量升级");
        ToolAudio.PlayEffectAudio("shengji");

        PlayerData.instance.AddKgLv();
        UpdateValue();
        ToolUI.PlayBtnClickEffect(kgBtn.transform);
        StartCoroutine(ToolUI.PlayUpLvEffect(kgBtn.transform.parent.gameObject));
    }

    void UpdateValue()
    {

        powerTxt.text = "力量Lv." + PlayerData.instance.powerLv;
        kgTxt.text = "重量Lv." + PlayerData.instance.kgLv;
        // The cost shown is the level table's strength_cost at the current power level, so at
        // powerLv 3 it reads GetLevelInfo(3).strength_cost. Weight uses weight_cost the same way.
        powerUpTxt.text = PlayerData.instance.GetLevelInfo(PlayerData.instance.powerLv).strength_cost + "";
        kgUpTxt.text = PlayerData.instance.GetLevelInfo(PlayerData.instance.kgLv).weight_cost + "";
    }


    void UpdateTopBar()
    {
        // Shows the reward of the current level config as coins per second, for example 12/s.
        timeCoin.text = PlayerData.instance.curLevelConfig.reward + "/s";
    }
}
