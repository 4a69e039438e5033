using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace TenderInfoClear.ViewModel.AH
{
    /// <summary>
    /// 单位工程：名称、造价及各张计价表
    /// </summary>
    [Serializable]
    public class JobList
    {
        /// <summary>
        /// 单位工程名称
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// 单位工程造价(元)
        /// </summary>
        public decimal Amount { get; set; }

        /// <summary>
        /// 单位工程费用汇总表
        /// </summary>
        public SummaryTable SummaryTable { get; set; }

        /// <summary>
        /// 分部分项工程量清单计价表
        /// </summary>
        public BQTable BQTable { get; set; }

        /// <summary>
        /// 措施项目清单计价表
        /// </summary>
        public MeasureTable MeasureTable { get; set; }

        /// <summary>
        /// 其他项目清单计价表
        /// </summary>
        public OtherTable OtherTable { get; set; }

        /// <summary>
        /// 不可竞争项目清单计价表
        /// </summary>
        public LawfeeTable LawfeeTable { get; set; }

        /// <summary>
        /// 税金清单计价表
        /// </summary>
        public TaxTable TaxTable { get; set; }

        /// <summary>
        /// 主要材料价格表
        /// </summary>
        public Resource Resource { get; set; }

        /// <summary>
        /// 需评审材料清单计价表
        /// </summary>
        public ExamMaterial ExamMaterial { get; set; }

        /// <summary>
        /// 取出本单位工程中所有类型恰为 T 的对象（深度优先，先加对象本身再找其内部）
        /// </summary>
        public List<T> GetItemList<T>()
        {
            List<T> lstItem = new List<T>();
            CollectItems(this, lstItem);
            return lstItem;
        }

        private static void CollectItems<T>(object parent, List<T> lstItem)
        {
            foreach (PropertyInfo p in parent.GetType().GetProperties())
            {
                Type p_type = Nullable.GetUnderlyingType(p.PropertyType) ?? p.PropertyType;
                if (p_type.IsValueType || p_type == typeof(string))
                {
                    continue;
                }
                object value = p.GetValue(parent, null);
                if (value == null)
                {
                    continue;
                }
                if (p_type.IsGenericType || p_type.IsArray)
                {
                    foreach (object member in (IEnumerable)value)
                    {
                        if (member == null)
                        {
                            continue;
                        }
                        if (member.GetType() == typeof(T))
                        {
                            lstItem.Add((T)member);
                        }
                        CollectItems(member, lstItem);
                    }
                }
                else
                {
                    if (p_type == typeof(T))
                    {
                        lstItem.Add((T)value);
                    }
                    CollectItems(value, lstItem);
                }
            }
        }
    }

    /// <summary>
    /// 单位工程费用汇总表
    /// </summary>
    [Serializable]
    public class SummaryTable
    {
        public List<SummaryItem> ListSummary { get; set; }
    }

    /// <summary>
    /// 分部分项工程量清单计价表（按标题分组）
    /// </summary>
    [Serializable]
    public class BQTable
    {
        public List<BQTitle> BQTitle { get; set; }
    }

    /// <summary>
    /// 分部分项标题及其下的清单项
    /// </summary>
    [Serializable]
    public class BQTitle
    {
        public List<BQItem> lstItem { get; set; }
    }

    /// <summary>
    /// 清单项下的定额子目表
    /// </summary>
    [Serializable]
    public class NormTable
    {
        public List<BQNormItem> BQNormItemList { get; set; }
    }

    /// <summary>
    /// 措施项目清单计价表
    /// </summary>
    [Serializable]
    public class MeasureTable
    {
        public List<MeasureItem> MeasureItem { get; set; }
    }

    /// <summary>
    /// 其他项目清单计价表
    /// </summary>
    [Serializable]
    public class OtherTable
    {
        public List<OtherItem> ListTitle { get; set; }
    }

    /// <summary>
    /// 不可竞争项目清单计价表
    /// </summary>
    [Serializable]
    public class LawfeeTable
    {
        public List<LawfeeItem> ListLawfee { get; set; }
    }

    /// <summary>
    /// 税金清单计价表
    /// </summary>
    [Serializable]
    public class TaxTable
    {
        public List<TaxItem> ListTax { get; set; }
    }

    /// <summary>
    /// 主要材料价格表
    /// </summary>
    [Serializable]
    public class Resource
    {
        public List<ResourceItem> ListItem { get; set; }
    }

    /// <summary>
    /// 需评审材料清单计价表
    /// </summary>
    [Serializable]
    public class ExamMaterial
    {
        public List<ExamMaterialItem> ListItem { get; set; }
    }
}
