/*
 * Declares an enum with three uint options, starting from zero.
 */
namespace Util
{
    public enum EnumNumberOptimizeLanguage : uint
    {
        eCN = 0,
        eEN_Upper,
        eEN_Lower,
    }
}
