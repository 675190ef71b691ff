// Out of the build: members of another product's sub-estimate file screen (uchiwakeTreeKouzou_setting,
// kamokubetsuTreeKouzou_setting, commentHanyo and create_mitsumoriIraiFile), written
// against its ProjectService, SystemBaseInf folders and template names. The program does these jobs with its own
// members, which the window's load and output call: ServiceRequest_Uchiwaketreeget (.InitializeDisplay.cs), getKamokubetsuTree
// and get_commentHyogenKbn (.OutputShitaMitsumoriFile), and outputShitaMitsumoriFile (.OutputShitaMitsumoriFile) for the request file.
using JalvoRia.ExcelCreator.Core;
using JalvoRia.ExcelCreator.Xlsx;
using GC_CLIENT_CUSTOM;
using GrapeCity.Windows.SpreadGrid;
using IG_CLIENT_CUSTOM;
using K_ESCOMPASS_CLIENT_LIB.Constant;
using K_ESCOMPASS_CLIENT_LIB.Controller;
using K_ESCOMPASS_CLIENT_LIB.DataInterface;
using K_ESCOMPASS_CLIENT_LIB.Service;
using K_ESCOMPASS_CLIENT_LIB.Utility;
using K_ESCOMPASS_CLIENT.Command;
using K_ESCOMPASS_COMMON_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using K_ESCOMPASS_COMMON_LIB.DataObject.VML;
using K_ESCOMPASS_COMMON_LIB.dto;
using K_ESCOMPASS_COMMON_LIB.resources;
using SYMETEC_CLIENT_CUSTOM;
using BRATEFEN.Controller;
using BRATEFEN.Service;
using BRATEFEN.Utility;
using SYMETEC_COMMON_LIB.Constant;
using SYMETEC_COMMON_LIB.DataInterface;
using SYMETEC_COMMON_LIB.DataObject.UserDataType;
using SYMETEC_COMMON_LIB.DataObject.ViewModel;
using SYMETEC_COMMON_LIB.DataObject.VML;
using SYMETEC_COMMON_LIB.dto;
using SYMETEC_COMMON_LIB.exp;
using SYMETEC_COMMON_LIB.Utility;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using static K_ESCOMPASS_CLIENT_LIB.Constant.ClientConstant;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// H070_010_ShitaMitsumoriFileTeikyo.xaml の相互作用ロジック
    /// </summary>
    public partial class H070_010_ShitaMitsumoriFileTeikyo : KXamRibbonWindow
    {
        /// <summary>
        /// 内訳明細の階層ツリー構成を作成します
        /// </summary>
        /// <returns></returns>
        private async Task<bool> uchiwakeTreeKouzou_setting()
        {
            // Tree rows are requested by the project's group ID and item number. The result
            // reports failure through its error kind rather than by throwing, and that kind is
            // checked next.
            var getReadUchiwakeTreeRet = await new ProjectService().Get_by_UCHIWAKE_TREE(ioProjectBukenInf.KEIJO_GRP_ID, ioProjectBukenInf.BUKEN_NO);
            if (getReadUchiwakeTreeRet.ExceptionKindEnum != UdtReadUchiwakeTreeRet.ExceptionKind.NONE)
            {
                // NO_MSG shows the message text and closes the window. Every other non-NONE kind
                // is handed to processDirectoryException along with this window.
                if (getReadUchiwakeTreeRet.ExceptionKindEnum == UdtReadUchiwakeTreeRet.ExceptionKind.NO_MSG)
                {
                    MessageUtility.showError(getReadUchiwakeTreeRet.EXCEPTION_MSG);
                    this.Close();
                }
                else
                {
                    MessageUtility.processDirectoryException(getReadUchiwakeTreeRet.EXCEPTION_MSG, this);
                }
                // On false, uchiwakeTreeRet and the tree control are left as they were.
                return false;
            }

            // 内訳ツリー構成情報（フラットな情報）
            this.uchiwakeTreeRet = getReadUchiwakeTreeRet.readUchiwakeTreet;
            // 内訳ツリー構成情報
            this.kyotsuTreeKouzou = new ObservableCollection<VmTree<UdtReadUchiwakeTreeRet>>(uchiwakeTreeRet.Where(A => A.ISNOT_ON_TREE == 0).OrderBy(A => A.UCHIWAKE_NO).Select(A => new VmTree<UdtReadUchiwakeTreeRet>(A)));
            //初期選択値で選択を実施する
            selectTreeNode(this.kyotsuTreeKouzou);

            this.uchiwakeTree.Tag = (int)CLIENT_UTIL_TREE.TAG_TYPE.UCHIWAKE_TREE; // ツリーの種別情報
            // Handlers are attached with +=, so each call of this method adds one more
            // subscription to the same tree.
            this.uchiwakeTree.SelectedItemChanged += new RoutedPropertyChangedEventHandler<object>(kyotsuTree_SelectedItemChanged); // ツリーの選択イベント登録
            // The bound collection holds only rows whose ISNOT_ON_TREE is 0, ordered by
            // UCHIWAKE_NO. uchiwakeTreeRet still keeps the full flat list.
            this.uchiwakeTree.ItemsSource = this.kyotsuTreeKouzou; // ツリーへデータを設定
            this.uchiwakeTree.PreviewMouseDoubleClick += new MouseButtonEventHandler(tree_PreviewMouseDoubleClick);
            // True means the tree data is bound and the handlers are attached.
            return true;
        }
        /// <summary>
        /// 科目別明細の階層ツリー構成を作成します
        /// </summary>
        /// <returns></returns>
        private async Task<bool> kamokubetsuTreeKouzou_setting()
        {
            // Errors are handled the same way as for the breakdown tree: the result's error kind
            // is checked rather than an exception being caught.
            var getReadKamokubetsuMeisaiTreeRet = await new ProjectService().Get_by_KAMOKUBETSU_MEISAI_TREE(ioProjectBukenInf.KEIJO_GRP_ID, ioProjectBukenInf.BUKEN_NO);
            if (getReadKamokubetsuMeisaiTreeRet.ExceptionKindEnum != UdtReadKamokubetsuMeisaiTreeDetailListRet.ExceptionKind.NONE)
            {
                // NO_MSG shows the message and closes the window. Other kinds go to
                // processDirectoryException.
                if (getReadKamokubetsuMeisaiTreeRet.ExceptionKindEnum == UdtReadKamokubetsuMeisaiTreeDetailListRet.ExceptionKind.NO_MSG)
                {
                    MessageUtility.showError(getReadKamokubetsuMeisaiTreeRet.EXCEPTION_MSG);
                    this.Close();
                }
                else
                {
                    MessageUtility.processDirectoryException(getReadKamokubetsuMeisaiTreeRet.EXCEPTION_MSG, this);
                }
                return false;
            }

            //【先に右リストを読み込んでから】科目別明細構成情報（フラットな情報）
            this.KamokubetsuTreeRet = getReadKamokubetsuMeisaiTreeRet.readKamokubetsuMeisaiTreet;
            //科目がNULLのものをNOカテゴリにまとめる
            this.resetKamokubetsuTree(this.KamokubetsuTreeRet);

            // The Tag value marks this control as the subject-detail tree, in contrast to the
            // breakdown tree's UCHIWAKE_TREE tag.
            this.kamokubetsuTree.Tag = (int)CLIENT_UTIL_TREE.TAG_TYPE.KAMOKUBETSU_MEISAI_TREE; // ツリーの種別情報
            // Selection uses its own handler. Double-click shares tree_PreviewMouseDoubleClick
            // with the breakdown tree.
            this.kamokubetsuTree.SelectedItemChanged += new RoutedPropertyChangedEventHandler<object>(kamokubetsuTree_SelectedItemChanged); // ツリーの選択イベント登録
            // kamokubetsuTreeKouzou is not assigned in this method, so the tree binds whatever
            // that field holds once resetKamokubetsuTree has run.
            this.kamokubetsuTree.ItemsSource = this.kamokubetsuTreeKouzou; // ツリーへデータを設定
            this.kamokubetsuTree.PreviewMouseDoubleClick += new MouseButtonEventHandler(tree_PreviewMouseDoubleClick);
            return true;
        }

        /// <summary>
        /// 汎用区分の表現区分取得
        /// </summary>
        /// <returns></returns>
        private async Task<bool> commentHanyo()
        {
            // Expression kinds are looked up by the HYOGEN_KBN category. The result is stored on
            // the window before it is checked.
            this.commentHyogenKbn = await new ProjectService().Get_by_HANYO_KBN_BY_KBN_WTH_EXT(ShitaMitsumoriFileConst.HYOGEN_KBN);
            // Null and empty results are treated alike: a system error is shown with the category
            // constant prefixed to ERR_MSG_028, the window closes, and false is returned.
            if (commentHyogenKbn == null || commentHyogenKbn.Count() == 0)
            {
                MessageUtility.showSystemError(ShitaMitsumoriFileConst.HYOGEN_KBN + K_ESCOMPASS_CLIENT.Resource.Message.ERR_MSG_028);
                this.Close();
                return false;
            }
            return true;
        }

		/// <summary>
		/// The method builds the request workbook from a template, writes the sheet, saves it, then
		/// asks whether to open it. False covers an unknown division, a template open error, a
		/// sheet write failure, or a saved file that does not exist.
		/// </summary>
		private async Task<bool> create_mitsumoriIraiFile() {



			//----------テンプレートファイルコピー----------

			//見積依頼テンプレートファイルコピー
			string templateFileName_mitsumori = string.Empty;	//見積依頼ファイル名
			string create_mitsumoriIraiFileName = string.Empty; //見積依頼発行ファイル名


			// Four divisions are recognised. In each, kamokubetsuFlg true picks the shared
			// KAMOKUBETSU template. Otherwise the KENTIKU divisions use the KENTIKU template and
			// the KOZO divisions use the KOZO template.
			if (shitaMitumoriFileSearchInf.mototeiKbn == KbnConstants.SHITA_MOTO_TEI_KBN_SHITAGE_KENTIKU) {

				templateFileName_mitsumori = ( kamokubetsuFlg==true ? TemplateFileName.TEMPLATE_FILE_FORMAT_XLSX_KAMOKUBETSU : TemplateFileName.TEMPLATE_FILE_FORMAT_XLSX_KENTIKU) ;
				create_mitsumoriIraiFileName = FileName.FILE_NAME_MIRSUMORI_IRAI_XLSX + "_下請建築";

			} else if (shitaMitumoriFileSearchInf.mototeiKbn == KbnConstants.SHITA_MOTO_TEI_KBN_SHITAGE_KOZO) {

				templateFileName_mitsumori = (kamokubetsuFlg==true ? TemplateFileName.TEMPLATE_FILE_FORMAT_XLSX_KAMOKUBETSU : TemplateFileName.TEMPLATE_FILE_FORMAT_XLSX_KOZO) ;
				create_mitsumoriIraiFileName = FileName.FILE_NAME_MIRSUMORI_IRAI_XLSX + "_下請構造";

			} else if (shitaMitumoriFileSearchInf.mototeiKbn == KbnConstants.SHITA_MOTO_TEI_KBN_JUCHU_KENTIKU) {

				templateFileName_mitsumori = (kamokubetsuFlg==true ? TemplateFileName.TEMPLATE_FILE_FORMAT_XLSX_KAMOKUBETSU : TemplateFileName.TEMPLATE_FILE_FORMAT_XLSX_KENTIKU) ;
				create_mitsumoriIraiFileName = FileName.FILE_NAME_MIRSUMORI_IRAI_XLSX + "_受注建築";

			} else if (shitaMitumoriFileSearchInf.mototeiKbn == KbnConstants.SHITA_MOTO_TEI_KBN_JUCHU_KOZO) {

				// Example: for SHITA_MOTO_TEI_KBN_JUCHU_KOZO with kamokubetsuFlg false, the
				// template is TEMPLATE_FILE_FORMAT_XLSX_KOZO and the name is
				// FILE_NAME_MIRSUMORI_IRAI_XLSX followed by "_受注構造".
				templateFileName_mitsumori = (kamokubetsuFlg==true ? TemplateFileName.TEMPLATE_FILE_FORMAT_XLSX_KAMOKUBETSU : TemplateFileName.TEMPLATE_FILE_FORMAT_XLSX_KOZO) ;
				create_mitsumoriIraiFileName = FileName.FILE_NAME_MIRSUMORI_IRAI_XLSX + "_受注構造";

			} else {
				// Any other division returns false before a file is opened, and no message is
				// shown.
				return false;
			}

			string templateFilePath_mitsumori = SystemBaseInf.TemplateFolder+ @"\" + templateFileName_mitsumori;


			//見積依頼発行用のファイルパス
			objExcelOutput = new XlsxCreator(null);
			// objExcelOutput is a field that is replaced on every call. Open failures are seen
			// only through ErrorNo, and any value other than NoError returns false with no
			// message.
			objExcelOutput.Open(templateFilePath_mitsumori);
			if (objExcelOutput.ErrorNo != ErrorNo.NoError) {
				return false;
			}


			//----------見積依頼発行シート作成----------

			//見積依頼シートにデータ出力
			if(this.write_MitsumoriIraiSheet() == false) {
				// The sheet is written only after Open succeeded. A false result shows EZ070_020,
				// and nothing is saved.
				MessageBox.Show(Message.EZ070_020, string.Empty, MessageBoxButton.OK, MessageBoxImage.Error);
				return false;
			}



			//----------明細情報データ出力ディレクトリパス作成----------

			//明細情報の出力先ディレクトリパス
			//	「科目別内訳書ファイル出力先ディレクトリ」＋「当社案件コード（当社案件NO）」＋「案件名」＋「見積依頼ファイル名」＋「発行日」
			string uchiwakeExcelFilePath = SystemBaseInf.PrintOutFolder + @"\"
									+ shitaMitumoriFileSearchInf.yosanKmNm + @"\"
									+ ioProjectBukenInf.PROJECTCODE_TXT + "_"
									+ ioProjectBukenInf.PROJECT_NM + "_"
									+ create_mitsumoriIraiFileName + "_"
									+ DateTime.Today.ToString(Display.FMT_DATETIME) + ".xlsx";


			//----------明細情報データ出力----------

			//見積依頼ファイルの出力
			await Task.Run(() => objExcelOutput.Save(uchiwakeExcelFilePath));

			//見積依頼ファイル
			FileInfo mitsumoriFileInfo = new FileInfo(uchiwakeExcelFilePath);

			//見積依頼ファイルの出力
			if (mitsumoriFileInfo.Exists == true) {

				// Save runs on a thread-pool task and its ErrorNo is not checked; success is
				// judged only by whether the saved path exists. The path is
				// PrintOutFolder\yosanKmNm\ followed by PROJECTCODE_TXT, PROJECT_NM, the file name
				// and today's date in FMT_DATETIME, joined by "_", plus ".xlsx". The message shows
				// only the file-name part of that path.
				MessageBox.Show(Message.ZZZ_INF_800(string.IsNullOrEmpty(uchiwakeExcelFilePath) ? string.Empty : Path.GetFileName(uchiwakeExcelFilePath)), string.Empty, MessageBoxButton.OK, MessageBoxImage.Information);

				var result =MessageBox.Show(Message.ZZZ_QUE_001, string.Empty, MessageBoxButton.YesNoCancel, MessageBoxImage.Exclamation);

				// Yes starts the saved file with Process.Start and sets DialogResult to true. No
				// only sets DialogResult to true. Cancel returns true without setting it, so all
				// three answers count as success.
				if (result == MessageBoxResult.Yes ) {
					Process.Start(uchiwakeExcelFilePath);
					DialogResult = true;
					return true ;
				}else if(result == MessageBoxResult.No) {
					DialogResult =true;
					return true;
				}else {
					return true;
				}



			} else {
				// If the file is missing after saving, ZZZ_WRN_801 is shown and false is returned.
				MessageBox.Show(Message.ZZZ_WRN_801, string.Empty, MessageBoxButton.OK, MessageBoxImage.Information);
				return false;
			}


			


		}
    }
}
