namespace SDK
{
    /// <summary>
    /// 平台 SDK 配置
    /// </summary>
    public interface ISDKConfig
    {
        /// <summary>
        /// 要创建的 SDK 类的全名
        /// </summary>
        string ClassId { get; }
    }

    /// <summary>
    /// 平台 SDK 基类；平台不支持的功能为 null
    /// </summary>
    public abstract class ABS_SDK
    {
        /// <summary>
        /// 初始化，最后返回设备 id
        /// </summary>
        public abstract System.Collections.IEnumerator Init();

        public ISDK.ILogin Login { get; protected set; }
        public ISDK.IPrivacyPolicy PrivacyPolicy { get; protected set; }
        public ISDK.ISystemPermissions SystemPermissions { get; protected set; }
    }

    namespace ISDK
    {
        /// <summary>
        /// 登录
        /// </summary>
        public interface ILogin
        {
            System.Collections.IEnumerator Login();
        }

        /// <summary>
        /// 隐私策略
        /// </summary>
        public interface IPrivacyPolicy
        {
        }

        /// <summary>
        /// 系统权限
        /// </summary>
        public interface ISystemPermissions
        {
        }
    }
}
