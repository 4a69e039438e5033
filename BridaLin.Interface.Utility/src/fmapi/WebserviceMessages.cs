// 虚拟会议室（fmapi）web 服务的消息类型。请求类型 kickOutRoomUsers、queryCurUserinfoPage、queryUserOnlineStatus、
// sendMsgToRoomUsers、userInRoom 用 BridaLin.Model 中的同名类。
namespace BridaLin.Interface.Utility.fmapi
{
    /// <summary>
    /// addUserinfo 请求
    /// </summary>
    public class addUserinfo
    {
        /// <summary>
        /// 用户名
        /// </summary>
        public string userName { get; set; }

        /// <summary>
        /// 密码
        /// </summary>
        public string passpwd { get; set; }

        /// <summary>
        /// 昵称
        /// </summary>
        public string nickName { get; set; }

        /// <summary>
        /// 部门ID
        /// </summary>
        public string departID { get; set; }

        /// <summary>
        /// 管理角色
        /// </summary>
        public string adminRole { get; set; }

        /// <summary>
        /// 性别
        /// </summary>
        public string sex { get; set; }

        /// <summary>
        /// 手机
        /// </summary>
        public string mobile { get; set; }

        /// <summary>
        /// 电话
        /// </summary>
        public string telePhone { get; set; }

        /// <summary>
        /// 邮箱
        /// </summary>
        public string email { get; set; }

        /// <summary>
        /// 接口密钥
        /// </summary>
        public string keyCode { get; set; }

        /// <summary>
        /// 密码类型
        /// </summary>
        public string password_type { get; set; }
    }

    /// <summary>
    /// delUser 请求
    /// </summary>
    public class delUser
    {
        /// <summary>
        /// 用户名
        /// </summary>
        public string userName { get; set; }

        /// <summary>
        /// 接口密钥
        /// </summary>
        public string keyCode { get; set; }
    }

    /// <summary>
    /// addRoominfo 请求
    /// </summary>
    public class addRoominfo
    {
        /// <summary>
        /// 房间名称
        /// </summary>
        public string roomName { get; set; }

        /// <summary>
        /// 验证方式
        /// </summary>
        public string verifyMode { get; set; }

        /// <summary>
        /// 房间密码
        /// </summary>
        public string password { get; set; }

        /// <summary>
        /// 最大人数
        /// </summary>
        public string maxUserCount { get; set; }

        /// <summary>
        /// 是否启用主席密码
        /// </summary>
        public string enableChairPwd { get; set; }

        /// <summary>
        /// 主席密码
        /// </summary>
        public string chairPassword { get; set; }

        /// <summary>
        /// 接口密钥
        /// </summary>
        public string keyCode { get; set; }
    }

    /// <summary>
    /// doRoomRightByUserName 请求
    /// </summary>
    public class doRoomRightByUserName
    {
        /// <summary>
        /// 用户名
        /// </summary>
        public string userName { get; set; }

        /// <summary>
        /// 房间及权限串
        /// </summary>
        public string roomuserStr { get; set; }

        /// <summary>
        /// 接口密钥
        /// </summary>
        public string keyCode { get; set; }
    }

    /// <summary>
    /// doUserRightByRoomid 请求
    /// </summary>
    public class doUserRightByRoomid
    {
        /// <summary>
        /// 用户名及权限串
        /// </summary>
        public string arrUserNameandRight { get; set; }

        /// <summary>
        /// 房间ID
        /// </summary>
        public string roomId { get; set; }

        /// <summary>
        /// 接口密钥
        /// </summary>
        public string keyCode { get; set; }
    }

    /// <summary>
    /// getRoominfoList 请求
    /// </summary>
    public class getRoominfoList
    {
        /// <summary>
        /// 房间ID
        /// </summary>
        public string roomid { get; set; }

        /// <summary>
        /// 查询名称
        /// </summary>
        public string searchName { get; set; }

