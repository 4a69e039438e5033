namespace BridaLin.Interface.Utility.fmapi {
    using System.ServiceModel;
    using BridaLin.Model;
    
    
    // 注意: 如果更改此处的接口名称“IWebserviceJaxws”，也必须更新 Web.config 中对“IWebserviceJaxws”的引用。
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [ServiceContractAttribute(Namespace="http://webservice.ces.hst.com/", ConfigurationName="fmapi.IWebserviceJaxws")]
    public interface IWebserviceJaxws {
        
        // CODEGEN: 生成包装操作“editDepartinfo”的消息协定，因为它不是 RPC，不是文档化的，并且具有多个部分的体。
        [OperationContractAttribute(Action="", ReplyAction="*")]
        editDepartinfoResponse editDepartinfo(editDepartinfo request);
        
        // CODEGEN: 生成包装操作“sendMsgToRoomUsers”的消息协定，因为它不是 RPC，不是文档化的，并且具有多个部分的体。
        [OperationContractAttribute(Action="", ReplyAction="*")]
        sendMsgToRoomUsersResponse sendMsgToRoomUsers(sendMsgToRoomUsers request);
        
        // CODEGEN: 生成包装操作“editUser”的消息协定，因为它不是 RPC，不是文档化的，并且具有多个部分的体。
        [OperationContractAttribute(Action="", ReplyAction="*")]
        editUserResponse editUser(editUser request);
        
        // CODEGEN: 生成包装操作“addDepartinfo”的消息协定，因为它不是 RPC，不是文档化的，并且具有多个部分的体。
        [OperationContractAttribute(Action="", ReplyAction="*")]
        addDepartinfoResponse addDepartinfo(addDepartinfo request);
        
        // CODEGEN: 生成包装操作“queryCurUserinfoPage”的消息协定，因为它不是 RPC，不是文档化的，并且具有多个部分的体。
        [OperationContractAttribute(Action="", ReplyAction="*")]
        queryCurUserinfoPageResponse queryCurUserinfoPage(queryCurUserinfoPage request);
        
        // CODEGEN: 生成包装操作“editRoomTypeToRoutine”的消息协定，因为它不是 RPC，不是文档化的，并且具有多个部分的体。
        [OperationContractAttribute(Action="", ReplyAction="*")]
        editRoomTypeToRoutineResponse editRoomTypeToRoutine(editRoomTypeToRoutine request);
        
        // CODEGEN: 生成包装操作“delUser”的消息协定，因为它不是 RPC，不是文档化的，并且具有多个部分的体。
        [OperationContractAttribute(Action="", ReplyAction="*")]
        delUserResponse delUser(delUser request);
        
        // CODEGEN: 生成包装操作“editRoomStatus”的消息协定，因为它不是 RPC，不是文档化的，并且具有多个部分的体。
        [OperationContractAttribute(Action="", ReplyAction="*")]
        editRoomStatusResponse editRoomStatus(editRoomStatus request);
        
        // CODEGEN: 生成包装操作“editRoomTypeToReservation”的消息协定，因为它不是 RPC，不是文档化的，并且具有多个部分的体。
        [OperationContractAttribute(Action="", ReplyAction="*")]
        editRoomTypeToReservationResponse editRoomTypeToReservation(editRoomTypeToReservation request);
        
        // CODEGEN: 生成包装操作“doRoomRightByUserName”的消息协定，因为它不是 RPC，不是文档化的，并且具有多个部分的体。
        [OperationContractAttribute(Action="", ReplyAction="*")]
        doRoomRightByUserNameResponse doRoomRightByUserName(doRoomRightByUserName request);
        
        // CODEGEN: 生成包装操作“kickOutRoomUsers”的消息协定，因为它不是 RPC，不是文档化的，并且具有多个部分的体。
        [OperationContractAttribute(Action="", ReplyAction="*")]
        kickOutRoomUsersResponse kickOutRoomUsers(kickOutRoomUsers request);
        
        // CODEGEN: 生成包装操作“delRoominfo”的消息协定，因为它不是 RPC，不是文档化的，并且具有多个部分的体。
        [OperationContractAttribute(Action="", ReplyAction="*")]
        delRoominfoResponse delRoominfo(delRoominfo request);
        
        // CODEGEN: 生成包装操作“getDepartinfo”的消息协定，因为它不是 RPC，不是文档化的，并且具有多个部分的体。
        [OperationContractAttribute(Action="", ReplyAction="*")]
        getDepartinfoResponse getDepartinfo(getDepartinfo request);
        
        // CODEGEN: 生成包装操作“getCurUserCount”的消息协定，因为它不是 RPC，不是文档化的，并且具有多个部分的体。
        [OperationContractAttribute(Action="", ReplyAction="*")]
        getCurUserCountResponse getCurUserCount(getCurUserCount request);
        
        // CODEGEN: 生成包装操作“editRoomDefaultFlag”的消息协定，因为它不是 RPC，不是文档化的，并且具有多个部分的体。
        [OperationContractAttribute(Action="", ReplyAction="*")]
        editRoomDefaultFlagResponse editRoomDefaultFlag(editRoomDefaultFlag request);
        
        // CODEGEN: 生成包装操作“getRoominfoList”的消息协定，因为它不是 RPC，不是文档化的，并且具有多个部分的体。
        [OperationContractAttribute(Action="", ReplyAction="*")]
        getRoominfoListResponse getRoominfoList(getRoominfoList request);
        
        // CODEGEN: 生成包装操作“getRoominfoByUserName”的消息协定，因为它不是 RPC，不是文档化的，并且具有多个部分的体。
        [OperationContractAttribute(Action="", ReplyAction="*")]
        getRoominfoByUserNameResponse getRoominfoByUserName(getRoominfoByUserName request);
        
        // CODEGEN: 生成包装操作“addUserinfo”的消息协定，因为它不是 RPC，不是文档化的，并且具有多个部分的体。
        [OperationContractAttribute(Action="", ReplyAction="*")]
        addUserinfoResponse addUserinfo(addUserinfo request);
        
        // CODEGEN: 生成包装操作“delDepartinfo”的消息协定，因为它不是 RPC，不是文档化的，并且具有多个部分的体。
        [OperationContractAttribute(Action="", ReplyAction="*")]
        delDepartinfoResponse delDepartinfo(delDepartinfo request);
        
        // CODEGEN: 生成包装操作“batchAddUser”的消息协定，因为它不是 RPC，不是文档化的，并且具有多个部分的体。
        [OperationContractAttribute(Action="", ReplyAction="*")]
        batchAddUserResponse batchAddUser(batchAddUser request);
        
        // CODEGEN: 生成包装操作“addRoominfo”的消息协定，因为它不是 RPC，不是文档化的，并且具有多个部分的体。
        [OperationContractAttribute(Action="", ReplyAction="*")]
        addRoominfoResponse addRoominfo(addRoominfo request);
        
        // CODEGEN: 生成包装操作“editRoomTypeToFixed”的消息协定，因为它不是 RPC，不是文档化的，并且具有多个部分的体。
        [OperationContractAttribute(Action="", ReplyAction="*")]
        editRoomTypeToFixedResponse editRoomTypeToFixed(editRoomTypeToFixed request);
        
        // CODEGEN: 生成包装操作“getLoginAddress”的消息协定，因为它不是 RPC，不是文档化的，并且具有多个部分的体。
        [OperationContractAttribute(Action="", ReplyAction="*")]
        getLoginAddressResponse getLoginAddress(getLoginAddress request);
        
        // CODEGEN: 生成包装操作“userInRoom”的消息协定，因为它不是 RPC，不是文档化的，并且具有多个部分的体。
        [OperationContractAttribute(Action="", ReplyAction="*")]
        userInRoomResponse userInRoom(userInRoom request);
        
        // CODEGEN: 生成包装操作“queryUserOnlineStatus”的消息协定，因为它不是 RPC，不是文档化的，并且具有多个部分的体。
        [OperationContractAttribute(Action="", ReplyAction="*")]
        queryUserOnlineStatusResponse queryUserOnlineStatus(queryUserOnlineStatus request);
        
        // CODEGEN: 生成包装操作“getUserinfoListByRoomId”的消息协定，因为它不是 RPC，不是文档化的，并且具有多个部分的体。
        [OperationContractAttribute(Action="", ReplyAction="*")]
        getUserinfoListByRoomIdResponse getUserinfoListByRoomId(getUserinfoListByRoomId request);

        // CODEGEN: 生成包装操作“doUserRightByRoomid”的消息协定，因为它不是 RPC，不是文档化的，并且具有多个部分的体。
        [OperationContractAttribute(Action="", ReplyAction="*")]
        doUserRightByRoomidResponse doUserRightByRoomid(doUserRightByRoomid request);
        
        // CODEGEN: 生成包装操作“getUserinfoList”的消息协定，因为它不是 RPC，不是文档化的，并且具有多个部分的体。
        [OperationContractAttribute(Action="", ReplyAction="*")]
        getUserinfoListResponse getUserinfoList(getUserinfoList request);
        
        // CODEGEN: 生成包装操作“cleanRoomUsers”的消息协定，因为它不是 RPC，不是文档化的，并且具有多个部分的体。
        [OperationContractAttribute(Action="", ReplyAction="*")]
        cleanRoomUsersResponse cleanRoomUsers(cleanRoomUsers request);
        
        // CODEGEN: 生成包装操作“editRoominfo”的消息协定，因为它不是 RPC，不是文档化的，并且具有多个部分的体。
        [OperationContractAttribute(Action="", ReplyAction="*")]
        editRoominfoResponse editRoominfo(editRoominfo request);
    }
}
