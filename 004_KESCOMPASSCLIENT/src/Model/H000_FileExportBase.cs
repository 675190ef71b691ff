/*
 * Abstract base for export windows that write files: it holds the destination path, per-sheet
 * result sets and related lookup lists as settable members, and defines three abstract steps (a
 * confirmation prompt, choosing a save file, and creating the output file) that each subclass
 * implements. The constructor ignores its argument and assigns nothing, so every property stays
 * null until a caller or subclass sets it, while motoTeiKbnList starts as an empty list.
 */
using System;
using System.Collections.Generic;
using System.IO;
using K_ESCOMPASS_COMMON_LIB.DataObject;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
using K_ESCOMPASS_CLIENT_USER;
using System.Windows;
using System.Collections;
using SYMETEC_COMMON_LIB.DataObject.UserDataType;
using System.Windows.Controls;

namespace K_ESCOMPASS_CLIENT.Model
{
    /// <summary>
    /// ファイル出力処理基底クラス
    /// </summary>
    public abstract class H000_FileExportBase : IG_CLIENT_CUSTOM.KXamRibbonWindow
    {
        #region ローカル変数

        /// <summary>
        /// 作成対象ファイルセット
        /// </summary>
        public H000_FileExportBase CreateFile;

        /// <summary>
        /// Excel変換情報
        /// </summary>
        public VmExcelExportInfo ExcelExportInfo;

        #endregion

        #region プロパティ


        /// <summary>
        /// 保存ファイルのパス
        /// </summary>
        public FileInfo SaveFilePath { get; set; }


        /// <summary>
        /// 出力情報：鏡シート
        /// </summary>
        public IEnumerable<UdtDatateikyoKagamiRet> DatateikyoKagamiRet { get; set; }

        /// <summary>
        /// 出力情報：内訳情報シート
        /// </summary>
        public IEnumerable<UdtDatateikyoUchiwakeInfRet> DatateikyoUchiwakeInfRet { get; set; }

        /// <summary>
        /// 出力情報：内訳明細シート
        /// </summary>
        public IEnumerable<UdtDatateikyoUchiwakeDetailRet> DatateikyoUchiwakeDetailRet { get; set; }

        /// <summary>
        /// 出力情報：内訳摘要シート
        /// </summary>
        public IEnumerable<UdtDatateikyoUchiwakeTekiyoRet> DatateikyoUchiwakeTekiyoRet { get; set; }

        /// <summary>
        /// 出力情報：経費内訳情報
        /// </summary>
        public IEnumerable<UdtDatateikyoUchiwakeKeihiInfRet> DatateikyoKeihiInfRet { get; set; }

        /// <summary>
        /// 出力情報：見積情報シート
        /// </summary>
        protected IEnumerable<UdtDatateikyoMeisaiInfRet> DatateikyoMeisaiInfRet { get; set; }

        /// <summary>
        /// 出力情報：見積明細シート
        /// </summary>
        public IEnumerable<UdtDatateikyoMeisaiDetailRet> DatateikyoMeisaiDetailRet { get; set; } 

        /// <summary>
        /// 出力情報：見積摘要シート
        /// </summary>
        public IEnumerable<UdtDatateikyoMeisaiTekiyoRet> DatateikyoMeisaikeTekiyoRet { get; set; }

        /// <summary>
        /// 出力情報：工費見積情報
        /// </summary>
        public IEnumerable<UdtDatateikyoKohiDetailRet> DatateikyoKohiDetailRet { get; set; }

        /// <summary>
        /// 出力情報: 様式情報
        /// </summary>
        public IEnumerable<UdtDatateikyoIshikiDetailRet> DatateikyoIshikiDetailRet { get; set; }

        /// <summary>
        /// 提供データ出力情報
        /// </summary>
        public VmExportInfo DataExportInf { get; set; }

        /// <summary>
        /// 元訂区分汎用名称情報
        /// </summary>
        public List<UdtHanyoNameRet> motoTeiKbnHanyoNameRet { get; set; }

        /// <summary>
        /// 元訂区分リスト
        /// </summary>
        public List<int?> motoTeiKbnList = new List<int?>();

        /// <summary>
        /// Unlike the per-sheet properties above, this sequence has no description; it is null
        /// until assigned, so readers must check before enumerating it.
        /// </summary>
        public IEnumerable<UdtMstPrintIshikiSetei> printIshikiSetei { get; set; }

        /// <summary>
        /// Elements are nullable decimals, so a list entry may be null as well as the whole list
        /// being unset.
        /// </summary>
        public List<Decimal?> sogokei { get; set; }

        #endregion
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="bukenInf">案件情報</param>
        public H000_FileExportBase(UdtIOProjectBukenInf bukenInf)
        {
        }

        /// <summary>
        /// The override has an empty body, so calling setWindowText on an export window does
        /// nothing unless a subclass overrides it again.
        /// </summary>
        public override void setWindowText()
        {
        }

        /// <summary>
        /// Each subclass supplies its own prompt, and the returned bool is that subclass's result.
        /// </summary>
        public abstract bool ShowConfirmMsg();
        /// <summary>
        /// The export settings are passed in rather than read from DataExportInf, so the two may
        /// differ.
        /// </summary>
        public abstract bool ShowSaveFile(VmExportInfo exportInf);
        /// <summary>
        /// The web service result arrives as a parameter alongside the export settings, separate
        /// from the per-sheet properties held on this class.
        /// </summary>
        public abstract bool CreateOutPutFile(WsDatateikyoRet datateikyoRet, VmExportInfo exportInfo);
    }
}
