using System.Globalization;

namespace Util.Demo
{
    /// <summary>
    /// 运行工具演示
    /// </summary>
    class Program
    {
        static void Main()
        {
            //Demo_Time 的日期按 Windows 的 zh-CN 时间格式（H:mm:ss）书写，ICU 的 zh-CN 为 HH:mm:ss
            CultureInfo culture = (CultureInfo)CultureInfo.CurrentCulture.Clone();
            culture.DateTimeFormat.LongTimePattern = "H:mm:ss";
            CultureInfo.CurrentCulture = culture;

            new Demo_Number();
            new Demo_Random();
            new Demo_Time();
        }
    }
}
