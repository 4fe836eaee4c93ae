namespace SDK
{
    /// <summary>
    /// Galnetor 平台的 SDK 配置
    /// </summary>
    public class GalnetorSDKConfig : ISDKConfig
    {
        public string ClassId => "SDK.GalnetorSDK";
    }
}
