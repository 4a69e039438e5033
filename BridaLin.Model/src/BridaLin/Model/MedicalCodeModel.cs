using System;

namespace BridaLin.Model
{
    /// <summary>
    /// 医用耗材分类编码
    /// </summary>
    public class MedicalCodeModel
    {
    }
}
