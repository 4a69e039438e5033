/*
 * Pairs two strings: an evaluation view and a summary.
 */
namespace BridaLin.QueryDTO
{
    public class EvalExplaination
    {
        public string EvalView { get; set; }
        public string Summary { get; set; }
    }
}
