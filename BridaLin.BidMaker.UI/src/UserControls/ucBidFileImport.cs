/*
 * Shows the bid-file import screen for the current bid section and checks the opening price sheet.
 * On load it writes a BidFileList.xml import record for any PDF that is already in a stage folder
 * but has no record yet. It then fills its panels with one or two ucImportFile controls and a
 * ucOpenListUI, choosing the layout from IsSecondBid. All paths come from
 * GlobalVariableEx.DocumentTemp, the section ID, BidFiles and a per-stage subfolder, so the folder
 * helper, the file check and the record backfill must agree on those names. CheckExistBidFile and
 * GetOpenListResult are public checks that show a tip and return false when a file or entry is
 * missing.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using BridaLin.Model.Word;
using BridaLin.Model;
using BridaLin.Common.Utility;
using System.IO;
using BridaLin.ViewModel;
using BridaLin.Base.Utility;
using System.Windows;
using System.Security.Cryptography;

namespace BridaLin.BidMaker.UI.UserControls
{
	public class ucBidFileImport : UserControl
	{
		private RepositoryItemMyHyperLinkEdit repositoryItemHyperLinkEdit1;
		private RepositoryItemMyHyperLinkEdit repositoryItemMyHyperLinkEdit1;
		/// <summary>
		/// Scrolling container for the four panels, which stack inside it by docking, so its
		/// AutoScrollMinSize decides how far the layout can scroll.
		/// </summary>
		private System.Windows.Forms.Panel plMain;
		/// <summary>
		/// Holds the ucOpenListUI added on load; the re-edit handler finds it here by type to
		/// refresh it.
		/// </summary>
		private System.Windows.Forms.Panel plOpenList;
		/// <summary>
		/// Hidden by the load handler in both layouts.
		/// </summary>
		private System.Windows.Forms.Panel plProjectList;
		private System.Windows.Forms.Panel plBidFile1;
		/// <summary>
		/// Gets the second-stage import control only when IsSecondBid is 1; otherwise it is hidden
		/// and stays empty, which ends the refresh handler early.
		/// </summary>
		private System.Windows.Forms.Panel plBidFile2;
		private System.ComponentModel.IContainer components = null;
		public ucBidFileImport()
		{
			InitializeComponent();
		}
		/// <summary>
		/// 获取开标一览表数据填写结果输出路径
		/// </summary>
		private Dictionary<AnnounceType, String> GetOpenListResultDirPath()
		{
			// Keys are the announce types to check: Technology and Business for a two-stage
			// section, OneStage otherwise; each value is that stage's folder.
			Dictionary<AnnounceType, String> dicResult = new Dictionary<AnnounceType, string>();
			// 判断是否存在两阶段
			if (GlobalVariableEx.CurrentBidsection.IsSecondBid == 1)
			{
				// 获取技术标数据结果
				String xmlTechDirPath = Path.Combine(GlobalVariableEx.DocumentTemp, GlobalVariableEx.CurrentBidsection.bidSectionID, "BidFiles", "TechnologySection");
				String xmlBusDirPath = Path.Combine(GlobalVariableEx.DocumentTemp, GlobalVariableEx.CurrentBidsection.bidSectionID, "BidFiles", "BusinessSection");
				dicResult.Add(AnnounceType.Technology, xmlTechDirPath);
				dicResult.Add(AnnounceType.Business, xmlBusDirPath);
			}
			else
			{
				String xmlDirPath = Path.Combine(GlobalVariableEx.DocumentTemp, GlobalVariableEx.CurrentBidsection.bidSectionID, "BidFiles", "OneStageSection");
				dicResult.Add(AnnounceType.OneStage, xmlDirPath);

			}
			return dicResult;
		}
		/// <summary>
		/// 获取开标一览表数据填写结果
		/// </summary>
		public Boolean GetOpenListResult(List<BidItemValue> lstItemValue)
		{
			Dictionary<AnnounceType, String> dicFieldType = new Dictionary<AnnounceType, string>();
			// 获取开标一览表模版标签结果
			dicFieldType = GetOpenListResultDirPath();

			foreach (KeyValuePair<AnnounceType, String> dic in dicFieldType)
			{
				// 开标一览表数据源，开标一览表数据
				String openlistmodelpath = Path.Combine(dic.Value, "OpenList.xml");
				String openlistresultpath = Path.Combine(dic.Value, "OpenListResult.xml");
				if (!File.Exists(openlistmodelpath))
				{
					MessageBoxWin.ShowTip("请检查开标一览表是否填写!", ConfirmButtonType.OK, this.FindForm());
					return false;
				}
				if (!File.Exists(openlistresultpath))
				{
					MessageBoxWin.ShowTip("请检查开标一览表是否填写!", ConfirmButtonType.OK, this.FindForm());
					return false;
				}
				OpeningList openlist = BridaLin.Common.Utility.XMLHelp.LoadFromXml<OpeningList>(openlistmodelpath);
				List<OpenListResultVM> openlistresult = BridaLin.Common.Utility.XMLHelp.LoadFromXml<List<OpenListResultVM>>(openlistresultpath);
				// Only items whose AnnounceType matches this folder's key are checked, so a
				// two-stage sheet is checked one stage at a time.
				List<BidItem> bidItems = openlist.BidItems.Where(item => item.AnnounceType == dic.Key).ToList();
				if (GlobalVariableEx.CurrentBidsection.IsSecondBid == 1)
				{
					// For two-stage sections the stage's OpenList.xml is overwritten with just its
					// own items, and this change stays on disk; a repeat call filters to the same
					// items.
					openlist.BidItems = bidItems;
					BridaLin.Common.Utility.XMLHelp.SaveToXML(openlistmodelpath, openlist);
				}

				foreach (BidItem model in bidItems)
				{
					// Values are matched by RealFieldID against the item's FieldID, and the first
					// match wins; no match counts as unfilled.
					OpenListResultVM vaule = openlistresult.Where(item => item.RealFieldID == model.FieldID).FirstOrDefault();
					if (vaule == null)
					{
						MessageBoxWin.ShowTip(String.Format("开标项[{0}],未填写!", model.FieldName), ConfirmButtonType.OK, this.FindForm());
						return false;
					}
					String v = vaule.Value;
					// A whitespace-only value such as "  " trims to empty and counts as unfilled.
					if (String.IsNullOrEmpty(v.Trim()))
					{
						MessageBoxWin.ShowTip(String.Format("开标项[{0}],未填写!", model.FieldName), ConfirmButtonType.OK, this.FindForm());
						return false;
					}
					// Filled items of the four numeric types are appended to lstItemValue; items
					// of any other field type are only checked for presence and are not added.
					if (model.FieldType == FieldType.报价项)
					{
						lstItemValue.Add(new BidItemValue()
						{
							OpenBidItem = model,
							Value = vaule.Value
						});
						// decimal.TryParse with default styles accepts the culture's group
						// separator, so in a culture whose separator is a comma "1,000.50" would
						// parse as 1000.50; quote items reject any comma before parsing.
						if (vaule.Value.Contains(','))
						{
							MessageBoxWin.ShowTip(String.Format("报价开标项[{0}]必须为数字,包含特殊符号,请检查!", model.FieldName), ConfirmButtonType.OK, this.FindForm());
							return false;
						}
						decimal amount = default(decimal);
						if (!decimal.TryParse(vaule.Value, out amount))
						{
							MessageBoxWin.ShowTip(String.Format("报价开标项[{0}]必须为数字!", model.FieldName), ConfirmButtonType.OK, this.FindForm());
							return false;
						}
					}
					else if (model.FieldType == FieldType.下浮率)
					{
						lstItemValue.Add(new BidItemValue()
						{
							OpenBidItem = model,
							Value = vaule.Value
						});
						decimal Deflation = default(decimal);
						// Discount, fee-rate and duration items only have to parse as a decimal
						// under the current culture.
						if (!decimal.TryParse(vaule.Value, out Deflation))
						{
							MessageBoxWin.ShowTip(String.Format("下浮率开标项[{0}]必须为数字!", model.FieldName), ConfirmButtonType.OK, this.FindForm());
							return false;
						}
					}
					else if (model.FieldType == FieldType.费率)
					{
						lstItemValue.Add(new BidItemValue()
						{
							OpenBidItem = model,
							Value = vaule.Value
						});
						decimal Charge = default(decimal);
						if (!decimal.TryParse(vaule.Value, out Charge))
						{
							MessageBoxWin.ShowTip(String.Format("费率开标项[{0}]必须为数字!", model.FieldName), ConfirmButtonType.OK, this.FindForm());
							return false;
						}
					}
					else if (model.FieldType == FieldType.工期)
					{
						lstItemValue.Add(new BidItemValue()
						{
							OpenBidItem = model,
							Value = vaule.Value
						});
						decimal Work = default(decimal);
						if (!decimal.TryParse(vaule.Value, out Work))
						{
							MessageBoxWin.ShowTip(String.Format("工期开标项[{0}]必须为数字!", model.FieldName), ConfirmButtonType.OK, this.FindForm());
							return false;
						}
					}
				}
			}

			// Reached only after every stage's items have passed; a stage with no matching items
			// passes with nothing checked.
			return true;
		}
		/// <summary>
		/// 验证是否导入文件
		/// </summary>
		public Boolean CheckExistBidFile()
		{
			// Both two-stage PDFs are checked even when the first is missing, so the user may see
			// two tips; either failure clears the flag through the lambda.
			Boolean IsExist = true;
			if (GlobalVariableEx.CurrentBidsection.IsSecondBid == 1)
			{
				List<String> lstFilePath = new List<string>();
				String filePath_1 = Path.Combine(GlobalVariableEx.DocumentTemp, GlobalVariableEx.CurrentBidsection.bidSectionID, "BidFiles", "TechnologySection", "投标文件（技术标）.pdf");
				String filePath_2 = Path.Combine(GlobalVariableEx.DocumentTemp, GlobalVariableEx.CurrentBidsection.bidSectionID, "BidFiles", "BusinessSection", "投标文件（商务标）.pdf");
				lstFilePath.Add(filePath_1);
				lstFilePath.Add(filePath_2);

				lstFilePath.ForEach(l =>
				{
					if (!File.Exists(l))
					{
						IsExist = false;
						// The tip is picked from the file name in the path: the technology PDF
						// maps to the first-stage tip and the business PDF to the second.
						if (l.Contains("投标文件（技术标）"))
						{
							MessageBoxWin.ShowTip(String.Format("未导入一阶段文件"), ConfirmButtonType.OK, null);
						}
						else if (l.Contains("投标文件（商务标）"))
						{
							MessageBoxWin.ShowTip(String.Format("未导入二阶段文件"), ConfirmButtonType.OK, null);
						}
					}
				});

			}
			else
			{
				String filePath = Path.Combine(GlobalVariableEx.DocumentTemp, GlobalVariableEx.CurrentBidsection.bidSectionID, "BidFiles", "OneStageSection", "投标文件.pdf");
				if (!File.Exists(filePath))
				{
					IsExist = false;
					MessageBoxWin.ShowTip(String.Format("未导入{0}", Path.GetFileNameWithoutExtension(filePath)), ConfirmButtonType.OK, null);
				}

			}
			return IsExist;
		}

		/// <summary>
		/// Writes an import record only for a PDF that exists with no BidFileList.xml beside it; an
		/// existing list is never touched, and the method always returns true.
		/// </summary>
		public Boolean LoadForeVersionBidFile()
		{
			if (GlobalVariableEx.CurrentBidsection.IsSecondBid == 1)
			{
				// Sets a minimum scroll height of 588 pixels for the two-stage layout; the
				// single-stage branch leaves the default.
				plMain.AutoScrollMinSize = new System.Drawing.Size(0, 588);
				String xmlTechDirPath = Path.Combine(GlobalVariableEx.DocumentTemp, GlobalVariableEx.CurrentBidsection.bidSectionID, "BidFiles", "TechnologySection");
				String xmlTechBidFileListPath = Path.Combine(xmlTechDirPath, "BidFileList.xml");
				if (!File.Exists(xmlTechBidFileListPath))
				{
					String filePath = Path.Combine(GlobalVariableEx.DocumentTemp, GlobalVariableEx.CurrentBidsection.bidSectionID, "BidFiles", "TechnologySection", "投标文件（技术标）.pdf");
					if (File.Exists(filePath))
					{
						FileInfo file = new FileInfo(filePath);
						BidFileAttr attr = new BidFileAttr();
						attr.BidFileID = Guid.NewGuid().ToString();
						attr.FileName = Path.GetFileNameWithoutExtension(filePath);
						attr.FilePath = filePath;
						// OperatorCode takes the current user's company ID, and Operator takes the
						// user name.
						attr.OperatorCode = GlobalVariableEx.CurrentUser.Companyid;
						attr.Operator = GlobalVariableEx.CurrentUser.UserName;
						// ImportTime is the PDF's creation time, not the time of this call, to the
						// minute on a 24-hour clock.
						attr.ImportTime = file.CreationTime.ToString("yyyy-MM-dd HH:mm");
						attr.UploadStatus = "已上传";
						SaveBidFileAtrr(xmlTechBidFileListPath, new List<BidFileAttr>() { attr });
					}
				}

				String xmlBusDirPath = Path.Combine(GlobalVariableEx.DocumentTemp, GlobalVariableEx.CurrentBidsection.bidSectionID, "BidFiles", "BusinessSection");
				String xmlBusBidFileListPath = Path.Combine(xmlBusDirPath, "BidFileList.xml");
				if (!File.Exists(xmlBusBidFileListPath))
				{
					String filePath = Path.Combine(GlobalVariableEx.DocumentTemp, GlobalVariableEx.CurrentBidsection.bidSectionID, "BidFiles", "BusinessSection", "投标文件（商务标）.pdf");
					if (File.Exists(filePath))
					{
						FileInfo file = new FileInfo(filePath);
						BidFileAttr attr = new BidFileAttr();
						attr.BidFileID = Guid.NewGuid().ToString();
						attr.FileName = Path.GetFileNameWithoutExtension(filePath);
						attr.FilePath = filePath;
						attr.OperatorCode = GlobalVariableEx.CurrentUser.Companyid;
						attr.Operator = GlobalVariableEx.CurrentUser.UserName;
						attr.ImportTime = file.CreationTime.ToString("yyyy-MM-dd HH:mm");
						attr.UploadStatus = "已上传";
						SaveBidFileAtrr(xmlBusBidFileListPath, new List<BidFileAttr>() { attr });
					}
				}
			}
			else
			{
				String xmlTechDirPath = Path.Combine(GlobalVariableEx.DocumentTemp, GlobalVariableEx.CurrentBidsection.bidSectionID, "BidFiles", "OneStageSection");
				String xmlTechBidFileListPath = Path.Combine(xmlTechDirPath, "BidFileList.xml");
				if (!File.Exists(xmlTechBidFileListPath))
				{
					String filePath = Path.Combine(GlobalVariableEx.DocumentTemp, GlobalVariableEx.CurrentBidsection.bidSectionID, "BidFiles", "OneStageSection", "投标文件.pdf");
					if (File.Exists(filePath))
					{
						FileInfo file = new FileInfo(filePath);
						BidFileAttr attr = new BidFileAttr();
						attr.BidFileID = Guid.NewGuid().ToString();
						attr.FileName = Path.GetFileNameWithoutExtension(filePath);
						attr.FilePath = filePath;
						attr.OperatorCode = GlobalVariableEx.CurrentUser.Companyid;
						attr.Operator = GlobalVariableEx.CurrentUser.UserName;
						attr.ImportTime = file.CreationTime.ToString("yyyy-MM-dd HH:mm");
						attr.UploadStatus = "已上传";
						SaveBidFileAtrr(xmlTechBidFileListPath, new List<BidFileAttr>() { attr });
					}
				}
			}

			return true;

		}

		/// <summary>
		/// Writes a new list holding only the given records, replacing any file at that path;
		/// LastUpdateTime is now to the second and bFileEdit starts false.
		/// </summary>
		private void SaveBidFileAtrr(String xmlBidFileListPath, List<BidFileAttr> lstTempAttr)
		{
			BidFileList bidFileList = new BidFileList();
			bidFileList.lstBidFileAttr = lstTempAttr;
			bidFileList.LastUpdateTime = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
			bidFileList.bFileEdit = false;
			BridaLin.Common.Utility.XMLHelp.SaveToXML(xmlBidFileListPath, bidFileList);
		}


		/// <summary>
		/// 数字转大写
		/// </summary>
		/// <param name="number">要转换的数字</param>
		/// <returns></returns>
		public static string ConvertToChinese(decimal number)
		{
			// Works in three text passes: a custom format string puts a letter code after each
			// digit, a regex drops redundant zeros and codes, and a final map replaces each
			// character by indexing the lookup string with its distance from '-'.
			string result;
			try
			{
				//先将整数位转成大写人民币表示（没有按"万"、"亿"为单位进行分节）
				string tmp = number.ToString("#L#E#D#C#K#E#D#C#J#E#D#C#I#E#D#C#H#E#D#C#G#E#D#C#F#E#D#C#.0B0A");

				//处理尾数从"元"往前的连续"0"，适当调整单位
				string tmp2 = System.Text.RegularExpressions.Regex.Replace(tmp
					, @"((?<=-|^)[^1-9]*)|((?'z'0)[0A-E]*((?=[1-9])|(?'-z'(?=[F-L\.]|$))))|((?'b'[F-L])(?'z'0)[0A-L]*((?=[1-9])|(?'-z'(?=[\.]|$))))"
					, "${b}${z}");

				//替换"元"以下的数据
				string temp = System.Text.RegularExpressions.Regex.Replace(tmp2, ".", m => "负元空零壹贰叁肆伍陆柒捌玖空空空空空空空分角拾佰仟万亿兆京垓秭穰"[m.Value[0] - '-'].ToString());
				result = temp;
			}
			catch (System.Exception)
			{
				// Any exception from the format or regex passes gives an empty string instead of
				// being thrown.
				result = string.Empty;
			}
			return result;
		}

		private void ucBidFileImport_Load(object sender, EventArgs e)
		{
			// The backfill runs before the import controls are built, so any record it writes is
			// already on disk when they are constructed.
			LoadForeVersionBidFile();
			Boolean IsTextBidFile = false;
			String projectType = GlobalVariableEx.CurrentProject.ProjectType;
			int textBidFileType = 1;
			// IsTextBidFile is true only when ProjectType equals the string "1"; in the two-stage
			// layout only the second-stage control receives it.
			if (projectType == textBidFileType.ToString())
			{
				IsTextBidFile = true;
			}

			if (GlobalVariableEx.CurrentBidsection.IsSecondBid == 1)
			{
				// 开标一览表合丙方确认检查标志
				String MarkOneStage = String.Empty;
				String MarkBusiness = String.Empty;
				// Stage marks come from the section-level OpenList.xml, not the per-stage copies,
				// and stay empty unless that file exists and has IsTwoStage set to 1.
				String openlistpath = Path.Combine(GlobalVariableEx.DocumentTemp, GlobalVariableEx.CurrentBidsection.bidSectionID, "OpenList.xml");
				if (File.Exists(openlistpath))
				{
					OpeningList openlist = BridaLin.Common.Utility.XMLHelp.LoadFromXml<OpeningList>(openlistpath);
					if (openlist.IsTwoStage == 1)
					{
						MarkOneStage = openlist.OneStageMarkable;
						MarkBusiness = openlist.TwoStageMarkable;
					}
				}

				// 一阶段
				ucImportFile ucBidFile = new ucImportFile(false, false);
				ucBidFile.SetImportFileType(EmBidFileType.TechBidFile, MarkOneStage);
				// Both import controls share one handler, so a re-edit in either one refreshes the
				// sheet and every preview.
				ucBidFile.ReEditBidFileEvt += new Action(UcBidFile_ReEditBidFileEvt);
				ucBidFile.Dock = DockStyle.Fill;
				this.plBidFile1.Controls.Add(ucBidFile);

				// 二阶段
				ucImportFile ucBidFile2 = new ucImportFile(IsTextBidFile, false);
				ucBidFile2.SetImportFileType(EmBidFileType.BusBidFile, MarkBusiness);
				ucBidFile2.ReEditBidFileEvt += new Action(UcBidFile_ReEditBidFileEvt);
				ucBidFile2.Dock = DockStyle.Fill;
				plBidFile2.Controls.Add(ucBidFile2);

				//开标一览表
				var ucOpenList = new ucOpenListUI();
				ucOpenList.Dock = DockStyle.Fill;
				plOpenList.Controls.Add(ucOpenList);

				this.plProjectList.Visible = false;

			}
			else
			{
				ucImportFile ucBidFile = new ucImportFile(IsTextBidFile, false);
				// The single-stage control always gets an empty mark.
				ucBidFile.SetImportFileType(EmBidFileType.BidFile, "");
				ucBidFile.ReEditBidFileEvt += new Action(UcBidFile_ReEditBidFileEvt);
				ucBidFile.Dock = DockStyle.Fill;
				this.plBidFile1.Controls.Add(ucBidFile);

				//开标一览表
				var ucOpenList = new ucOpenListUI();
				ucOpenList.Dock = DockStyle.Fill;
				plOpenList.Controls.Add(ucOpenList);

				this.plBidFile2.Visible = false;
				this.plProjectList.Visible = false;
			}
		}
		/// <summary>
		/// 重新编辑 刷新按钮
		/// </summary>
		private void UcBidFile_ReEditBidFileEvt()
		{
			//刷新开标一览表中修改的数据
			var ucOpenListUI = CommonHelperEx.getExistControls<ucOpenListUI, Panel>(plOpenList);
			// Each lookup returns early when its panel has no control of that type: a missing
			// sheet skips every refresh, and in the single-stage layout the empty plBidFile2 ends
			// the handler after the first preview.
			if (ucOpenListUI == null) return;
			ucOpenListUI.LoadOpenList();

			//刷新截图
			var ucImportFile1 = CommonHelperEx.getExistControls<ucImportFile, Panel>(plBidFile1);
			if (ucImportFile1 == null) return;
			ucImportFile1.RefreshGraphics();

			var ucImportFile2 = CommonHelperEx.getExistControls<ucImportFile, Panel>(plBidFile2);
			if (ucImportFile2 == null) return;
			ucImportFile2.RefreshGraphics();
		}

		protected override void Dispose(bool disposing)
		{
			// Designer components are released only on explicit disposal, before the base control
			// disposes.
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Docked children are laid out starting from the last one added, so plBidFile1, added last
		/// to plMain, sits on top, followed by plBidFile2 and then plProjectList, and plOpenList
		/// fills the rest; Load is wired here to ucBidFileImport_Load.
		/// </summary>
		private void InitializeComponent()
		{
			this.plMain = new System.Windows.Forms.Panel();
			this.plBidFile1 = new System.Windows.Forms.Panel();
			this.plProjectList = new System.Windows.Forms.Panel();
			this.plOpenList = new System.Windows.Forms.Panel();
			this.plBidFile2 = new System.Windows.Forms.Panel();
			this.repositoryItemHyperLinkEdit1 = new RepositoryItemMyHyperLinkEdit();
			this.repositoryItemMyHyperLinkEdit1 = new RepositoryItemMyHyperLinkEdit();
			this.plMain.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemHyperLinkEdit1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemMyHyperLinkEdit1)).BeginInit();
			this.SuspendLayout();
			// 
			// plMain
			// 
			this.plMain.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
			| System.Windows.Forms.AnchorStyles.Left)
			| System.Windows.Forms.AnchorStyles.Right)));
			this.plMain.AutoScroll = true;
			this.plMain.Controls.Add(this.plOpenList);
			this.plMain.Controls.Add(this.plProjectList);
			this.plMain.Controls.Add(this.plBidFile2);
			this.plMain.Controls.Add(this.plBidFile1);
			this.plMain.Location = new System.Drawing.Point(87, 15);
			this.plMain.Name = "plMain";
			this.plMain.Size = new System.Drawing.Size(766, 722);
			this.plMain.TabIndex = 0;
			// 
			// plBidFile1
			// 
			this.plBidFile1.BackColor = System.Drawing.Color.White;
			this.plBidFile1.Dock = System.Windows.Forms.DockStyle.Top;
			this.plBidFile1.Location = new System.Drawing.Point(0, 0);
			this.plBidFile1.Name = "plBidFile1";
			this.plBidFile1.Size = new System.Drawing.Size(766, 197);
			this.plBidFile1.TabIndex = 0;
			// 
			// plProjectList
			// 
			this.plProjectList.BackColor = System.Drawing.Color.White;
			this.plProjectList.Dock = System.Windows.Forms.DockStyle.Top;
			this.plProjectList.Location = new System.Drawing.Point(0, 377);
			this.plProjectList.Name = "plProjectList";
			this.plProjectList.Size = new System.Drawing.Size(766, 180);
			this.plProjectList.TabIndex = 2;
			// 
			// plOpenList
			// 
			this.plOpenList.BackColor = System.Drawing.Color.White;
			this.plOpenList.Dock = System.Windows.Forms.DockStyle.Fill;
			this.plOpenList.Location = new System.Drawing.Point(0, 557);
			this.plOpenList.Name = "plOpenList";
			this.plOpenList.Size = new System.Drawing.Size(766, 165);
			this.plOpenList.TabIndex = 3;
			// 
			// plBidFile2
			// 
			this.plBidFile2.BackColor = System.Drawing.Color.White;
			this.plBidFile2.Dock = System.Windows.Forms.DockStyle.Top;
			this.plBidFile2.Location = new System.Drawing.Point(0, 197);
			this.plBidFile2.Name = "plBidFile2";
			this.plBidFile2.Size = new System.Drawing.Size(766, 180);
			this.plBidFile2.TabIndex = 1;
			// 
			// repositoryItemHyperLinkEdit1
			// 
			this.repositoryItemHyperLinkEdit1.Appearance.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.repositoryItemHyperLinkEdit1.Appearance.Options.UseFont = true;
			this.repositoryItemHyperLinkEdit1.Appearance.Options.UseTextOptions = true;
			this.repositoryItemHyperLinkEdit1.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.repositoryItemHyperLinkEdit1.AutoHeight = false;
			this.repositoryItemHyperLinkEdit1.Caption = "重新上传";
			this.repositoryItemHyperLinkEdit1.LinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(46)))), ((int)(((byte)(131)))), ((int)(((byte)(255)))));
			this.repositoryItemHyperLinkEdit1.Name = "repositoryItemHyperLinkEdit1";
			this.repositoryItemHyperLinkEdit1.NullText = "重新上传";
			// 
			// repositoryItemMyHyperLinkEdit1
			// 
			this.repositoryItemMyHyperLinkEdit1.AutoHeight = false;
			this.repositoryItemMyHyperLinkEdit1.Name = "repositoryItemMyHyperLinkEdit1";
			// 
			// ucBidFileImport
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.AutoScroll = true;
			this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(237)))), ((int)(((byte)(242)))), ((int)(((byte)(245)))));
			this.Controls.Add(this.plMain);
			this.Name = "ucBidFileImport";
			this.Size = new System.Drawing.Size(948, 754);
			this.Load += new System.EventHandler(this.ucBidFileImport_Load);
			this.plMain.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemHyperLinkEdit1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemMyHyperLinkEdit1)).EndInit();
			this.ResumeLayout(false);

		}
	}
}
