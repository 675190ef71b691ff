/*
 * Loads the screen's data from web services and supplies the row and file-name helpers used when
 * writing the 下見積 Excel file. initializeDisplay fills the combo boxes first, then, by
 * kamokubetsuFlg, shows either the 内訳 tree or the 科目別 tree, loads it and binds the matching output
 * list, and finally loads the comment 表現区分. Each failing step shows EZ999_003 and closes the
 * window with DialogResult false. ServiceRequest_Uchiwaketreeget calls two services in a row,
 * feeding the raw tree into MergeKaiHantei. write_OneMeisai_ManyLine and get_OneMeisai_ManyLine
 * share the same row arithmetic: one writes to objExcelOutput and the other only counts.
 */
using JalvoRia.ExcelCreator;
using JalvoRia.ExcelCreator.Xlsx;
using GrapeCity.Windows.SpreadGrid;
using IG_CLIENT_CUSTOM;
using BRATEFEN.Utility;
using SYMETEC_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_CLIENT.Common.Utility;
using K_ESCOMPASS_CLIENT.Utility;
using K_ESCOMPASS_COMMON_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
using System;
using System.Collections.Generic;
using System.IO.Compression;
using System.Linq;
using System.Net.Http;
using System.Windows;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// H070_010_ShitaMitsumoriFileTeikyo.xaml の相互作用ロジック
    /// </summary>
    public partial class H070_010_ShitaMitsumoriFileTeikyo : KXamRibbonWindow
    {
        /// <summary>
        /// 明細行を複数行に分けて出力する
        /// </summary>
        /// <param name="koban">行番号</param>
        /// <param name="writeRow">出力行</param>
        /// <param name="OneCellList">セルにいれる文</param>
        /// <param name="bikoList">備考</param>
        /// <returns name="int">出力終了番号</returns>
        private int? write_OneMeisai_ManyLine(int koban, int writeRow, List<string> OneCellList, List<string> bikoList)
        {
            // Index into bikoList that moves with each written line, so the n-th 備考 goes on the
            // n-th line; 備考 beyond the line count are not written.
            int bikoListNum = 0;

            // Each string gets its own row, with the 行番号 in column 0, the text in column 3 and the
            // 備考 in column 8, and the 行番号 rises by one per row. E.g. writeRow 10 with three
            // strings and one 備考 writes rows 10 to 12, puts the 備考 only on row 10 and returns 13.
            foreach (string OneCell in OneCellList)
            {
                // 【セル】行番号
                objExcelOutput.Pos(0, writeRow).Value = koban;
                // Any write error stops at once and returns null, leaving the rows already written
                // in place.
                if (objExcelOutput.ErrorNo != ErrorNo.NoError) return null;

                // 【セル】内訳
                objExcelOutput.Pos(3, writeRow).Str = OneCell;
                if (objExcelOutput.ErrorNo != ErrorNo.NoError) return null;

                // 【セル】備考
                if (bikoListNum < bikoList.Count)
                {
                    objExcelOutput.Pos(8, writeRow).Str = bikoList[bikoListNum];
                    if (objExcelOutput.ErrorNo != ErrorNo.NoError) return null;
                }
                bikoListNum++;

                koban++;
                writeRow++;
            }

            // 内訳が存在しない場合
            if (OneCellList.Count() == 0)
            {
                koban++;
                writeRow++;
            }

            return writeRow;
        }

        /// <summary>
        /// 明細行を複数行に分けて出力した場合の出力終了行を取得する
        /// </summary>
        /// <param name="koban">行番号</param>
        /// <param name="writeRow">出力行</param>
        /// <param name="OneCellList">セルにいれる文</param>
        /// <param name="bikoList">備考</param>
        /// <returns name="int">出力終了番号</returns>
        private int? get_OneMeisai_ManyLine(int koban, int writeRow, List<string> OneCellList, List<string> bikoList)
        {
            // Mirrors write_OneMeisai_ManyLine without touching the sheet and returns writeRow
            // plus the line count, or plus 1 when the list is empty. Both methods must change
            // together, or rows reserved in advance will not match what is written.
            int bikoListNum = 0;

            foreach (string OneCell in OneCellList)
            {
                bikoListNum++;

                koban++;
                writeRow++;
            }

            // 内訳が存在しない場合
            if (OneCellList.Count() == 0)
            {
                koban++;
                writeRow++;
            }

            return writeRow;
        }

        /// <summary>
        /// ファイルで使用できない文字を削除
        /// </summary>
        /// <param name="target"></param>
        /// <returns></returns>
        private string createFileName(string target)
        {
            string buf = target;

            // The invalid set comes from the platform; on Windows it includes characters such as
            // ':', '?' and '/'.
            char[] rmChars = System.IO.Path.GetInvalidFileNameChars();

            // 使用不可能な文字を削除
            if (buf.IndexOfAny(rmChars) > -1)
            {
                foreach (char c in rmChars)
                {
                    buf = buf.Replace(c.ToString(), "");
                }
            }

            return buf;
        }

        /// <summary>
        /// 新しく保存するファイル名が重複しないようにファイル名を変更
        /// [フォルダ] + 積算資料_[会社名]_[現場名称](1).xlsx
        /// </summary>
        private string GetUniqueFileName(string destinationFolder)
        {
            // Despite its name, destinationFolder is a full file path; the name and extension are
            // split once, so every candidate is built from the original name.
            string fileName = System.IO.Path.GetFileNameWithoutExtension(destinationFolder);
            string extension = System.IO.Path.GetExtension(destinationFolder);
            string newDestinationFolder = destinationFolder;

            int num = 1;

            // Tries name(1), name(2) and so on until no file exists; e.g. if a.xlsx and a(1).xlsx
            // both exist, the result is a(2).xlsx in the same folder.
            while (System.IO.File.Exists(newDestinationFolder))
            {
                string folderPath = System.IO.Path.GetDirectoryName(destinationFolder);

                newDestinationFolder = System.IO.Path.Combine(folderPath, fileName + "(" + num + ")" + extension);
                num++;
            }

            return newDestinationFolder;
        }

        /// <summary>
        /// 内訳番号パスが最上位("U")かどうか
        /// </summary>
        private static bool isUchiwakeRoot(UdtReadUchiwakeTreeRet p)
        {
            // Only the exact path "U" matches; a deeper path or null gives false.
            return p.UCHIWAKE_NO_PATH == "U";
        }

        /// <summary>
        /// 画面の初期表示を行う
        /// </summary>
        private async void initializeDisplay()
        {
            // The combo boxes load first, so a failure here ends the window before any tree is
            // requested.
            if (false == await this.combobox_listbox_setting())
            {
                MessageBox.Show(Resource.Message.EZ999_003, string.Empty, MessageBoxButton.OK, MessageBoxImage.Error);
                this.DialogResult = false;
                this.Close();
                return;
            }
            // kamokubetsuFlg chooses which tree and output list are visible and which service
            // loads the data; the two visible sets never overlap.
            if (this.kamokubetsuFlg == false)
            {
                this.uchiwakeTree.Visibility = Visibility.Visible;
                this.kamokubetsuTree.Visibility = Visibility.Collapsed;
                this.outputView.Visibility = Visibility.Visible;
                this.kamokubetsuOutputView.Visibility = Visibility.Collapsed;
                if (false == await this.ServiceRequest_Uchiwaketreeget())
                {
                    MessageBox.Show(Resource.Message.EZ999_003, string.Empty, MessageBoxButton.OK, MessageBoxImage.Error);
                    this.DialogResult = false;
                    this.Close();
                }
                this.outputView.ItemsSource = this.shitaMitumoriFileSearchInf.uchiwakeTree;
            }
            else
            {
                this.uchiwakeTree.Visibility = Visibility.Collapsed;
                this.kamokubetsuTree.Visibility = Visibility.Visible;
                this.outputView.Visibility = Visibility.Collapsed;
                this.kamokubetsuOutputView.Visibility = Visibility.Visible;
                this.hanrei.Visibility = Visibility.Collapsed;
                if (false == await this.getKamokubetsuTree())
                {
                    MessageBox.Show(Resource.Message.EZ999_003, string.Empty, MessageBoxButton.OK, MessageBoxImage.Error);
                    this.DialogResult = false;
                    this.Close();
                }
                this.kamokubetsuOutputView.ItemsSource = this.shitaMitumoriFileSearchInf.KamokubetsuTree;
            }
            // Runs in both modes, after the tree has loaded.
            if (false == await this.get_commentHyogenKbn())
            {
                MessageBox.Show(Resource.Message.EZ999_003, string.Empty, MessageBoxButton.OK, MessageBoxImage.Error);
                this.DialogResult = false;
                this.Close();
            }
        }

        /// <summary>
        /// 汎用名称マスタを取得し、元請区分コンボボックスを設定する
        /// </summary>
        private async System.Threading.Tasks.Task<bool> serviceRequest_HanyoName()
        {
            // 汎用名称マスタを取得
            List<UdtHanyoNamePrm> hanyoNamePrmList = new List<UdtHanyoNamePrm>();
            // Three 汎用名称 groups come back in one call and are split by group number below: group 1
            // feeds the 元請区分 combo box, 330 feeds chakoHyogenKbn and 350 feeds kanseiHyogenKbn.
            hanyoNamePrmList.Add(new UdtHanyoNamePrm(1));
            hanyoNamePrmList.Add(new UdtHanyoNamePrm(330));
            hanyoNamePrmList.Add(new UdtHanyoNamePrm(350));

            WsHanyoMeisho wsHanyoMeisho = new WsHanyoMeisho();
            wsHanyoMeisho.HanyoMeishoList = hanyoNamePrmList;
            wsHanyoMeisho.OptionCd = KengenUtility.GetOptionCode();

            EsHttpClient client = EsHttpClient.Instance;
            HttpResponseMessage response = await client.SendRequestAsync<WsHanyoMeisho>(this, "Z010_HanyoName.svc/GetHanyoNameList", wsHanyoMeisho);
            string status = ServiceUtility.GetStatus(response);
            // Only an ERROR status counts as failure, and any other member goes on to read the
            // body. Enum.Parse throws if the status text names no member.
            if ((ServiceStatusConstant.Z010_GET_HANYO_NAME_LIST)Enum.Parse(typeof(ServiceStatusConstant.Z010_GET_HANYO_NAME_LIST), status) == ServiceStatusConstant.Z010_GET_HANYO_NAME_LIST.ERROR)
            {
                return false;
            }

            IEnumerable<UdtHanyoNameRet> hanyoNameList = ServiceUtility.GetResponseObject<IEnumerable<UdtHanyoNameRet>>(response);
            IEnumerable<UdtHanyoNameRet> motoTeiKbnList = HanyoNameUtility.GetHanyoNameList(hanyoNameList, 1, false);
            this.chakoHyogenKbn = HanyoNameUtility.GetHanyoNameList(hanyoNameList, 330, false);
            this.kanseiHyogenKbn = HanyoNameUtility.GetHanyoNameList(hanyoNameList, 350, false);
            this.motoTeiKbn.ItemsSource = motoTeiKbnList;

            // The starting 元請区分, or 0 without one, is preselected only under the KBH option code;
            // otherwise no selection is set here.
            if (((App)Application.Current).OptionCode == K_ESCOMPASS_CLIENT_LIB.Constant.ClientConstant.OPT_CODE.KBH)
            {
                this.motoTeiKbn.SelectedValue = this.startingMotoTeiKbn ?? 0;
            }

            return true;
        }

        /// <summary>
        /// 内訳ツリー構成を取得し、内訳ツリーを設定する
        /// </summary>
        private async System.Threading.Tasks.Task<bool> ServiceRequest_Uchiwaketreeget()
        {
            // 内訳ツリー構成WSを起動
            WsUchiwakeSelect wsUchiwakeSelect = new WsUchiwakeSelect();
            wsUchiwakeSelect.BukenNo = this.ioProjectBukenInf.BUKEN_NO;

            EsHttpClient client = EsHttpClient.Instance;
            HttpResponseMessage response = await client.SendRequestAsync<WsUchiwakeSelect>(this, "Z020_UchiwakeTree.svc/GetUchiwakeTree", wsUchiwakeSelect);
            string status = ServiceUtility.GetStatus(response);
            if ((ServiceStatusConstant.Z020_GET_UCHIWAKE_TREE_LIST)Enum.Parse(typeof(ServiceStatusConstant.Z020_GET_UCHIWAKE_TREE_LIST), status) == ServiceStatusConstant.Z020_GET_UCHIWAKE_TREE_LIST.ERROR)
            {
                return false;
            }

            IEnumerable<UdtReadUchiwakeTreeRet> uchiwakeTreeList = ServiceUtility.GetResponseObject<IEnumerable<UdtReadUchiwakeTreeRet>>(response);
            WsMitsumoriTree wsMitsumoriTree = new WsMitsumoriTree();
            wsMitsumoriTree.UchiwakeTreeList = uchiwakeTreeList;

            // 階判定を付与
            response = await client.SendRequestAsync<WsMitsumoriTree>(this, "H070_ShitaMitsumoriFileTeikyo.svc/MergeKaiHantei", wsMitsumoriTree);
            status = ServiceUtility.GetStatus(response);
            // Unlike the first call, this one succeeds only on SUCCESS; any other status fails.
            if ((ServiceStatusConstant.H070_GET_KAI_HANTEI)Enum.Parse(typeof(ServiceStatusConstant.H070_GET_KAI_HANTEI), status) != ServiceStatusConstant.H070_GET_KAI_HANTEI.SUCCESS)
            {
                return false;
            }

            this.uchiwakeTreeRet = ServiceUtility.GetResponseObject<IEnumerable<UdtReadUchiwakeTreeRet>>(response);
            this.kyotsuTreeKouzou = K_ESCOMPASS_CLIENT_LIB.Utility.TreeUtility.CreateUchiwakeTree(this.uchiwakeTreeRet);
            // The node for startingUchiwakeNo is selected if one was passed, otherwise the first
            // root; with an empty tree the output item is disabled because there is nothing to
            // choose.
            if (this.startingUchiwakeNo.HasValue)
            {
                this.selectTreeNode(this.kyotsuTreeKouzou);
            }
            else if (this.kyotsuTreeKouzou.Count > 0)
            {
                this.kyotsuTreeKouzou.First().IsSelected = true;
            }
            else
            {
                this.inOutputItem.IsEnabled = false;
            }
            this.uchiwakeTree.ItemsSource = this.kyotsuTreeKouzou;
            // Scrolls the tree to SelectTree only after the items are bound.
            this.uchiwakeTree.TreeNodeIntoView(this.SelectTree);
            this.uchiwakeTree.Focus();

            return true;
        }
    }
}
