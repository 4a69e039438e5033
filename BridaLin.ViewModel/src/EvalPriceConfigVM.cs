/*
 * Holds the price-scoring configuration of one evaluation step. It ties a step, an evaluation, a
 * bid section and a price method together, with the configuration and its data kept as two opaque
 * strings. XmlSerializer maps it under the root TB_EvalPriceConfig.
 */
using System;
using System.Xml.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using System.Xml.XPath;
using System.Xml;

namespace BridaLin.ViewModel
{
    /// <summary>
    /// Serializable because EvalStepVM holds one in EvalPriceConfig, so EvalMethodVM.Clone copies
    /// it. XmlRoot sets the element name used when it is the document root.
    /// </summary>
    [Serializable]
    [XmlRoot("TB_EvalPriceConfig")]
    public class EvalPriceConfigVM : BaseVM
    {
        #region
        [XmlElement(ElementName = "ID")]
        public  string ID { get; set; }

        [XmlElement(ElementName = "StepID")]
        public  string StepID { get; set; }

        [XmlElement(ElementName = "EvalID")]
        public  string EvalID { get; set; }

        [XmlElement(ElementName = "BidSectionID")]
        public  string BidSectionID { get; set; }

        [XmlElement(ElementName = "EvalPriceMethodID")]
        public  string EvalPriceMethodID { get; set; }

        /// <summary>
        /// The property shares its name with the class stem, but it holds only a string payload;
        /// this class does not parse it.
        /// </summary>
        [XmlElement(ElementName = "EvalPriceConfig")]
        public  string EvalPriceConfig { get; set; }

        [XmlElement(ElementName = "EvalPriceData")]
        public  string EvalPriceData { get; set; }

        [XmlElement(ElementName = "Remark")]
        public  string Remark { get; set; }

        [XmlElement(ElementName = "Creator")]
        public  string Creator { get; set; }

        /// <summary>
        /// The timestamps are nullable, so a record may carry no create or update time.
        /// </summary>
        [XmlElement(ElementName = "CreateTime")]
        public  DateTime? CreateTime { get; set; }

        [XmlElement(ElementName = "Updator")]
        public  string Updator { get; set; }

        [XmlElement(ElementName = "UpdateTime")]
        public  DateTime? UpdateTime { get; set; }
        #endregion
    }
}
