/*
 * Represents one dictionary entry: a value, its description, a group code and a remark. Each
 * property is a plain wrapper over its own private field, with no validation.
 */
namespace BridaLin.Model
{
    public class DataDictionaryModel
    {
        #region Model
        private int _id;
        private string _data;
        private string _datadescription;
        /// <summary>
        /// DataGroup is a non-nullable int, so an entry whose group was never assigned reads as 0,
        /// which is the ordinary-data group in the property's code list.
        /// </summary>
        private int _datagroup;
        private string _remark;
        /// <summary>
        /// ID
        /// </summary>
        public int ID
        {
            set { _id = value; }
            get { return _id; }
        }
        /// <summary>
        /// 值
        /// </summary>
        public string Data
        {
            set { _data = value; }
            get { return _data; }
        }
        /// <summary>
        /// 值的描述
        /// </summary>
        public string DataDescription
        {
            set { _datadescription = value; }
            get { return _datadescription; }
        }
        /// <summary>
        /// 数据的类型：0普通数据型，1类名称型，2地区型，3自定义类型
        /// </summary>
        public int DataGroup
        {
            set { _datagroup = value; }
            get { return _datagroup; }
        }
        /// <summary>
        /// 备注
        /// </summary>
        public string Remark
        {
            set { _remark = value; }
            get { return _remark; }
        }
        #endregion Model

    }
}
