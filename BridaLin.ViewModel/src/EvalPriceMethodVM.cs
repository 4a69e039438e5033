/*
 * Describes a price evaluation method, with its HTML content, external parameters, score and
 * version. It is shaped for XmlSerializer, with TB_EvalPriceMethod as the root element.
 */
using System;
using System.Xml.Serialization;

namespace BridaLin.ViewModel
{
    /// <summary>
    ///EvalPriceMethodVM
    /// </summary>
    [XmlRoot(ElementName = "TB_EvalPriceMethod")]
    public class EvalPriceMethodVM : BaseVM
    {
        /// <summary>
        /// Explicit public parameterless constructor, which XmlSerializer requires; keep it if
        /// other constructors are added.
        /// </summary>
        public EvalPriceMethodVM()
        {
        }
        [XmlElement(ElementName = "ID")]
        public string ID
        {
            get;
            set;
        }

        [XmlElement(ElementName = "Name")]
        public string Name
        {
            get;
            set;
        }

        /// <summary>
        /// HtmlContent is a plain string, so the serializer escapes its markup inside the XML
        /// rather than nesting it as elements.
        /// </summary>
        [XmlElement(ElementName = "HtmlContent")]
        public string HtmlContent
        {
            get;
            set;
        }

        [XmlElement(ElementName = "ExternalParameter")]
        public string ExternalParameter
        {
            get;
            set;
        }

        [XmlElement(ElementName = "UsageFrequency")]
        public Nullable<int> UsageFrequency
        {
            get;
            set;
        }

        [XmlElement(ElementName = "Introduction")]
        public string Introduction
        {
            get;
            set;
        }

        [XmlElement(ElementName = "CreateTime")]
        public Nullable<System.DateTime> CreateTime
        {
            get;
            set;
        }

        [XmlElement(ElementName = "Creator")]
        public string Creator
        {
            get;
            set;
        }

        [XmlElement(ElementName = "Updator")]
        public string Updator
        {
            get;
            set;
        }

        [XmlElement(ElementName = "UpdateTime")]
        public Nullable<System.DateTime> UpdateTime
        {
            get;
            set;
        }

        /// <summary>
        /// Nullable, so an unset score stays null rather than 0.
        /// </summary>
        [XmlElement(ElementName = "Score")]
        public Nullable<decimal> Score
        {
            get;
            set;
        }

        [XmlElement(ElementName = "Remark")]
        public string Remark
        {
            get;
            set;
        }

        [XmlElement(ElementName = "Version")]
        public string Version
        {
            get;
            set;
        }
        /// <summary>
        /// IsSubmit has no XmlElement attribute, but XmlSerializer still writes it under its
        /// property name, as it does for every public read/write property.
        /// </summary>
        public Nullable<int> IsSubmit
        {
            get;
            set;
        }
    }
}
