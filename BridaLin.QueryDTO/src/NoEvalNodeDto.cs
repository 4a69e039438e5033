/*
 * Request that identifies a node within a bid, optionally scoped to one expert, for handling
 * rejection steps.
 */
using BridaLin.Model;
using BridaLin.ViewModel;

namespace BridaLin.QueryDTO
{
    public class NoEvalNodeDto
    {
        public string bidid { get; set; }
        /// <summary>
        ///评审专家ID 不为空则为专家的，空则为管理者的，不管谁进来判定的，都使用 NoevalStepVM 这个实体进行交互表的操作
        /// </summary>
        public string expertid { get; set; }

        public string nodeid { get; set; }
    }
}
