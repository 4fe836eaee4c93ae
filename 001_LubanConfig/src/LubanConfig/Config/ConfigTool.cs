/*
 * Loads each config table from a JSON TextAsset at Resources/Config/ plus the ConfigKey name (e.g.
 * "Config/LevelInfo") into its list object, caching it by key. LoadConfig() must run before any
 * GetConfig.
 */
using System.Collections.Generic;
using LitJson;
using UnityEngine;

namespace Config
{
    /// <summary>
    /// 配置表
    /// </summary>
    public enum ConfigKey
    {
        LevelInfo,
        ConstConfig,
    }

    /// <summary>
    /// 配置加载：从 Resources/Config 读取各表的 json
    /// </summary>
    public class ConfigTool
    {
        private static Dictionary<ConfigKey, configBase> sConfigDic = new Dictionary<ConfigKey, configBase>();

        public static void LoadConfig()
        {
            LoadConfig(ConfigKey.LevelInfo, new LevelInfoList());
            LoadConfig(ConfigKey.ConstConfig, new ConstConfigList());
        }

        private static void LoadConfig(ConfigKey key, configBase config)
        {
            TextAsset asset = Resources.Load<TextAsset>("Config/" + key);
            config.LoadDataList(JsonMapper.ToObject(asset.text));
            sConfigDic[key] = config;
        }

        public static T GetConfig<T>(ConfigKey key) where T : configBase
        {
            // This throws KeyNotFoundException if the table was never loaded, and
            // InvalidCastException if T is not the type stored for that key.
            return (T)sConfigDic[key];
        }
    }
}
