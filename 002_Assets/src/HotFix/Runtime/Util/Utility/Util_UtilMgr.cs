/*
 * Holds one shared instance of each tool. Every extension method in Util.StaticExtends calls
 * through these fields, so they share state such as the one Random.
 */
namespace Util
{
    /// <summary>
    /// 工具管理器：数字、时间、字符串、随机数工具的入口
    /// </summary>
    public static class UtilMgr
    {
        public static readonly NumberTool Number = new NumberTool();
        public static readonly TimeTool Time = new TimeTool();
        public static readonly StringTool String = new StringTool();
        public static readonly RandomTool Random = new RandomTool();
    }
}
