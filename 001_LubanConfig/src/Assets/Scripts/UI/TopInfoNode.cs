/*
 * Shows the player's name, coins, current and next level and head icon, refreshing them on
 * PlayerData events subscribed in Start. A level-up animates the experience bar's mask padding
 * from 163 to zero through chained Invoke calls, then resets it. The settings button loads its
 * window once and reuses it.
 */
using Tool;
using UnityEngine;
using UnityEngine.UI;

public class TopInfoNode : MonoBehaviour
{
    public Image headIcon;
    public Text userName;
    public Text coinNum;
    public Text curLv;
    public Text nextLv;
    public RectMask2D exeBar;
    public Button btnSet;

    GameObject winSeting;
    void Start()
    {
        // A right padding of 163 masks the bar, so it shows empty until a level-up plays.
        exeBar.padding = new Vector4(0, 0, 163, 0);
        UpdateUserInfo();
        PlayerData.instance.updateUserInfoEvent += UpdateUserInfo;
        PlayerData.instance.UpdateLvEvent += UpdateLeve;
        btnSet.onClick.AddListener( ()=>
        {
            ClickShowSettingView();                        
        });
    }

    public void ClickShowSettingView()
    {
        Debug.Log("显示设置界面");
        if (winSeting == null)
        {
            GameObject asset = Resources.Load<GameObject>("win/WinSetting");
            // Kept in the field, so later clicks only reactivate this instance.
            winSeting = Instantiate(asset, gameObject.transform.parent);

           
        }

        winSeting.SetActive(true);
    }

    public void UpdateUserInfo()
    {
        userName.text = PlayerData.instance.curLevelConfig.title;
        coinNum.text = PlayerData.instance.CoinNum + "";
        curLv.text = "Lv." + PlayerData.instance.Lv;
        nextLv.text = "Lv." + (PlayerData.instance.Lv+1);
        ToolUI.setCurLvIconImg(headIcon);
    }

    float showValue = 163;
    private void UpdateLeve()
    {
        showValue = 163;
        exeBar.padding = new Vector4(0, 0,163,0);
        // Invoke finds the method by name, so renaming PlayUpLv silently stops the animation.
        Invoke("PlayUpLv",0.01f);
    }

    private void PlayUpLv()
    {
        if(showValue<=0)
        {
            exeBar.padding = new Vector4(0, 0, 163, 0);
            return;
        }
        // Each step removes 1.63, a hundredth of 163, so the fill takes about 100 steps of 0.01
        // seconds.
        showValue-= 1.63f;
        exeBar.padding = new Vector4(0, 0, showValue, 0);
        Invoke("PlayUpLv", 0.01f);
    }
}
