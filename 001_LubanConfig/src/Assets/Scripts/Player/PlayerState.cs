/// <summary>
/// 玩家状态，名字即动画名
/// </summary>
public enum PlayerState
{
    /// <summary>
    /// ToolUI.GetAnimateName returns the member name itself, so each name must spell its animation
    /// exactly.
    /// </summary>
    seat,
    stand,
    idle,
    startFiteness,
    startEasyFitness,
    chuanqi,
    startSleep,
    shuixing,
    hanbao,
    chibao,
}
