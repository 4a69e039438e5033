/*
 * Reads the serial number from a certificate key and loads a signing certificate, then turns the
 * certificate down if the server's time is already past its expiry. It also creates the hidden
 * ActiveX controls that this work needs. GetCANum creates its reader control the first time it is
 * called and keeps it. GetCertificateX rebuilds the certificate fields on every call, and callers
 * must read the out code before they trust the result. InitCMSOCX reuses the first signing control
 * found on panel1, or adds a new one.
 */
using AxCMSCOMLib;
using CertificateLib;
using DevExpress.XtraEditors;
using DevExpress.XtraTab;
using log4net;
using Microsoft.AspNet.SignalR.Client;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using BridaLin.Base.Utility;
using BridaLin.BidMaker.UI;
using BridaLin.Common.Utility;
using BridaLin.Control.Utility;
using BridaLin.Interface.Utility;
using BridaLin.Model;
using BridaLin.ViewModel;
using AxOCXTOCHENLib;

namespace BridaLin.BidMaker.UI
{
    public partial class ucUploadFile : UserControl
    {
        #region 取符卡方法
        /// <summary>
        /// 取符卡方法
        /// </summary>
        /// <param name="msg">回参：0:操作成功,1:取不到符卡号,2:取符卡号失败,</param>
        /// <returns>符卡号</returns>
        private string GetCANum(out int msg)
        {
            // On failure the method returns message text in place of a serial, so callers must
            // check msg before they use the result as a key number.
            msg = 0;
            var cakeyNumber = string.Empty;
            try
            {
                //初始化CA锁
                if (axOcxToFennerel1 == null)
                {
                    // The saved OcxState is read from Form1's resources under the key
                    // axOcxToFennerel1.OcxState, not from this control's resources.
                    System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));
                    this.axOcxToFennerel1 = new AxOCXTOCHENLib.AxOcxToFennerel();
                    ((System.ComponentModel.ISupportInitialize)(this.axOcxToFennerel1)).BeginInit();
                    this.axOcxToFennerel1.Enabled = true;
                    this.axOcxToFennerel1.Location = new System.Drawing.Point(220, 165);
                    this.axOcxToFennerel1.Name = "axOcxToFennerel1";
                    this.axOcxToFennerel1.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("axOcxToFennerel1.OcxState")));
                    this.axOcxToFennerel1.Size = new System.Drawing.Size(100, 50);
                    this.axOcxToFennerel1.TabIndex = 0;
                    this.axOcxToFennerel1.Visible = false;
                    // Adding the control to Controls lets it be created and disposed with this
                    // control, even though it stays hidden.
                    this.Controls.Add(this.axOcxToFennerel1);
                    ((System.ComponentModel.ISupportInitialize)(this.axOcxToFennerel1)).EndInit();
                }
                // An empty or null serial gives code 1. Any exception here or during setup gives
                // code 2 instead.
                cakeyNumber = axOcxToFennerel1.ReadSerial(0);
                if (string.IsNullOrEmpty(cakeyNumber))
                {
                    msg = 1;
                    cakeyNumber = "请插入CA锁！";
                }
            }
            catch (Exception)
            {
                msg = 2;
                cakeyNumber = "请检测是否正确安装优质采数字证书助手！";
            }
            return cakeyNumber;
        }
        #endregion

        #region 取证书序列号

        /// <summary>
        /// 取证书序列号
        /// </summary>
        /// <param name="msg">回参：0表示操作成功,1:证书列表为空,2:证书为空,3:证书初始化失败</param>
        /// <param name="KeyUsage">0】：表示任意的Key类型 【1】：表示Key类型为签名Key类型 【2】：表示Key类型为加密Key类型</param>
        /// <returns></returns>
        private CertificateX GetCertificateX(out int msg, int KeyUsage = 0)
        {
            // Besides the documented codes, 4 means the server time could not be read and 5 means
            // the certificate has expired.
            msg = 0;
            //1.0证书对象初始化
            try
            {
                // Each call replaces the shared certificate collection and, once loading succeeds,
                // the certificateX field.
                certificate =new CertificateCollectionXClass();
                // This value is passed to the library as it stands.
                certificate.CryptoInterface = 3;
                // When KeyUsage is 0, CF_KeyUsage keeps the library's default and is not filtered.
                if (KeyUsage != 0)
                {
                    certificate.CF_KeyUsage = KeyUsage;
                }
                certificate.ProviderModuleName = "SKF_USBKey_XS.dll";
                // Load returns how many certificates it found. With 0, the method stops with code
                // 1.
                int certnum = certificate.Load();
                if (certnum == 0)
                {
                    msg = 1;
                    return null;
                }
                //1.提供了多种方式选择您所要使用的证书
                if (certnum == 1)//只有一张证书情况可直接调用函数GetAt
                {
                    certificateX = certificate.GetAt(0);//证书初始化
                }
                else//调用证书选择对话框完成证书的选择
                {
                    // If the user closes the dialog without choosing, the result is null, so the
                    // method returns null with code 2.
                    certificateX = certificate.SelectCertificateDialog();//证书选择对话框完成证书的选
                }
                if (certificateX == null)
                {
                    msg = 2;
                }
                else
                {
                    string deadline = certificateX.NotAfterSystemTime;//获取证书的过期时间
                    // DateTime.Parse throws on text it cannot read, and the catch turns that into
                    // code 3.
                    DateTime dt = DateTime.Parse(deadline);//截止时间

                    // Expiry is checked against server time instead of the local clock, so
                    // changing the PC's clock does not affect the check.
                    Tuple<bool, DateTime> tuple = CommonHelperEx.getServerTime();
                    if (!tuple.Item1)
                    {
                        msg = 4;
                        MessageBoxWin.ShowTip("获取服务器时间失败!", ConfirmButtonType.OK, this.FindForm(), "");
                        return null;
                    }
                    DateTime dt2 = tuple.Item2;//当前时间
                    // The test is strictly greater than, so the certificate still passes at
                    // exactly its expiry instant. One second later gives code 5.
                    if (dt2 > dt)
                    {
                        msg = 5;
                        MessageBoxWin.ShowTip("加密证书已过期,请续费CA证书！", ConfirmButtonType.OK, this.FindForm(), "");
                        return null;
                    }
                }
                return certificateX;
            }
            catch (Exception)
            {
                msg = 3;
                return null;
            }
        }
        #endregion


        #region 初始化CMSOCX

        private AxCMSCOMLib.AxCMSCOM InitCMSOCX()
        {
            AxCMSCOMLib.AxCMSCOM cmscom = null;
            try
            {
                // Only direct children of panel1 are searched, and the first match is reused so
                // that repeated calls do not stack up controls.
                foreach (System.Windows.Forms.Control c in panel1.Controls)
                {
                    if (c is AxCMSCOMLib.AxCMSCOM)
                    {
                        cmscom = c as AxCMSCOMLib.AxCMSCOM;
                        break;
                    }
                }
                if (cmscom == null)
                {
                    System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ucUploadFile));
                    //初始化
                    cmscom = new AxCMSCOMLib.AxCMSCOM();
                    ((System.ComponentModel.ISupportInitialize)(cmscom)).BeginInit();
                    // The control is added to panel1 before its properties are set, inside the
                    // BeginInit/EndInit pair.
                    this.panel1.Controls.Add(cmscom);

                    cmscom.Enabled = true;
                    cmscom.Location = new System.Drawing.Point(14, 443);
                    cmscom.Name = "axCMSCOM1";
                    cmscom.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("axCMSCOM1.OcxState")));
                    cmscom.Size = new System.Drawing.Size(100, 50);
                    cmscom.Visible = false;
                    ((System.ComponentModel.ISupportInitialize)(cmscom)).EndInit();
                }
            }
            catch (Exception)
            {
                // On an exception, a control created here is removed from panel1 and disposed,
                // and null is returned.
                if (cmscom != null)
                {
                    this.panel1.Controls.Remove(cmscom);
                    cmscom.Dispose();
                }
                return null;
            }
            return cmscom;
        }
        #endregion

        #region 资源释放
        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // components holds only what the designer created. The hidden ActiveX controls are in
            // Controls and are disposed by the base call.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion
    }




}
