/*
 * Drives the on-screen character through three room activities: workout, sleep and eating. It
 * swaps between per-room animators, plays animation states and sounds, and runs one-second
 * countdown loops built on MonoBehaviour.Invoke. Each loop (FitnessTimeDowen, SleepTimeDown,
 * EatTimeDown) reschedules itself while the shared PlayerData.instance.isStart flag is true. On
 * every tick it calls PlayerData to change power and coins, and it ends through the matching
 * ClickStop method, which clears that flag. PlayAnimate records the requested state name in
 * PlayerData.instance.state, and delayed callbacks compare against it to see whether another
 * animation has replaced theirs.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using DG.Tweening;
using Tool;
using UnityEngine;
using UnityEngine.UI;

public class PlayerCtr : MonoBehaviour
{
    /// <summary>
    /// One animator per room body, indexed through mCurAnimatorIndex: 0 for the default room, 1 for
    /// eFitness and 2 for eFood, as mapped in SetCurAnimator.
    /// </summary>
    public Animator[] animatorList;
    public Transform canvas;
    public Transform coinFlyNode;
    public Text downTimeTxt;
    public GameObject fitnessNode;
    public GameObject foodBtnNode;
    public GameObject cameraNode;
    /// <summary>
    /// Bubble shown on Start and hidden by SetCurAnimator; UpdateFoodIcon stops rescheduling itself
    /// once this is inactive.
    /// </summary>
    public GameObject QiPao;
    private void Start()
    {
        Debug.Log("玩家初始化");
        QiPao.SetActive(true);
        PlayAnimate(PlayerState.seat);
        animatorList[mCurAnimatorIndex].transform.position = ToolUI.GetCurPlayerRoomPos(EneumRoomId.eNone);
        // The food-icon loop begins one second after start.
        Invoke("UpdateFoodIcon", 1);
    }

    private void Update()
    {
        if (PlayerData.instance.isStart == true)
        {
            
        }
    }


    public void IntiState(int roomId)
    {
        // Undoes the 90° Y turn that ClickStartSleep applies. Room id 1 plays stand unless power
        // is full, and every other case plays idle.
        GetAnimator().transform.DORotate(Vector3.zero,0.1f);
        downTimeTxt.gameObject.SetActive(false);
        if (roomId == 1 && PlayerData.instance.GetIsFullPower() == false)
        {
            PlayAnimate(PlayerState.stand);
            
        }
        else
        {
            PlayAnimate(PlayerState.idle);
        }
    }

    public void ClickStartFitness()
    {
        SetYaLingState(true);
        // When kgLv exceeds powerLv the heavier variant plays and the separate PlayFeiJin sound
        // loop runs beside the countdown; otherwise the easy variant plays with a single sound.
        if (PlayerData.instance.kgLv > PlayerData.instance.powerLv)
        {
            PlayAnimate(PlayerState.startFiteness);
            ToolAudio.PlayEffectAudio("feijin");
            PlayFeiJin();
        }
        else
        {
            PlayAnimate(PlayerState.startEasyFitness);
            ToolAudio.PlayEffectAudio("shijin");
        }
        // Slides the panel 400 units left; ClickStopFitness moves it 400 right, so each start
        // needs exactly one stop or the panel ends up offset.
        fitnessNode.transform.DOLocalMoveX(fitnessNode.transform.localPosition.x - 400, 0.3f);

        Invoke("FitnessTimeDowen", 1);
    }

    public void PlayFeiJin()
    {
        // A separate 2-second loop from the 1-second countdown. It ends when isStart is cleared,
        // or ends the whole workout when power no longer covers one tick.
        if(PlayerData.instance.isStart == false)
        {
            return;
        }
        if (PlayerData.instance.CheckIsFitnesst() == false)
        {
            ClickStopFitness();
            return;
        }
        ToolAudio.PlayEffectAudio("feijin");
        Invoke("PlayFeiJin", 2);
    }

    /// <summary>
    /// 开始健身倒计时
    /// </summary>
    public void FitnessTimeDowen()
    {
        if (PlayerData.instance.isStart == false)
        {
            return;
        }

        // CheckIsFitnesst compares current power with GetFitnessPower, so the workout ends before
        // a tick could take power below that cost.
        if(PlayerData.instance.CheckIsFitnesst() == false)
        {
            ClickStopFitness();
            return;
        }

        // Subtracts this tick's power cost and pays the coin reward; FlyCoin then shows that
        // reward amount.
        PlayerData.instance.ReduceFitnessPower();
        // In the easy case (kgLv <= powerLv) the shijin sound repeats on every tick.
        if (PlayerData.instance.kgLv <= PlayerData.instance.powerLv)
        {
            ToolAudio.PlayEffectAudio("shijin");
        }
        FlyCoin();
        Invoke("FitnessTimeDowen", 1);
    }

    public void ClickStopFitness()
    {
        ToolAudio.PlayEffectAudio("peng");

        // The chuanqi sound follows the peng sound 0.3 s later, while the chuanqi animation starts
        // at once; that animation's callback stops effect audio after its clip length.
        Sequence sequence = DOTween.Sequence();


        sequence.AppendInterval(0.3f);  // 添加时间间隔
        sequence.AppendCallback(() =>
        {
            ToolAudio.PlayEffectAudio("chuanqi");
        }); 

        // Clearing isStart makes every running countdown loop and PlayFeiJin return on their next
        // call.
        PlayerData.instance.UpdateStartState(false);
        fitnessNode.transform.DOLocalMoveX(fitnessNode.transform.localPosition.x + 400, 0.3f);
        PlayerData.instance.state =  ToolUI.GetAnimateName(PlayerState.chuanqi);
        PlayAnimate(PlayerState.chuanqi, () =>
        {
            ToolAudio.StopEffectAudio();
           
        });
        downTimeTxt.gameObject.SetActive(false);
        SetYaLingState(false);
    }
    /// <summary>
    /// Seconds left in the current sleep, loaded from config in ClickStartSleep and decremented
    /// once per SleepTimeDown tick.
    /// </summary>
    int mSleepTime = 0;
    public void ClickStartSleep()
    {
        GetAnimator().transform.DORotate(new Vector3(0,90,0),0.1f);
        PlayAnimate(PlayerState.startSleep);
        downTimeTxt.gameObject.SetActive(true);
        mSleepTime =PlayerData.instance.GetSleppTime();
        downTimeTxt.text = $"{ToolTime.FormatTime(mSleepTime)}";
        // Camera shifts 0.5 left; ClickStopSleep moves it 0.5 right again after a 4 s delay.
        cameraNode.transform.DOMoveX(cameraNode.transform.position.x - 0.5f,0.5f);

        Sequence sequence = DOTween.Sequence();
        // The dahulu effect starts 1.75 s in, with the extra flag set to true.
        sequence.AppendInterval(1.75f);  // 添加时间间隔
        sequence.AppendCallback(() =>
        {
            ToolAudio.PlayEffectAudio("dahulu",true);
        }); 


        Invoke("SleepTimeDown", 1);
        // One second in, SetBodyY lifts the body 0.15 above the eRoom position; BackZhenmian later
        // puts it back.
        Invoke("SetBodyY", 1);
    }

    public void SetBodyY()
    {
        animatorList[mCurAnimatorIndex].transform.position = ToolUI.GetCurPlayerRoomPos(EneumRoomId.eRoom)+new Vector3(0,0.15f,0);
    }

    /// <summary>
    /// 开始倒计时
    /// </summary>
    public void SleepTimeDown()
    {
        if (PlayerData.instance.isStart == false)
        {
            return;
        }
        // Each tick counts down, refreshes the text and adds curLevelConfig.sleep_recover power.
        // Example: with 10 s configured, the loop stops after 10 ticks, or sooner once power
        // reaches curPowerSumNum.
        mSleepTime--;
        downTimeTxt.text = $"{ToolTime.FormatTime(mSleepTime)}";
        PlayerData.instance.SleppAddPower();
        if(mSleepTime<=0|| PlayerData.instance.GetIsFullPower() == true)
        {
            ClickStopSleep();
            return;
        }
        Invoke("SleepTimeDown", 1);
    }

    public void ClickStopSleep()
    {
        ToolAudio.StopEffectAudio();
        // After the shuixing clip length it plays idle if power is full, else stand. It skips both
        // if PlayerData.instance.state shows that another animation was requested meanwhile.
        PlayAnimate(PlayerState.shuixing, () =>
        {
            if(PlayerData.instance.state!= "shuixing")
            {
                return;
            }
            if ( PlayerData.instance.GetIsFullPower() == true)
            {
                PlayAnimate(PlayerState.idle);
                return;
            }
            PlayAnimate(PlayerState.stand);
        });
        // Timeline after waking: ShenYao sound at 2.5 s, camera starts moving back at 4 s, body
        // returns to the room position and rotation at 5 s.
        Invoke("ShenYao", 2.5f);
        Invoke("BackZhenmian", 5);
        Sequence sequence = DOTween.Sequence();
        sequence.AppendInterval(4);
        sequence.Append(cameraNode.transform.DOMoveX(cameraNode.transform.position.x + 0.5f,0.5f));
        PlayerData.instance.UpdateStartState(false);
        downTimeTxt.gameObject.SetActive(false);
    }

    private void ShenYao()
    {
        ToolAudio.PlayEffectAudio("dahaqian");
    }

    private void BackZhenmian()
    {
        animatorList[mCurAnimatorIndex].transform.position = ToolUI.GetCurPlayerRoomPos(EneumRoomId.eRoom);
        GetAnimator().transform.DORotate(Vector3.zero, 0.1f);

    }

    public void ClickStartEat()
    {
        SetHanBaoState(true);
        // StartEatCd records the current time and loads the cooldown before this eating countdown
        // begins.
        PlayerData.instance.StartEatCd();
        PlayAnimate(PlayerState.hanbao);
        downTimeTxt.gameObject.SetActive(true);
        mEatTime = PlayerData.instance.GetEatTime();
        downTimeTxt.text = $"{ToolTime.FormatTime(mEatTime)}";
        foodBtnNode.transform.DOLocalMoveX(foodBtnNode.transform.localPosition.x - 400, 0.3f);
        // Countdown ticks begin at 1 s, the juedongxi effect at 1.75 s and the hanbao prop hides
        // at 2 s.
        Invoke("EatTimeDown", 1);
        Invoke("HideHanBao", 2);
        Invoke("JuJueFood", 1.75f);
    }

    private void JuJueFood()
    {
        ToolAudio.PlayEffectAudio("juedongxi",true);
    }

    int mEatTime = 0;

    public void EatTimeDown()
    {
        if (PlayerData.instance.isStart == false)
        {
            return;
        }
        // Same shape as SleepTimeDown, but the power gain comes from the foodLv row's eat_recover
        // rather than the current level.
        mEatTime--;
        downTimeTxt.text = $"{ToolTime.FormatTime(mEatTime)}";
        PlayerData.instance.EatAddPower();
        if (mEatTime <= 0 || PlayerData.instance.GetIsFullPower() == true)
        {
            ClickStopEat();
            return;
        }
        Invoke("EatTimeDown", 1);
    }

    public void ClickStopEat()
    {
        ToolAudio.StopEffectAudio();
        // The prop is shown again for the chibao animation and hidden 2 s later; DaGe's sound
        // follows at 3 s.
        SetHanBaoState(true);
        downTimeTxt.gameObject.SetActive(false);
        PlayAnimate(PlayerState.chibao);
        PlayerData.instance.UpdateStartState(false);
        foodBtnNode.transform.DOLocalMoveX(foodBtnNode.transform.localPosition.x+400, 0.3f);
        Invoke("HideHanBao",2);
        Invoke("DaGe", 3);

    }

    public void DaGe()
    {
        ToolAudio.PlayEffectAudio("dabaoge");
    }

    public void HideHanBao()
    {
        SetHanBaoState(false);
    }

    public void FlyCoin()
    {
        // Loads the FlyNode prefab on each call and labels its Text child with the reward. It
        // rises 70 units in 0.5 s and is destroyed when the tween completes.
        GameObject asset = Resources.Load<GameObject>("FlyNode");
        var coinNode = Instantiate(asset, coinFlyNode);
        coinNode.transform.localPosition = Vector3.zero;
        ToolUI.GetNodeByName(coinNode, "Text").GetComponent<Text>().text = ""+PlayerData.instance.GetFitnessRewardValue();
        coinNode.transform.DOLocalMoveY(70,0.5f).OnComplete(()=>
        {
            if (PlayerData.instance.kgLv <= PlayerData.instance.powerLv)
            {
                ToolAudio.PlayEffectAudio("feitubiao");
            }
            Destroy(coinNode);
        });
    }

    public void PlayAnimate(PlayerState state,Action callback=null)
    {
        // The shared state is written before playing, so it always names the most recently
        // requested animation; Update(0) evaluates the animator with no time step before Play
        // switches state.
        PlayerData.instance.state = ToolUI.GetAnimateName(state);
        GetAnimator().Update(0);
        GetAnimator().Play(PlayerData.instance.state );
        if (callback!=null)
        {
            // The callback runs roughly one clip length later, through DelayRunEffectCallback.
            StartCoroutine(DelayRunEffectCallback(GetAnimator(), PlayerData.instance.state, callback));
        }
    }

    public void StopAnimate()
    {
        // Restarts the current clip on layer 0 at normalized time 0, so with speed 0 the body
        // holds its first frame.
        AnimatorClipInfo[] animationInfos = GetAnimator().GetCurrentAnimatorClipInfo(0);
        AnimatorClipInfo animationInfo = new AnimatorClipInfo();
        if (animationInfos.Length > 0)
        {
            animationInfo = animationInfos[0];
        }
        GetAnimator().Play(animationInfo.clip.name, 0, 0);
        // 设置动画播放速度为0，从而停止播放
        GetAnimator().speed = 0;
    }

    // 延迟执行回调 Callback
    public IEnumerator DelayRunEffectCallback(Animator animator,string stateName, Action callback)
    {

        Debug.Log("继续播放");
        // Waits until end of frame so the state requested by Play can be read. If the name does
        // not match, it yields one more frame, but the wait length still comes from this first
        // reading.
        yield return new WaitForEndOfFrame();
        AnimatorStateInfo info = animator.GetCurrentAnimatorStateInfo(0);
        if (info.IsName(stateName)==false)
        {
            yield return null;   
        }
        yield return new WaitForSeconds(info.length);
        callback();
    }

    int mCurAnimatorIndex = 0;

    public Animator GetAnimator()
    {
        return animatorList[mCurAnimatorIndex];
    }

    public void SetCurAnimator(int id)
    {
        QiPao.SetActive(false);
        // Stops every pending Invoke on this component (countdowns, PlayFeiJin, UpdateFoodIcon,
        // delayed sounds) before the body swap.
        CancelInvoke();
        
        // Room id to animator index: eFitness→1, eFood→2, any other id→0.
        int index = 0;
        if (EneumRoomId.eFitness==(EneumRoomId)id)
        {
            index = 1;
        }
        else if (EneumRoomId.eFood == (EneumRoomId)id)
        {
            index = 2;
        }
        // The old body is hidden before the index changes; afterwards GetAnimator returns the new
        // one.
        animatorList[mCurAnimatorIndex].gameObject.SetActive(false);
        mCurAnimatorIndex = index;
        animatorList[index].gameObject.SetActive(true);
        animatorList[index].transform.position = ToolUI.GetCurPlayerRoomPos((EneumRoomId)id);

        // Activity props on the newly shown body start hidden.
        if (EneumRoomId.eFitness == (EneumRoomId)id)
        {
            SetYaLingState(false);
        }

        if (EneumRoomId.eFood == (EneumRoomId)id)
        {

            SetHanBaoState(false);
        }

        downTimeTxt.transform.localPosition = ToolUI.GetDownTimePos((EneumRoomId)id);
    }


    public void SetYaLingState(bool isShow)
    {
        GameObject body = GetAnimator().gameObject;
        GameObject node1 = ToolUI.GetNodeByName(body, "Jianshenfang_yaling");
        GameObject node2 = ToolUI.GetNodeByName(body, "Jianshenfang_yaling001");

        // Both Jianshenfang_yaling nodes must be found, otherwise neither is changed.
        if(node1!=null&&node2!=null)
        {
            node1.SetActive(isShow);
            node2.SetActive(isShow);
        }
    }

    public void SetHanBaoState(bool isShow)
    {
        GameObject body = GetAnimator().gameObject;
        GameObject node1 = ToolUI.GetNodeByName(body, "Jianshenfang_hanbao");

        if (node1 != null)
        {
            node1.SetActive(isShow);
        }
    }

    int mFondIconINdex = 1;
    /// <summary>
    /// 更换吃的图片
    /// </summary>
    public void UpdateFoodIcon()
    {
        if (QiPao.active == false)
        {
            return;
        }
        // Cycles spr_xmsw1..6 every 3 s. The first call shows 2 because the index starts at 1 and
        // is incremented first, and after 6 it wraps to 1.
        mFondIconINdex++;
        if(mFondIconINdex>6)
            mFondIconINdex = 1;
        ToolUI.SetImg(ToolUI.GetNodeByName(QiPao, "FondIcon").GetComponent<Image>(), "Icon/Food/spr_xmsw"+mFondIconINdex) ;
        Invoke("UpdateFoodIcon",3);
        ToolAudio.PlayEffectAudio("tunkoushui");
    }
}