        /// <summary>
        /// 查询方式
        /// </summary>
        public string serachType { get; set; }

        /// <summary>
        /// 当前页
        /// </summary>
        public string currPage { get; set; }

        /// <summary>
        /// 每页条数
        /// </summary>
        public string pageSize { get; set; }

        /// <summary>
        /// 接口密钥
        /// </summary>
        public string keyCode { get; set; }
    }

    /// <summary>
    /// addDepartinfo 请求
    /// </summary>
    public class addDepartinfo
    {
    }

    /// <summary>
    /// batchAddUser 请求
    /// </summary>
    public class batchAddUser
    {
    }

    /// <summary>
    /// delDepartinfo 请求
    /// </summary>
    public class delDepartinfo
    {
    }

    /// <summary>
    /// delRoominfo 请求
    /// </summary>
    public class delRoominfo
    {
    }

    /// <summary>
    /// editDepartinfo 请求
    /// </summary>
    public class editDepartinfo
    {
    }

    /// <summary>
    /// editRoomDefaultFlag 请求
    /// </summary>
    public class editRoomDefaultFlag
    {
    }

    /// <summary>
    /// editRoomStatus 请求
    /// </summary>
    public class editRoomStatus
    {
    }

    /// <summary>
    /// editRoomTypeToFixed 请求
    /// </summary>
    public class editRoomTypeToFixed
    {
    }

    /// <summary>
    /// editRoomTypeToReservation 请求
    /// </summary>
    public class editRoomTypeToReservation
    {
    }

    /// <summary>
    /// editRoomTypeToRoutine 请求
    /// </summary>
    public class editRoomTypeToRoutine
    {
    }

    /// <summary>
    /// editRoominfo 请求
    /// </summary>
    public class editRoominfo
    {
    }

    /// <summary>
    /// editUser 请求
    /// </summary>
    public class editUser
    {
    }

    /// <summary>
    /// getCurUserCount 请求
    /// </summary>
    public class getCurUserCount
    {
    }

    /// <summary>
    /// getDepartinfo 请求
    /// </summary>
    public class getDepartinfo
    {
    }

    /// <summary>
    /// getLoginAddress 请求
    /// </summary>
    public class getLoginAddress
    {
    }

    /// <summary>
    /// getRoominfoByUserName 请求
    /// </summary>
    public class getRoominfoByUserName
    {
    }

    /// <summary>
    /// getUserinfoList 请求
    /// </summary>
    public class getUserinfoList
    {
    }

    /// <summary>
    /// getUserinfoListByRoomId 请求
    /// </summary>
    public class getUserinfoListByRoomId
    {
    }

    /// <summary>
    /// cleanRoomUsers 请求
    /// </summary>
    public class cleanRoomUsers
    {
        /// <summary>
        /// 请求体
        /// </summary>
        public cleanRoomUsersBody Body { get; set; }
    }

    /// <summary>
    /// getRoominfoList 应答中的房间（按 XML 子节点名取值）
    /// </summary>
    public class room
    {
        /// <summary>
        /// 房间ID
        /// </summary>
        public string roomId { get; set; }

        /// <summary>
        /// 房间名称
        /// </summary>
        public string roomName { get; set; }
    }

    /// <summary>
    /// editDepartinfo 应答
    /// </summary>
    public class editDepartinfoResponse
    {
        /// <summary>
        /// 应答报文（XML，msg 节点为 SUCCESS 表示成功）
        /// </summary>
        public string @return { get; set; }
    }

    /// <summary>
    /// sendMsgToRoomUsers 应答
    /// </summary>
    public class sendMsgToRoomUsersResponse
    {
        /// <summary>
        /// 应答报文（XML，msg 节点为 SUCCESS 表示成功）
        /// </summary>
        public string @return { get; set; }
    }

