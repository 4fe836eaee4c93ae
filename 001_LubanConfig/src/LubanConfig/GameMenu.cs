/*
 * Shows the loading menu. Start closes the claim window, wires its buttons and runs the SDK
 * start-up coroutine. Once the SDK is initialized, config and player data load. The bar's right
 * padding then shrinks by 0.5 per step until it reaches 0, and the GameMain scene loads.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using Config;
using UnityEngine.SceneManagement;
using DG.Tweening;
public class GameMenu : MonoBehaviour
{
    public float loadNum = 635f;
    public RectMask2D loadBar;
    public Button BtnShiling;
    public Button BtnShilingClose;
    public GameObject WinShiling;
    // Use this for initialization
    void Start()
    {
        ClickCloseShilingWin();
        loadBar.padding = new Vector4(0, 0, loadNum, 0);
        BtnShiling.onClick.AddListener(ClickShowShilingWin);
        BtnShilingClose.onClick.AddListener(ClickCloseShilingWin);
        StartCoroutine(SDKLaunch());
    }

    // Update is called once per frame
    void Update()
    {

    }

    void Load()
    {
        ConfigTool.LoadConfig();
        PlayerData.instance.InitData();
        Debug.Log("配置加载完成");
        Debug.Log("数据加载完成");
        Invoke("AddLoadNum", 0.001f);
    }

    void AddLoadNum()
    {
        if (loadNum <= 0)
        {
            SceneManager.LoadScene("GameMain");
        }
        else
        {
            loadBar.padding = new Vector4(0, 0, loadNum, 0);
            // Each step is an Invoke of 0.001 seconds, so at most one step runs per frame;
            // starting from 635 that is 1270 steps.
            loadNum -= 0.5f;
            Invoke("AddLoadNum", 0.001f);
        }
    }
    /// <summary>
    /// 点击申领按钮
    /// </summary>
    void ClickShowShilingWin()
    {
        WinShiling.transform.DOScale(Vector3.one, 0.1f);
    }
    /// <summary>
    /// 关闭申领界面
    /// </summary>
    void ClickCloseShilingWin()
    {
        WinShiling.transform.DOScale(Vector3.zero, 0.1f);
    }
    System.Collections.IEnumerator SDKLaunch()
    {
        // Load waits until SDKManager.Init finishes, so DeviceID is set first.
        yield return  SDKManager.Init(new SDK.GalnetorSDKConfig());
        Debug.Log(SDKManager.DeviceID);
        Load();
    }
}
