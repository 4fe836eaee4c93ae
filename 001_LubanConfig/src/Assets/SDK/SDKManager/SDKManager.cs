/*
 * Creates an SDK object by reflection from a type name in a platform config, and routes login,
 * privacy and permission calls to it. Init must run first: it sets sSdk and the device ID, and the
 * privacy and permission wrappers read sSdk before making the call. Feature calls pass through
 * RunSDKMethod, which returns the result type's default when the platform lacks the feature or the
 * callback throws.
 */
using System.Reflection;
using UnityEngine;

/// <summary>
/// <para>接入SDK</para>
/// </summary>
public class SDKManager : MonoBehaviour
{
    /// <summary>
    /// Initializing this field runs the constructor once, when the class is first used, and that
    /// creates the [SDK] root object.
    /// </summary>
    private static SDKManager sIntance = new SDKManager();
    private static SDK.ABS_SDK sSdk = null;
    private static GameObject sRootNode = null;
    private static string sDeviceID = "";

    public static GameObject RootNode { get => sRootNode; }
    public static string DeviceID { get => sDeviceID; }
    #region 生命周期    
    public SDKManager()
    {
        //初始化管理器
        sRootNode = new GameObject("[SDK]");
        DontDestroyOnLoad(sRootNode);
    }
    #endregion 
    /// <summary>
    /// 初始化SDK
    /// <param name="sdkConfig">不同平台的sdk配置</param>
    /// </summary>
    public static System.Collections.IEnumerator Init(SDK.ISDKConfig sdkConfig)
    {
        var dllAssembly = System.Reflection.Assembly.GetExecutingAssembly();
        Debug.Log(sdkConfig.ClassId);
        // ClassId must be the full name of a type in this same assembly that derives from ABS_SDK.
        sSdk = (SDK.ABS_SDK)dllAssembly.CreateInstance(sdkConfig.ClassId); //实力化类                
        if (sSdk == null)              //如果实例创建失败输出错误                         
        {
            Debug.LogError("创建实例<" + sdkConfig.ClassId + ">");
        }
        var res = sSdk.Init();

        // Yielding the enumerator lets the running coroutine step through the SDK's own Init
        // before the next line reads res.Current as the device ID.
        yield return res;
        sDeviceID = (string)res.Current;
    }
    /// <summary>
    /// 登录
    /// </summary>
    public static System.Collections.IEnumerator Login()
    {
        yield return sSdk?.Login?.Login();
    }

    #region 隐私
    public static void PrivacyPolicy(System.Action<SDK.ISDK.IPrivacyPolicy> func)
    {
        // The Action overload wraps the callback so that it returns null, and then reuses the Func
        // path.
        PrivacyPolicy(p => { func(p); return null; });
    }
    public static object PrivacyPolicy(System.Func<SDK.ISDK.IPrivacyPolicy, object> func)
    {
        return RunSDKMethod<SDK.ISDK.IPrivacyPolicy, object>(sSdk.PrivacyPolicy, "隐私策略", func);
    }
    #endregion

    #region 权限
    public static void SystemPermissions(System.Action<SDK.ISDK.ISystemPermissions> func)
    {
        SystemPermissions(p => { func(p); return true; });
    }
    public static bool SystemPermissions(System.Func<SDK.ISDK.ISystemPermissions, bool> func)
    {
        return RunSDKMethod<SDK.ISDK.ISystemPermissions, bool>(sSdk.SystemPermissions, "系统权限", func);
    }
    #endregion
    static O RunSDKMethod<T, O>(T sdkClass, string dec, System.Delegate func)
    {

        if (sdkClass == null)
        {
            Debug.LogWarning("当前平台不支持$" + dec + " 功能");
            return default(O);
        }
        else
        {
            try
            {
                Debug.Log(sdkClass);
                return (O)func.DynamicInvoke(sdkClass);
            }
            catch (System.Exception e)
            {
                Debug.LogError(string.Format("调用SDK${0} 发生错误:${1}", dec, e));
                return default(O);
            }
        }
    }
}
