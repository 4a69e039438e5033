/*
 * Two-state flag where Lock is zero and UnLock is one.
 */
namespace BridaLin.Word.Utility
{
    public enum EmTopRight
    {
        Lock = 0,
        UnLock = 1
    }
}
