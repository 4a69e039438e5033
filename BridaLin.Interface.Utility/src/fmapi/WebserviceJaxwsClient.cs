using System.ServiceModel;
using BridaLin.Model;

namespace BridaLin.Interface.Utility.fmapi
{
    /// <summary>
    /// 虚拟会议室 web 服务客户端（终结点取配置 "fmapi.IWebserviceJaxws"）
    /// </summary>
    public class WebserviceJaxwsClient : ClientBase<IWebserviceJaxws>
    {
        public WebserviceJaxwsClient()
        {
        }

        public WebserviceJaxwsClient(string endpointConfigurationName) : base(endpointConfigurationName)
        {
        }

        public WebserviceJaxwsClient(System.ServiceModel.Channels.Binding binding, EndpointAddress remoteAddress) : base(binding, remoteAddress)
        {
        }

        /// <summary>
        /// 添加用户
        /// </summary>
        public string addUserinfo(string userName, string passpwd, string nickName, string departID, string adminRole, string sex, string mobile, string telePhone, string email, string keyCode, string password_type)
        {
            addUserinfo request = new addUserinfo();
            request.userName = userName;
            request.passpwd = passpwd;
            request.nickName = nickName;
            request.departID = departID;
            request.adminRole = adminRole;
            request.sex = sex;
            request.mobile = mobile;
            request.telePhone = telePhone;
            request.email = email;
            request.keyCode = keyCode;
            request.password_type = password_type;
            return base.Channel.addUserinfo(request).@return;
        }

        /// <summary>
        /// 删除用户
        /// </summary>
        public string delUser(string userName, string keyCode)
        {
            delUser request = new delUser();
            request.userName = userName;
            request.keyCode = keyCode;
            return base.Channel.delUser(request).@return;
        }

        /// <summary>
        /// 创建房间
        /// </summary>
        public string addRoominfo(string roomName, string verifyMode, string password, string maxUserCount, string enableChairPwd, string chairPassword, string keyCode)
        {
            addRoominfo request = new addRoominfo();
            request.roomName = roomName;
            request.verifyMode = verifyMode;
            request.password = password;
            request.maxUserCount = maxUserCount;
            request.enableChairPwd = enableChairPwd;
            request.chairPassword = chairPassword;
            request.keyCode = keyCode;
            return base.Channel.addRoominfo(request).@return;
        }

        /// <summary>
        /// 给用户房间权限
        /// </summary>
        public string doRoomRightByUserName(string userName, string roomuserStr, string keyCode)
        {
            doRoomRightByUserName request = new doRoomRightByUserName();
            request.userName = userName;
            request.roomuserStr = roomuserStr;
            request.keyCode = keyCode;
            return base.Channel.doRoomRightByUserName(request).@return;
        }

        /// <summary>
        /// 踢出或删除房间内用户
        /// </summary>
        public string kickOutRoomUsers(int roomId, int userFieldType, string userFieldValue, string @operator, string appBackNotify, string keyCode)
        {
            kickOutRoomUsers request = new kickOutRoomUsers();
            request.roomId = roomId;
            request.userFieldType = userFieldType;
            request.userFieldValue = userFieldValue;
            request.Operator = @operator;
            request.appBackNotify = appBackNotify;
            request.keyCode = keyCode;
            return base.Channel.kickOutRoomUsers(request).@return;
        }

        /// <summary>
        /// 删除用户房间权限
        /// </summary>
        public string doUserRightByRoomid(string arrUserNameandRight, string roomId, string keyCode)
        {
            doUserRightByRoomid request = new doUserRightByRoomid();
            request.arrUserNameandRight = arrUserNameandRight;
            request.roomId = roomId;
            request.keyCode = keyCode;
            return base.Channel.doUserRightByRoomid(request).@return;
        }

        /// <summary>
        /// 获取房间信息
        /// </summary>
        public string getRoominfoList(string roomid, string searchName, string serachType, string currPage, string pageSize, string keyCode)
        {
            getRoominfoList request = new getRoominfoList();
            request.roomid = roomid;
            request.searchName = searchName;
            request.serachType = serachType;
            request.currPage = currPage;
            request.pageSize = pageSize;
            request.keyCode = keyCode;
            return base.Channel.getRoominfoList(request).@return;
        }
    }
}
