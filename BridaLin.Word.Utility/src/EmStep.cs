/*
 * Four ordered steps valued zero to three, plus None valued four.
 */
namespace BridaLin.Word.Utility
{
    public enum EmStep
    {
        One = 0,
        Two = 1,
        Three = 2,
        Four = 3,
        None = 4,
    }
}
