/*
 * Hosts a local HTML page in a WebBrowser and feeds it bidding data as JSON through page script
 * functions, while exposing its public methods to that page's script. When the page finishes
 * loading, InitBiddingData fetches the section's rules and the bidder's confirmation record, then
 * pushes rules, countdown, current price and rank, and price history. _rulesdto is shared state
 * that InitBiddingData fills and the countdown and bid submission read. PriceMoney carries the
 * price shown in the confirmation dialog to the dialog's success callback, which reloads
 * everything.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using BridaLin.Proxy.Utility;
using BridaLin.IBLL;
using System.Linq;
using BridaLin.QueryDTO;
using BridaLin.Model;
using Newtonsoft.Json;
using BridaLin.Common.Utility;
using BridaLin.Base.Utility;

namespace BridaLin.BidMaker.UI.NewStyleBidTool
{
    public partial class ucBidding : UserControl
    {
        /// <summary>
        /// Every update reaches the page through InvokeScript, so those calls only work once the
        /// document has loaded.
        /// </summary>
        WebBrowser MyWebView;
        /// <summary>
        /// InitBiddingData replaces this with the service result, which may be null;
        /// LoadBidCountdown then returns early.
        /// </summary>
        BiddingRulesDto _rulesdto = new BiddingRulesDto();
        /// <summary>
        /// Set by ConfirmPrice and read by Frm_doActionSuccess after the dialog reports success.
        /// </summary>
        decimal PriceMoney = 0.0M;

        public ucBidding()
        {
            InitializeComponent();
            Init();
        }

        void Init()
        {
            //加载控件  
            try
            {
                MyWebView = new WebBrowser();
                MyWebView.Dock = DockStyle.Fill;
                MyWebView.ScriptErrorsSuppressed = true;
                MyWebView.DocumentCompleted -= new WebBrowserDocumentCompletedEventHandler(MyWebView_DocumentCompleted);
                MyWebView.DocumentCompleted += new WebBrowserDocumentCompletedEventHandler(MyWebView_DocumentCompleted);
                // The page path is built from the application base directory, so the BiddingPrice
                // folder must sit beside the executable.
                MyWebView.Navigate(@"file:///" + AppDomain.CurrentDomain.BaseDirectory + "BiddingPrice\\biddingprice.html");
                pnlContent.Controls.Add(MyWebView);
                // Makes this control's public methods callable from the page's script.
                MyWebView.ObjectForScripting = this;
            }
            catch (Exception ex) { }
        }
        /// <summary>
        /// 页面加载完成时操作
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void MyWebView_DocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
        {
            // DocumentCompleted can fire once per frame, so data is loaded only when the whole
            // document is ready.
            if (MyWebView.ReadyState < WebBrowserReadyState.Complete)
                return;
            InitBiddingData();
        }

        void InitBiddingData()
        {
            _rulesdto = ContractMrg.CreateProxy<IBiddingPriceBLL>().GetBiddingRules(GlobalVariableEx.CurrentBidsection.bidSectionID);
            if (_rulesdto == null)
                return;
            // The integer BiddingType is cast to EvalMethodType to produce its display text for
            // the page.
            _rulesdto.BiddingTypeStr = GetDescription<EvalMethodType>((EvalMethodType)_rulesdto.BiddingType);
            var confirm = ContractMrg.CreateProxy<IBiddingPriceBLL>().GetBiddingConfirmByBidderId(GlobalVariableEx.CurrentBidsection.bidSectionID, GlobalVariableEx.CurrentUser.Companyid);
            // The page is populated only when the bidder has a confirmation record; otherwise
            // nothing is sent.
            if (confirm != null)
            {
                _rulesdto.IsBidding = 1;
                _rulesdto.IsConfirm = confirm.IsConfirm;
                _rulesdto.PriceMoney = confirm.PriceMoney;
                // True once the confirmation deadline has passed relative to
                // CommonHelperEx.GetCurrentTime.
                _rulesdto.IsConfirmDue = _rulesdto.ConfirmEndTime < CommonHelperEx.GetCurrentTime();
                MyWebView.Document.InvokeScript("LoadBiddingRules", new object[] { Newtonsoft.Json.JsonConvert.SerializeObject(_rulesdto) });
                LoadBidCountdown();

                // Passing 0.0M requests the current standing without a new price, as
                // GetRealTimeRanking also does.
                LoadCurrentPrice(0.0M);

                LoadHistoryPriceRecords();
            }
        }
        /// <summary>
        /// 获得枚举的描述
        /// </summary>
        /// <typeparam name="TEnum"></typeparam>
        /// <param name="enum"></param>
        /// <returns></returns>
        public static string GetDescription<TEnum>(TEnum @enum)
        {
            // Looks up the enum member's field by name and returns its EnumDescriptionAttribute
            // text, falling back to the member name.
            System.Reflection.FieldInfo fi = @enum.GetType().GetField(@enum.ToString());
            EnumDescriptionAttribute[] attributes = (EnumDescriptionAttribute[])fi.GetCustomAttributes(typeof(EnumDescriptionAttribute), false);
            return attributes.Length > 0 ? attributes[0].Description : @enum.ToString();
        }
        /// <summary>
        /// 加载竞价倒计时
        /// </summary>
        public void LoadBidCountdown()
        {
            try
            {
                if (GlobalVariableEx.CurrentUser == null)
                    return;
                if (_rulesdto == null)
                    return;
                DateTime currenttime = CommonHelperEx.GetCurrentTime();
                BiddingStateDto biddingstate = new BiddingStateDto();
                // An unconfirmed bidder whose confirmation window has closed is reported as -1
                // (overdue); otherwise the stored value is sent.
                biddingstate.IsConfirm = _rulesdto.IsConfirm == 0 && _rulesdto.ConfirmEndTime < currenttime ? -1 : _rulesdto.IsConfirm; //IsConfirm:1-已确认，0-未确认，-1-已逾期
                // Picks one of three states. For example, with begin 10:00, duration 5400 and now
                // 09:00, the state is 0 and the full duration is shown.
                if (_rulesdto.BiddingBeginTime > currenttime)
                {
                    biddingstate.State = 0;//还未开始
                    biddingstate.Duration = _rulesdto.BiddingDuration;
                    // Splits the seconds into h/m/s. For example, 3725 gives 1 hour,
                    // (3725-3600)/60 = 2 minutes and 3725-3600-120 = 5 seconds.
                    biddingstate.Hours = _rulesdto.BiddingDuration / 3600;
                    biddingstate.Minutes = (_rulesdto.BiddingDuration - biddingstate.Hours * 3600) / 60;
                    biddingstate.Seconds = _rulesdto.BiddingDuration - (biddingstate.Hours * 3600) - (biddingstate.Minutes * 60);
                }
                else if (_rulesdto.BiddingBeginTime.AddSeconds(_rulesdto.BiddingDuration) < currenttime)
                {
                    biddingstate.Duration = _rulesdto.BiddingDuration;
                    biddingstate.State = 2;//已结束
                    biddingstate.Hours = 0;
                    biddingstate.Minutes = 0;
                    biddingstate.Seconds = 0;
                }
                else
                {
                    // Remaining seconds are truncated. For example, 0.6 s before the end gives 0.
                    int seconds = (int)(_rulesdto.BiddingBeginTime.AddSeconds(_rulesdto.BiddingDuration) - currenttime).TotalSeconds;
                    biddingstate.Duration = seconds;
                    biddingstate.State = 1;//竞价进行中
                    biddingstate.Hours = seconds / 3600;
                    biddingstate.Minutes = (seconds - (biddingstate.Hours * 3600)) / 60;
                    biddingstate.Seconds = seconds - (biddingstate.Hours * 3600) - (biddingstate.Minutes * 60);
                }
                MyWebView.Document.InvokeScript("LoadBidCountdown", new object[] { Newtonsoft.Json.JsonConvert.SerializeObject(biddingstate) });
            }
            catch (System.Exception ex)
            {
                LogHelper.Write("LoadBidCountdown:" + ex.ToString(), EnumLogLevel.Error);
            }
        }

        public void LoadCurrentPrice(decimal price)
        {
            try
            {
                if (GlobalVariableEx.CurrentUser == null)
                    return;
                // This call explicitly uses the TCP connect mode, while the other proxy calls use
                // the default.
                IBiddingPriceBLL dal = ContractMrg.CreateProxy<IBiddingPriceBLL>(EnumConnectMode.TCP);
                var rank = dal.GetBiddingPriceRank(new BiddingBidderPriceDto() { BidderId = GlobalVariableEx.CurrentUser.Companyid, BidSectionID = GlobalVariableEx.CurrentBidsection.bidSectionID, PriceMoney = price });
                // A null rank leaves the page's price display unchanged.
                if (rank != null)
                    MyWebView.Document.InvokeScript("LoadCurrentPrice", new object[] { Newtonsoft.Json.JsonConvert.SerializeObject(new { Price = rank.Price, Rank = rank.Rank }) });

            }
            catch (Exception ex)
            {
                LogHelper.Write("LoadBidCountdown:" + ex.ToString(), EnumLogLevel.Error);
            }
        }

        private void LoadHistoryPriceRecords()
        {
            List<BiddingPriceRecordsDto> listresult = ContractMrg.CreateProxy<IBiddingPriceBLL>().GetBiddingPriceRecords(GlobalVariableEx.CurrentBidsection.bidSectionID, GlobalVariableEx.CurrentUser.Companyid);
            if (listresult != null && listresult.Count > 0)
            {
                decimal lastprice = 0.0M;
                int irow = 0;
                // Walks the records in time order and stores each one's change from the previous
                // bid, with the first getting 0. For example, prices 100, 95, 97 give 0, -5, +2.
                listresult.OrderBy(c => c.PriceTime).ToList().ForEach(c =>
                {
                    c.PriceRange = (irow == 0 ? 0.0M : c.PriceMoney - lastprice);
                    lastprice = c.PriceMoney;
                    irow++;
                });
            }
            // An empty or null result sends "[]" so the page shows an empty history. Otherwise the
            // records go in the same ascending time order used for PriceRange.
            MyWebView.Document.InvokeScript("LoadHistoryPriceRecords", new object[] { listresult != null && listresult.Count > 0 ? Newtonsoft.Json.JsonConvert.SerializeObject(listresult.OrderBy(c => c.PriceTime).ToList()) : "[]" });
        }

        /// <summary>
        /// 提交报价
        /// </summary>
        /// <param name="price"></param>
        public void SaveBiddingPrice(decimal price)
        {
            // When the rules' unit is 万元, the entered amount is divided by 10000. For example,
            // 1250000 is saved as 125.
            if (_rulesdto.Unit== "万元")
                price =price/10000;
            // A new GUID is generated for each submission, so every bid becomes a separate record.
            bool isadd = ContractMrg.CreateProxy<IBiddingPriceBLL>().SaveBidingPrice(new BiddingPriceRecordsDto()
            {
                BidderId = GlobalVariableEx.CurrentUser.Companyid,
                BidderName = GlobalVariableEx.CurrentUser.UserCompany,
                BidSectionID = GlobalVariableEx.CurrentBidsection.bidSectionID,
                Creator = GlobalVariableEx.CurrentUser.UserName,
                CreatorId = GlobalVariableEx.CurrentUser.UserId,
                PriceMoney = price,
                PriceRecordsId = Guid.NewGuid().ToString(),
                PriceSource = 3,
                PriceTime = CommonHelperEx.GetCurrentTime()
            });

            // If the save fails, the page is not refreshed and no message is shown.
            if (isadd)
            {
                // Passes the possibly converted price so the rank query reflects the bid just
                // saved.
                LoadCurrentPrice(price);
                LoadHistoryPriceRecords();
            }
        }
        /// <summary>
        /// 刷新我的排名
        /// </summary>
        public void GetRealTimeRanking()
        {
            // Refreshes the countdown and rank without reloading the rules or the history.
            LoadBidCountdown();
            LoadCurrentPrice(0.0M);
        }

        public void ConfirmPrice()
        {
            // Records are fetched again rather than taken from what the page shows.
            List<BiddingPriceRecordsDto> listresult = ContractMrg.CreateProxy<IBiddingPriceBLL>().GetBiddingPriceRecords(GlobalVariableEx.CurrentBidsection.bidSectionID, GlobalVariableEx.CurrentUser.Companyid);
            if (listresult != null && listresult.Count > 0)
            {
                // The latest record by PriceTime is the price offered for confirmation.
                var nearestitme = listresult.OrderByDescending(c => c.PriceTime).FirstOrDefault();

                frmConfirmResult confirmresult = new frmConfirmResult(nearestitme.PriceMoney );
                PriceMoney = nearestitme.PriceMoney;
                // ShowDialog blocks until the dialog closes; a success triggers
                // Frm_doActionSuccess.
                confirmresult.doActionSuccess += Frm_doActionSuccess;
                confirmresult.ShowDialog(this);
                confirmresult.Dispose();
            }
            else
            {
                // With no records there is nothing to confirm, so only a warning is shown.
                MessageBoxWin.ShowWarning("系统提示", "你未进行竞价，无法确认报价，已视为自动放弃");
            }
        }

        void Frm_doActionSuccess()
        {
            // Reloads the rules so the updated confirmation state reaches the page, then shows the
            // rank for the confirmed price.
            InitBiddingData();
            LoadCurrentPrice(PriceMoney);
        }
    }
}
