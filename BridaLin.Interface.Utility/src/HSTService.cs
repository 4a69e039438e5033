/*
 * Wraps the remote virtual-classroom service reached through WebserviceJaxwsClient. Each public
 * method copies the fields of one request model into the matching client call, loads the XML
 * string it returns, and judges the result by the text of the first msg element. Most methods
 * return true only when that text is SUCCESS, while GetRoominfoList also maps every room element
 * into a list. A fresh client is opened and disposed for each call, and the shared instance holds
 * no fields of its own, so the methods can run in any order.
 */
using System;
using System.Collections.Generic;
using BridaLin.Model;
using BridaLin.Interface.Utility.fmapi;
using System.Xml;
using BridaLin.Common.Utility.XmlHelper;

namespace BridaLin.Interface.Utility
{
    public class HSTService
    {
        private static HSTService instance = null;

        /// <summary>
        /// Returns the one shared object, creating it on the first call and reusing it after that.
        /// </summary>
        public static HSTService Instance()
        {
            if (instance == null)
            {
                instance = new HSTService();
            }
            return instance;
        }

        #region 虚拟教室底层接口
        #region 用户管理服务
        #region 添加用户
        /// <summary>
        /// 添加用户
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        public bool AddUser(addUserinfo model)
        {
            // The using block disposes the client when the method leaves, whether it returns true,
            // returns false or throws.
            using (WebserviceJaxwsClient client = new WebserviceJaxwsClient())
            {
                string message = client.addUserinfo(model.userName, model.passpwd, model.nickName, model.departID, model.adminRole, model.sex, model.mobile, model.telePhone, model.email, model.keyCode, model.password_type);
                XmlDocument xmlDoc = new XmlDocument();
                // LoadXml throws XmlException when the reply is not well-formed XML, and nothing
                // here catches it.
                xmlDoc.LoadXml(message);
                // Takes the first msg element at any depth in the reply. If there is none, Item(0)
                // yields null and reading InnerText on the next line throws
                // NullReferenceException.
                XmlNode node = xmlDoc.GetElementsByTagName("msg").Item(0);
                string msg = node.InnerText;
                // ToUpper makes the test case-insensitive, so success or Success also returns
                // true. Any other text, including an empty msg, returns false.
                if (msg.ToUpper() == "SUCCESS")
                {
                    return true;
                }
                return false;
            }
        }
        #endregion
        #region 删除用户
        /// <summary>
        /// 删除用户
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        public bool DelUser(delUser model)
        {
            using (WebserviceJaxwsClient client = new WebserviceJaxwsClient())
            {
                string message = client.delUser(model.userName, model.keyCode);
                XmlDocument xmlDoc = new XmlDocument();
                xmlDoc.LoadXml(message);
                XmlNode node = xmlDoc.GetElementsByTagName("msg").Item(0);
                string msg = node.InnerText;
                // The same case-insensitive test as AddUser; an exception from the call or the XML
                // parse still reaches the caller.
                if (msg.ToUpper() == "SUCCESS")
                {
                    return true;
                }
                return false;
            }
        }
        #endregion
        #endregion
        #region 房间管理服务
        /// <summary>
        /// 创建房间
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        public bool AddRoom(addRoominfo model)
        {
            using (WebserviceJaxwsClient client = new WebserviceJaxwsClient())
            {
                string message = client.addRoominfo(model.roomName, model.verifyMode, model.password, model.maxUserCount, model.enableChairPwd, model.chairPassword, model.keyCode);
                XmlDocument xmlDoc = new XmlDocument();
                xmlDoc.LoadXml(message);
                XmlNode node = xmlDoc.GetElementsByTagName("msg").Item(0);
                string msg = node.InnerText;
                // This comparison is exact, unlike the ToUpper tests in AddUser and DelUser, so a
                // reply of success returns false here.
                if (msg == "SUCCESS")
                {
                    return true;
                }
                return false;
            }
        }

