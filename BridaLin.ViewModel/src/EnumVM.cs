namespace BridaLin.ViewModel
{
/// <summary>
/// Paged through BaseVM. EnumID is a non-nullable int, so an unset ID reads as 0.
/// </summary>
public class EnumVM: BaseVM
{
        #region ...
        /// <summary>
        /// 枚举ID
        /// </summary>
        public int EnumID { get; set; }

        /// <summary>
        /// 枚举值
        /// </summary>
        public string EnumValue { get; set; }

        /// <summary>
        /// 英文翻译
        /// </summary>
        public string EnumExplainEnglish { get; set; }

        /// <summary>
        /// 中文翻译
        /// </summary>
        public string EnumExplainChinese { get; set; }

        /// <summary>
        /// 枚举分组
        /// </summary>
        public string EnumGroup { get; set; }

        /// <summary>
        /// 枚举描述
        /// </summary>
        public string EnumDescription { get; set; }
       #endregion
}
}
