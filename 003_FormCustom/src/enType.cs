/*
 * Three message severities, numbered from zero: error, warning, information.
 */
namespace FormCustom
{
    public enum enType
    {
        Error = 0,
        Warning = 1,
        Information = 2
    }
}
