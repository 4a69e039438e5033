/*
 * Uses Active Accessibility to get a window's accessibility root and walk its element tree depth
 * first. Elements of role 12 are stored in CmdList under the key "role$name". exeAcc later reads a
 * key from an XML node's RoleAction attribute and invokes that element's default action. A walk
 * must therefore fill CmdList before any exeAcc call has an effect, and ResetCommandList empties
 * it. Two static helpers read and write XML attributes, swallowing all errors.
 */
using System;
using Microsoft.Office.Core;
using System.Collections;
using System.Runtime.InteropServices;
using System.Xml;
using System.Windows.Forms;


namespace BridaLin.Control.Utility
{
    public class WordCommand
    {
        #region API声明
        /// <summary>
        /// Fills rgvarChildren with child elements, each either a COM accessible object or a boxed
        /// int child id for a simple element. pcObtained reports how many were written.
        /// </summary>
        [DllImport("Oleacc.dll")]
        public static extern int AccessibleChildren(IAccessible paccContainer, int iChildStart, int cChildren, [Out] object[] rgvarChildren, out int pcObtained);

        [DllImport("Oleacc.dll")]
        public static extern int AccessibleObjectFromWindow(IntPtr hwnd, int dwObjectID, ref Guid refID, ref IAccessible ppvObject);

        public struct AccObject
        {
            public IAccessible objIA;
            public int lngChild;
        }
        #endregion


        /// <summary>
        /// Asks for the accessible object of hWnd with a fixed object id and interface id. The
        /// return code is ignored, so failure shows only as a null result.
        /// </summary>
        public IAccessible IAccessibleFromHwnd(IntPtr hWnd)
        {
            Guid guid = new Guid(0x618736e0, 0x3c3d, 0x11cf, 0x81, 0xc, 0x0, 0xaa, 0x0, 0x38, 0x9b, 0x71);
            IAccessible objIa = null;
            AccessibleObjectFromWindow(hWnd, unchecked((int)0xFFFFFFFC), ref guid, ref objIa);
            return objIa;
        }

        public AccObject FindAccessibleChildInWindow(System.IntPtr hwndParent)
        {
            // Clears earlier commands so the list reflects only this window, then walks the whole
            // tree from its root. A null root returns at once with an empty list.
            this.CmdList.Clear();
            AccObject ro;
            ro = new AccObject();
            IAccessible objIA = this.IAccessibleFromHwnd(hwndParent);
            if (objIA == null)
            {
                ro.objIA = null;
                return ro;
            }
            ro = this.FindAccessibleChild(objIA);
            return ro;
        }


        public void ResetCommandList()
        {
            CmdList.Clear();
        }
        public object[] GetAccessibleChildren(IAccessible paccContainer)
        {
            try
            {
                // The array is sized from accChildCount. Any exception, including on a null
                // container, makes the method return null instead of an array.
                object[] rgvarChildren = new object[paccContainer.accChildCount];
                int pcObtained = 0;
                AccessibleChildren(paccContainer, 0, paccContainer.accChildCount, rgvarChildren, out pcObtained);
                return rgvarChildren;
            }
            catch
            {
            }

            return null;
        }

        public static string getAttribute(XmlNode iNode, string AttributeName)
        {
            try
            {
                // Returns "" both when the attribute is missing and on any error, such as a node
                // with no attribute collection.
                if (iNode.Attributes[AttributeName] != null)
                {
                    return iNode.Attributes[AttributeName].Value;
                }
                else
                {
                    return "";
                }
            }
            catch
            {
            }
            return "";
        }

        public static void setAttribute(XmlNode tNode, string sName, string sValue)
        {
            try
            {
                XmlNode newAttr;
                // The attribute is created through the owner document, and SetNamedItem replaces
                // any attribute with the same name. Errors, such as a node without an owner
                // document, are swallowed.
                newAttr = tNode.OwnerDocument.CreateNode(XmlNodeType.Attribute, sName, "");
                newAttr.Value = sValue;
                tNode.Attributes.SetNamedItem(newAttr);

            }
            catch
            {
            }

        }


        /// <summary>
        /// Keys look like "12$&lt;name&gt;" and values are the IAccessible objects. It is filled by
        /// AddAccObj and read by exeAcc.
        /// </summary>
        private Hashtable CmdList = new Hashtable();

        private void AddAccObj(IAccessible acc)
        {
            try
            {
                string accName = acc.get_accName(0);
                string accRole = acc.get_accRole(0).ToString();

                // Only role 12 is recorded. The name "Save" becomes the key "12$Save". For
                // duplicate keys the first element met in walk order is kept.
                if (accRole == "12")//这是window上的控件
                {
                    string key = accRole + "$" + accName;
                    if (!CmdList.ContainsKey(key))
                    {
                        CmdList.Add(key, acc);
                    }
                }
            }
            catch
            {
            }

        }

