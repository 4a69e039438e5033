/*
 * Holds one row of a tendered-product sheet. It pairs the product the bid section asks for (name,
 * model, unit, quantity, ceiling price, categories) with the bidder's offered product
 * (registration number, maker, origin, brand, packaging, platform number, prices). Property names
 * are in Chinese, with underscores joining the parts of compound names, so any mapping by name
 * must match them exactly. Quantities, prices and rates are all strings, and the class does no
 * parsing or checking. Only the opening time and the added time are DateTime values.
 */
using System;

namespace BridaLin.Model
{
    /// <summary>
    /// 招标产品一览表Model
    /// </summary>
    public class ConsumablesModel
    {
        /// <summary>
        /// 投标产品ID
        /// </summary>
        public string ID { get; set; }
        /// <summary>
        /// 标段ID
        /// </summary>
        public string 标段ID { get; set; }
        /// <summary>
        /// 标段号
        /// </summary>
        public string 标段号 { get; set; }
        /// <summary>
        /// 开标时间
        /// </summary>
        public DateTime 开标时间 { get; set; }
        /// <summary>
        /// 交易系统编号
        /// </summary>
        public string 项目编号 { get; set; }
        /// <summary>
        /// Project, bidder and hospital are free text here, with no ID that links them to other
        /// records.
        /// </summary>
        public string 项目名称 { get; set; }
        public string 投标人 { get; set; }
        public string 医院 { get; set; }
        /// <summary>
        /// 适用范围：机采
        /// </summary>
        public string 适用范围 { get; set; }
        /// <summary>
        /// E
        /// </summary>
        public string 品目号 { get; set; }
        /// <summary>
        /// The sequence number is text, so under ordinal string ordering "10" sorts before "2".
        /// </summary>
        public string 序号_不同品目独立编写 { get; set; }
        /// <summary>
        /// 招标产品名称（标段设备名称）
        /// </summary>
        public string 招标产品名称 { get; set; }
        /// <summary>
        /// 招标产品规格型号（标段设备型号）
        /// </summary>
        public string 招标产品规格型号 { get; set; }
        /// <summary>
        /// F（标段设备数量单位）
        /// </summary>
        public string 单位 { get; set; }
        /// <summary>
        /// E
        /// </summary>
        public string 暂定采购数量 { get; set; }
        /// <summary>
        /// E
        /// </summary>
        public string 最高投标限价_元_单位 { get; set; }
        /// <summary>
        /// E
        /// </summary>
        public string 类别 { get; set; }
        /// <summary>
        /// E
        /// </summary>
        public string 一级类别 { get; set; }
        /// <summary>
        /// E
        /// </summary>
        public string 二级类别 { get; set; }
        /// <summary>
        /// E
        /// </summary>
        public string 三级类别 { get; set; }
        public string 投标产品医疗器械注册编号 { get; set; }
        public string 医疗器械注册证中产品名称 { get; set; }
        public string 投标产品规格型号 { get; set; }
        public string 材质 { get; set; }
        public string 生产厂家 { get; set; }
        public string 产地_进口_国产 { get; set; }
        public string 品牌 { get; set; }
        public string 最小包装_含耗材数量 { get; set; }
        public string 省医药采购平台流水号_注明交易目录或备案目录 { get; set; }
        public string 省医药采购平台最高限价_备案目录无 { get; set; }
        public string 耗材的使用有效期 { get; set; }
        public string 适用科室 { get; set; }
        public string 是否已提供厂家授权书_填写对应页码 { get; set; }
        public string 如配套机器使用的_请提供机器品牌型号 { get; set; }
        /// <summary>
        /// The unit price and the markdown rate are strings, so any arithmetic needs parsing first
        /// and must cope with empty or non-numeric text.
        /// </summary>
        public string 投标单价_元_单位 { get; set; }
        public string 在省医药采购平台最高限价基础上的下浮率 { get; set; }
        public string 备注 { get; set; }
        /// <summary>
        /// Non-nullable DateTime: an unset value reads as DateTime.MinValue rather than null, and
        /// the same holds for the opening time.
        /// </summary>
        public DateTime 添加时间 { get; set; }
        public string 添加人 { get; set; }
    }
}
