namespace BridaLin.Model
{
    public class GroupModel
    {
        /// <summary>
        /// 分组Id
        /// </summary>
        public string GroupID { get; set; }

        /// <summary>
        /// 投标人Id
        /// </summary>
        public string UserID { get; set; }
    }
}