        /// <summary>
        /// RoleAction must hold the full key, prefix included, for example "12$Save". An unknown
        /// key does nothing, and errors from the action are swallowed. Child id 0 addresses the
        /// element itself.
        /// </summary>
        public void exeAcc(XmlNode node)
        {
            try
            {
                string sKey = getAttribute(node, "RoleAction");
                if (CmdList.ContainsKey(sKey))
                {
                    IAccessible myIAcc = (IAccessible)CmdList[sKey];
                    myIAcc.accDoDefaultAction(0);
                }
            }
            catch
            {
            }
        }

        public void ExportData()
        {
        }




        /// <summary>
        /// Depth first. Boxed int children are simple elements with no subtree and are skipped.
        /// Each object child is offered to AddAccObj, then searched recursively, so recursion depth
        /// follows the tree depth. Errors inside the try skip only that subtree.
        /// </summary>
        public AccObject FindAccessibleChild(IAccessible oParent)
        {
            int lngChildren = oParent.accChildCount;
            object[] arrChild = new object[lngChildren];
            AccObject ro;
            ro = new AccObject();
            int lngObtained = 0;
            AccessibleChildren(oParent, 0, lngChildren, arrChild, out lngObtained);
            foreach (object x in arrChild)
            {
                if (!(x is Int32))
                {
                    IAccessible objChild = x as IAccessible;

                    if (objChild != null)
                    {

                        try
                        {
                            int lngCurrentChild = (int)objChild.get_accRole(0);
                            objChild.get_accName(0);
                            GetAccessibleChildren(objChild);
                            this.AddAccObj(objChild);

                            this.FindAccessibleChild(objChild);
                        }
                        catch { }
                    }
                }
            }
            return ro;
        }

        //遍历所有主节点
        public AccObject ExcuteAccessibleChild(IAccessible oParent)
        {
            // Only top-level children of role 9 are opened. Each of their children goes to
            // GetAccessibleChildrenForXml, which records matches in CmdList.
            int lngChildren = oParent.accChildCount;
            object[] arrChild = new object[lngChildren];
            AccObject ro;
            ro = new AccObject();
            int lngObtained = 0;
            AccessibleChildren(oParent, 0, lngChildren, arrChild, out lngObtained);

            XmlDocument rdoc = new XmlDocument();
            XmlDeclaration xdec = rdoc.CreateXmlDeclaration("1.0", "UTF-8", "yes");
            rdoc.AppendChild(xdec);
            XmlNode root = rdoc.CreateElement("root");
            rdoc.AppendChild(root);

            foreach (object x in arrChild)
            {
                IAccessible objChild = x as IAccessible;
                if (objChild == null) continue;
                int lngCurrentChild = (int)objChild.get_accRole(0);
                objChild.get_accName(0);

                if (lngCurrentChild == 9)
                {
                    object[] o = GetAccessibleChildren(objChild);
                    if (o != null && o.GetLength(0) > 0)
                    {
                        foreach (object obj in o)
                        {
                            IAccessible obja = obj as IAccessible;
                            if (obja == null) continue;
                            if (GetAccessibleChildrenForXml(obja))
                            {
                                return ro;
                            }
                        }
                    }
                }
            }
            return ro;
        }


        /// <summary>
        /// 遍历当前AccObj下的所有菜单项目
        /// </summary>
        /// <param name="AccObj"></param>
        /// <returns></returns>
        private bool GetAccessibleChildrenForXml(IAccessible AccObj)
        {
            try
            {
                int int_ChildRole = (int)AccObj.get_accRole(0);
                string sTempName = AccObj.get_accName(0);
                int inode;
                // Case label order does not matter: roles 12, 22 and 43 always descend, and role 2
                // descends only when its name equals the literal menu-bar caption. Everything else
                // stops there.
                switch (int_ChildRole)
                {
                    case 2:
                        inode = sTempName == "菜单栏" ? 0 : 1;
                        break;
                    default:
                        inode = 1;
                        break;
                    case 12:
                    case 22:
                    case 43:
                        inode = 0;
                        break;

                }
                if (inode == 0)
                {
                    object[] o = GetAccessibleChildren(AccObj);
                    this.AddAccObj(AccObj);
                    // Only entries whose runtime type prints as a COM object are recursed into.
                    // This skips boxed int child ids, which have no IAccessible to cast to.
                    foreach (object obj in o)
                    {
                        string sType = obj.ToString();
                        if (sType == "System.__ComObject")
                        {

                            IAccessible childAccessible = (IAccessible)obj;

                            if (GetAccessibleChildrenForXml(childAccessible))
                            {
                                return true;
                            }
                        }
                    }
                    return false;
                }
            }
            catch
            {
            }
            return false;
        }
    }
}