    /// <summary>
    /// editUser 应答
    /// </summary>
    public class editUserResponse
    {
        /// <summary>
        /// 应答报文（XML，msg 节点为 SUCCESS 表示成功）
        /// </summary>
        public string @return { get; set; }
    }

    /// <summary>
    /// addDepartinfo 应答
    /// </summary>
    public class addDepartinfoResponse
    {
        /// <summary>
        /// 应答报文（XML，msg 节点为 SUCCESS 表示成功）
        /// </summary>
        public string @return { get; set; }
    }

    /// <summary>
    /// queryCurUserinfoPage 应答
    /// </summary>
    public class queryCurUserinfoPageResponse
    {
        /// <summary>
        /// 应答报文（XML，msg 节点为 SUCCESS 表示成功）
        /// </summary>
        public string @return { get; set; }
    }

    /// <summary>
    /// editRoomTypeToRoutine 应答
    /// </summary>
    public class editRoomTypeToRoutineResponse
    {
        /// <summary>
        /// 应答报文（XML，msg 节点为 SUCCESS 表示成功）
        /// </summary>
        public string @return { get; set; }
    }

    /// <summary>
    /// delUser 应答
    /// </summary>
    public class delUserResponse
    {
        /// <summary>
        /// 应答报文（XML，msg 节点为 SUCCESS 表示成功）
        /// </summary>
        public string @return { get; set; }
    }

    /// <summary>
    /// editRoomStatus 应答
    /// </summary>
    public class editRoomStatusResponse
    {
        /// <summary>
        /// 应答报文（XML，msg 节点为 SUCCESS 表示成功）
        /// </summary>
        public string @return { get; set; }
    }

    /// <summary>
    /// editRoomTypeToReservation 应答
    /// </summary>
    public class editRoomTypeToReservationResponse
    {
        /// <summary>
        /// 应答报文（XML，msg 节点为 SUCCESS 表示成功）
        /// </summary>
        public string @return { get; set; }
    }

    /// <summary>
    /// doRoomRightByUserName 应答
    /// </summary>
    public class doRoomRightByUserNameResponse
    {
        /// <summary>
        /// 应答报文（XML，msg 节点为 SUCCESS 表示成功）
        /// </summary>
        public string @return { get; set; }
    }

    /// <summary>
    /// kickOutRoomUsers 应答
    /// </summary>
    public class kickOutRoomUsersResponse
    {
        /// <summary>
        /// 应答报文（XML，msg 节点为 SUCCESS 表示成功）
        /// </summary>
        public string @return { get; set; }
    }

    /// <summary>
    /// delRoominfo 应答
    /// </summary>
    public class delRoominfoResponse
    {
        /// <summary>
        /// 应答报文（XML，msg 节点为 SUCCESS 表示成功）
        /// </summary>
        public string @return { get; set; }
    }

    /// <summary>
    /// getDepartinfo 应答
    /// </summary>
    public class getDepartinfoResponse
    {
        /// <summary>
        /// 应答报文（XML，msg 节点为 SUCCESS 表示成功）
        /// </summary>
        public string @return { get; set; }
    }

    /// <summary>
    /// getCurUserCount 应答
    /// </summary>
    public class getCurUserCountResponse
    {
        /// <summary>
        /// 应答报文（XML，msg 节点为 SUCCESS 表示成功）
        /// </summary>
        public string @return { get; set; }
    }

    /// <summary>
    /// editRoomDefaultFlag 应答
    /// </summary>
    public class editRoomDefaultFlagResponse
    {
        /// <summary>
        /// 应答报文（XML，msg 节点为 SUCCESS 表示成功）
        /// </summary>
        public string @return { get; set; }
    }

    /// <summary>
    /// getRoominfoList 应答
    /// </summary>
    public class getRoominfoListResponse
    {
        /// <summary>
        /// 应答报文（XML，msg 节点为 SUCCESS 表示成功）
        /// </summary>
        public string @return { get; set; }
    }

