/*
 * Enumerates three states; All is first, so it is the default value (zero).
 */
namespace Torvoza.Wms
{
    public enum BoolState
    {
        All,
        TrueValue,
        FalseValue,
    }
}
