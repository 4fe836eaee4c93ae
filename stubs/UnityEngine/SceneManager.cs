// Unity 引擎的替身（stand-in for UnityEngine.SceneManagement）：不是 Unity 的代码，只为让游戏脚本脱离引擎运行。
namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        /// <summary>
        /// 帧末销毁当前场景的物体（DontDestroyOnLoad 的除外），再用启动程序登记的构建方法搭建新场景
        /// </summary>
        public static void LoadScene(string sceneName)
        {
            Engine.sPendingScene = sceneName;
        }
    }
}
