using System;

namespace BridaLin.Model
{
    /// <summary>
    /// 清标字段查询条件
    /// </summary>
    public class ECClearFieldDto
    {
    }
}
