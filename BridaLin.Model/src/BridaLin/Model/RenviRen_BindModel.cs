/*
 * Defines two carriers for template-item bindings. ImportEvalItemBind groups a list of
 * EvalItemBindModel rows under one bid section and bidder. ItemBindPage holds the lookup state for
 * bindings: step, item, page count, bind level and operation type. ItemBindPage has no
 * parameterless constructor, so every instance must be given a step id, page count, bind flag,
 * item name and item id. Its three constructors differ only in whether IsShow and OperType are
 * also set; values that are left out keep their defaults, false and 0.
 */
using System.Collections.Generic;
using BridaLin.Model;

namespace BridaLin.Model
{
    public class ImportEvalItemBind
    {
        public List<EvalItemBindModel> lstEvalItem { get; set; }
        /// <summary>
        /// 标段Id
        /// </summary>
        public string BidSectionID { get; set; }
        /// <summary>
        /// 投标人Id
        /// </summary>
        public string BidderID { get; set; }
       

    }
    /// <summary>
    /// 标签绑定
    /// </summary>
    public class ItemBindPage
    {
        /// <summary>
        /// 投标文件加载的总页数
        /// </summary>
        public int PageNum { get; set; }        
        /// <summary>
        /// 此值为0,一级的所有模板项及对应的投标人标签绑定状态
        /// 此值不为0，指定模板项的二级以下的模板项及对应的投标人标签绑定状态
        /// </summary>
        public int IsBind { get; set; }
        /// <summary>
        /// 表示迭代查找ItemName对应的EvalItemBindModel实体List集合
        /// </summary>
        public string ItemName { get; set; }
        /// <summary>
        /// 模板项Id,此处有双重含义：
        /// 当OperType=1时在模板项与投标文件绑定标签中，点击模板项时才会将其当前ItemId传值给IsShow方法（查询二级及二级一下的绑定）
        /// 当OperType=0或者为null值时在模板绑定标签弹框中作为初始化加载做参数传递
        /// </summary>
        public string ItemID { get; set; }
        /// <summary>
        /// 模板一级节点
        /// </summary>
        public string StepID { get; set; }

        /// <summary>
        /// 0或者为null时表示初始化，或者招标文件预览的情景下传参
        /// 1表示在模板项与投标文件绑定标签界面中查找绑定
        /// </summary>
        public int OperType { get; set; }

        /// <summary>
        /// 无限状态标签绑定中的显示状态
        /// </summary>
        public bool IsShow { get; set; }

        /// <summary>
        /// Leaves IsShow false and OperType 0, which the OperType notes describe as the
        /// initialization or preview case.
        /// </summary>
        public ItemBindPage(string stepID, int pageNum, int isBind, string itemName, string itemID)
        {
            StepID = stepID;
            PageNum = pageNum;
            IsBind = isBind;
            ItemName = itemName;
            ItemID = itemID;
        }


        public ItemBindPage(string stepID, int pageNum, int isBind, string itemName, string itemID, bool isShow)
        {
            StepID = stepID;
            PageNum = pageNum;
            IsBind = isBind;
            ItemName = itemName;
            ItemID = itemID;
            IsShow = isShow;
        }

        /// <summary>
        /// This is the only constructor that sets OperType, so the lookup case with OperType 1 must
        /// be built through it.
        /// </summary>
        public ItemBindPage(string stepID, int pageNum, int isBind, string itemName, string itemID, int operType, bool isShow)
        {
            StepID = stepID;
            PageNum = pageNum;
            IsBind = isBind;
            ItemName = itemName;
            ItemID = itemID;
            IsShow = isShow;
            OperType = operType;
        }
    }
}