    /// <summary>
    /// getRoominfoByUserName 应答
    /// </summary>
    public class getRoominfoByUserNameResponse
    {
        /// <summary>
        /// 应答报文（XML，msg 节点为 SUCCESS 表示成功）
        /// </summary>
        public string @return { get; set; }
    }

    /// <summary>
    /// addUserinfo 应答
    /// </summary>
    public class addUserinfoResponse
    {
        /// <summary>
        /// 应答报文（XML，msg 节点为 SUCCESS 表示成功）
        /// </summary>
        public string @return { get; set; }
    }

    /// <summary>
    /// delDepartinfo 应答
    /// </summary>
    public class delDepartinfoResponse
    {
        /// <summary>
        /// 应答报文（XML，msg 节点为 SUCCESS 表示成功）
        /// </summary>
        public string @return { get; set; }
    }

    /// <summary>
    /// batchAddUser 应答
    /// </summary>
    public class batchAddUserResponse
    {
        /// <summary>
        /// 应答报文（XML，msg 节点为 SUCCESS 表示成功）
        /// </summary>
        public string @return { get; set; }
    }

    /// <summary>
    /// addRoominfo 应答
    /// </summary>
    public class addRoominfoResponse
    {
        /// <summary>
        /// 应答报文（XML，msg 节点为 SUCCESS 表示成功）
        /// </summary>
        public string @return { get; set; }
    }

    /// <summary>
    /// editRoomTypeToFixed 应答
    /// </summary>
    public class editRoomTypeToFixedResponse
    {
        /// <summary>
        /// 应答报文（XML，msg 节点为 SUCCESS 表示成功）
        /// </summary>
        public string @return { get; set; }
    }

    /// <summary>
    /// getLoginAddress 应答
    /// </summary>
    public class getLoginAddressResponse
    {
        /// <summary>
        /// 应答报文（XML，msg 节点为 SUCCESS 表示成功）
        /// </summary>
        public string @return { get; set; }
    }

    /// <summary>
    /// userInRoom 应答
    /// </summary>
    public class userInRoomResponse
    {
        /// <summary>
        /// 应答报文（XML，msg 节点为 SUCCESS 表示成功）
        /// </summary>
        public string @return { get; set; }
    }

    /// <summary>
    /// queryUserOnlineStatus 应答
    /// </summary>
    public class queryUserOnlineStatusResponse
    {
        /// <summary>
        /// 应答报文（XML，msg 节点为 SUCCESS 表示成功）
        /// </summary>
        public string @return { get; set; }
    }

    /// <summary>
    /// getUserinfoListByRoomId 应答
    /// </summary>
    public class getUserinfoListByRoomIdResponse
    {
        /// <summary>
        /// 应答报文（XML，msg 节点为 SUCCESS 表示成功）
        /// </summary>
        public string @return { get; set; }
    }

    /// <summary>
    /// doUserRightByRoomid 应答
    /// </summary>
    public class doUserRightByRoomidResponse
    {
        /// <summary>
        /// 应答报文（XML，msg 节点为 SUCCESS 表示成功）
        /// </summary>
        public string @return { get; set; }
    }

    /// <summary>
    /// getUserinfoList 应答
    /// </summary>
    public class getUserinfoListResponse
    {
        /// <summary>
        /// 应答报文（XML，msg 节点为 SUCCESS 表示成功）
        /// </summary>
        public string @return { get; set; }
    }

    /// <summary>
    /// cleanRoomUsers 应答
    /// </summary>
    public class cleanRoomUsersResponse
    {
        /// <summary>
        /// 应答报文（XML，msg 节点为 SUCCESS 表示成功）
        /// </summary>
        public string @return { get; set; }
    }

    /// <summary>
    /// editRoominfo 应答
    /// </summary>
    public class editRoominfoResponse
    {
        /// <summary>
        /// 应答报文（XML，msg 节点为 SUCCESS 表示成功）
        /// </summary>
        public string @return { get; set; }
    }
}
