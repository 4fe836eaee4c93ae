namespace Tool
{
    /// <summary>
    /// 时间工具
    /// </summary>
    public class ToolTime
    {
        /// <summary>
        /// 秒数格式化为 分:秒
        /// </summary>
        public static string FormatTime(int seconds)
        {
            return string.Format("{0:D2}:{1:D2}", seconds / 60, seconds % 60);
        }
    }
}
