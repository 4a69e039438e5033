/*
 * A factory that always returns a new JSCA; callers must still call Init on it.
 */
namespace BridaLin.Word.Utility
{
    public class CAInstance
    {
        public static CAInterface CreateCA() 
        {
            return new JSCA();
        }
    }
}