        /// <summary>
        /// 给用户房间权限
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        public bool AddRoomRightByUserName(doRoomRightByUserName model)
        {
            using (WebserviceJaxwsClient client = new WebserviceJaxwsClient())
            {
                string message = client.doRoomRightByUserName(model.userName, model.roomuserStr, model.keyCode);
                XmlDocument xmlDoc = new XmlDocument();
                xmlDoc.LoadXml(message);
                XmlNode node = xmlDoc.GetElementsByTagName("msg").Item(0);
                string msg = node.InnerText;
                // This is the same exact, case-sensitive match as AddRoom. The user name,
                // roomuserStr and keyCode are passed to the service unchanged.
                if (msg == "SUCCESS")
                {
                    return true;
                }
                return false;
            }
        }
        #endregion

        #region 踢出或删除房间内用户
        /// <summary>
        /// 踢出或删除房间内用户
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        public bool KickOutRoomUsers(kickOutRoomUsers model)
        {
            using (WebserviceJaxwsClient client = new WebserviceJaxwsClient())
            {
                // Operator and appBackNotify are handed to the service as given. The outcome is
                // judged only by the msg text, not by any other content of the reply.
                string strObj = client.kickOutRoomUsers(model.roomId, model.userFieldType, model.userFieldValue, model.Operator, model.appBackNotify, model.keyCode);
                XmlDocument xmlDoc = new XmlDocument();
                xmlDoc.LoadXml(strObj);
                XmlNode node = xmlDoc.GetElementsByTagName("msg").Item(0);
                string msg = node.InnerText;
                if (msg.ToUpper() == "SUCCESS")
                {
                    return true;
                }
                return false;
            }
        }
        #endregion
        #region 删除用户权限
        /// <summary>
        /// 删除用户权限
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        public bool CancelUserRoomRight(doUserRightByRoomid model)
        {
            using (WebserviceJaxwsClient client = new WebserviceJaxwsClient())
            {
                string message = client.doUserRightByRoomid(model.arrUserNameandRight, model.roomId, model.keyCode);
                XmlDocument xmlDoc = new XmlDocument();
                xmlDoc.LoadXml(message);
                XmlNode node = xmlDoc.GetElementsByTagName("msg").Item(0);
                string msg = node.InnerText;
                if (msg.ToUpper() == "SUCCESS")
                {
                    return true;
                }
                return false;
            }
        }
        #endregion
        #region 获取房间信息
        /// <summary>
        /// 获取房间信息
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        public List<room> GetRoominfoList(getRoominfoList model)
        {
            // The list is created before the call, so when msg is not SUCCESS the method returns
            // an empty list rather than null.
            List<room> list = new List<room>();
            using (WebserviceJaxwsClient client = new WebserviceJaxwsClient())
            {
                string message = client.getRoominfoList(model.roomid, model.searchName, model.serachType, model.currPage, model.pageSize, model.keyCode);
                XmlDocument xmlDoc = new XmlDocument();
                xmlDoc.LoadXml(message);
                XmlNode node = xmlDoc.GetElementsByTagName("msg").Item(0);
                string msg = node.InnerText;
                if (msg.ToUpper() == "SUCCESS")
                {
                    // Collects every room element in the whole reply, at any depth and in document
                    // order. If the reply has no room elements, the list stays empty even on
                    // success.
                    XmlNodeList nodes = xmlDoc.GetElementsByTagName("room");
                    foreach (XmlNode item in nodes)
                    {
                        XmlNodeList childNodes = item.ChildNodes;
                        // The entity is built from the element's child nodes only, so attributes
                        // on the room element itself are not passed to XmlHelper.
                        room _room = XmlHelper<room>.XmlNodeToEntity(childNodes);
                        list.Add(_room);
                    }
                    return list;
                }
                // Reached when msg is not SUCCESS. The list is still empty here because rooms are
                // added only in the success branch.
                return list;
            }
        }
        #endregion
        #endregion
    }

}
