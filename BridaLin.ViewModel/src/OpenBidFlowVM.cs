using System;
using System.Collections.Generic;
namespace BridaLin.ViewModel {

    /// <summary>
    /// 开标流程json需要返回对象
    /// </summary>
    public class MessageModel {
        /// <summary>
        /// This class has no members, so it serializes to an empty object.
        /// </summary>
        public MessageModel() {
        }
    }

    /// <summary>
    /// 工程信息json需要返回对象
    /// </summary>
    public class projectModel {
        /// <summary>
        /// 项目ID
        /// </summary>
        public string projectId {
            // The lower-case member names are the JSON field names returned. Renaming a property
            // changes the response.
            get;
            set;
        }
        /// <summary>
        /// 项目编号
        /// </summary>
        public string projectNo {
            get;
            set;
        }
        /// <summary>
        /// 工程名称
        /// </summary>
        public string projectName {
            get;
            set;
        }
        /// <summary>
        /// 开标时间
        /// </summary>
        public Nullable<DateTime> openBidTime {
            get;
            set;
        }

        /// <summary>
        /// 项目负责人名单
        /// </summary>
        public List<projectUserList> projectUserList {
            // The list can be null when never assigned, and it serializes as null, not an empty
            // array.
            get;
            set;
        }

        /// <summary>
        /// 操作结果
        /// </summary>
        public Nullable<int> resultStatus {
            get;
            set;
        }

        /// <summary>
        /// 操作结果描述
        /// </summary>
        public string resultDesc {
            get;
            set;
        }

        /// <summary>
        /// 记录数 用于分页
        /// </summary>
        public int count {
            // count is the record count used for paging. allProjectUserCount is the total of
            // linked users. The list may hold fewer entries than either.
            get;
            set;
        }

        /// <summary>
        /// 关联的人的总个数
        /// </summary>
        public int allProjectUserCount {
            get;
            set;
        }
    }
    /// <summary>
    /// 工程负责人列表项json需要返回对象
    /// </summary>
    public class projectUserList {
        /// <summary>
        /// 用户ID
        /// </summary>

        public string companyId {
            // These JSON names are companyId and companyName, but the summaries describe a user ID
            // and user name.
            get;
            set;
        }

        /// <summary>
        /// 用户名
        /// </summary>
        public string companyName {
            get;
            set;
        }

        /// <summary>
        /// 用户在本工程管理中是管理员还是非管理员 1：是 0：否
        /// </summary>
        public string isAdmin {
            // isAdmin is a string. The values "1" and "0" are compared as text, not as numbers.
            get;
            set;
        }
    }
}
