using BridaLin.Model;

namespace BridaLin.DB.Utility
{
    /// <summary>
    /// Paging contract that returns a view object instead of filling a ref total.
    /// </summary>
    public interface IPageList
    {
        /// <summary>
        /// 分页公共方法查询返回实体列表
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="ppm"></param>
        /// <returns></returns>
        PageDataView<T> PageList<T>(PPModel ppm);
    }
}
