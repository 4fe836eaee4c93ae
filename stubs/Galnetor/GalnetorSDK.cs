// Galnetor 平台 SDK 的替身（stand-in for the Galnetor platform SDK, a device and sign-in service）：
// 不是 Galnetor 的代码，编进游戏程序集。Init 给出本机的设备 id，登录直接完成，隐私策略与系统权限为平台对象。
using System.Collections;
using UnityEngine;

namespace SDK
{
    public class GalnetorSDK : ABS_SDK
    {
        private class GalnetorLogin : ISDK.ILogin
        {
            public IEnumerator Login()
            {
                Debug.Log("Galnetor 登录完成");
                yield break;
            }
        }

        private class GalnetorPrivacyPolicy : ISDK.IPrivacyPolicy
        {
        }

        private class GalnetorSystemPermissions : ISDK.ISystemPermissions
        {
        }

        public GalnetorSDK()
        {
            Login = new GalnetorLogin();
            PrivacyPolicy = new GalnetorPrivacyPolicy();
            SystemPermissions = new GalnetorSystemPermissions();
        }

        public override IEnumerator Init()
        {
            yield return System.Environment.MachineName;
        }
    }
}
