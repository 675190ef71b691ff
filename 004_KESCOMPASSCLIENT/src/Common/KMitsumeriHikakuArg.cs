/*
 * Carries the conditions for comparing submitted estimates per department unit from the opening
 * screen to the comparison code. The constructor fixes the compared project and branch number from
 * the selected rows and stores the other values unchanged. The screen then fills the emphasis
 * flag, table-name master, message flag, table name and template file through the setters, and
 * finally opens the comparison by running the action it supplied.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Controls;
using Infragistics.Windows.Ribbon;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;

namespace K_ESCOMPASS_CLIENT.Common
{
    /// <summary>
    /// 部単位見積比較(提出見積比較)の条件
    /// </summary>
    public class KMitsumeriHikakuArg
    {
        /// <summary>
        /// Display action supplied by the calling screen; it may be null, in which case opening the
        /// comparison does nothing.
        /// </summary>
        private readonly Action execWindow;

        /// <summary>
        /// 比較の条件を作る: 比べる案件・枝番は選択中の部単位行 (なければ案件行) のもの
        /// </summary>
        public KMitsumeriHikakuArg(int? pjNo, int? bkbNo, int? kojiNo, bool oldGenkaSetsuji, int folderType, bool original,
            UdtKengenInf kengenInf, bool oyaAllFlg, bool readOnly, UdtIOProjectBukenInf_List selectedPj, UdtIOProjectBukenInf_List selectedBk,
            int layoutVersion, Action execWindow, DateTime? kikanFrom, DateTime? kikanTo, string komokuId, string keyword1, string keyword2,
            string keywordAndOr, bool setZairyo, bool inMitsumoriHikakuBukkenList, RibbonGroup ribbonGroup)
        {
            // A selected department-unit row takes precedence over the selected project row.
            var row = selectedBk ?? selectedPj;
            // The project number falls back to pjNo and then 0, while the branch number falls
            // straight to 0. For example, no selection with pjNo 12 gives 12 and 0.
            this.pjt_no = row?.PROJECT_NO ?? pjNo ?? 0;
            this.edano = row?.EDA_NO ?? 0;
            this.bkb_no = bkbNo;
            this.koji_no = kojiNo;
            this.oldGenkaSetsuji = oldGenkaSetsuji;
            this.folderType = folderType;
            this.original = original;
            this.kengenInf = kengenInf;
            this.oyaAllFlg = oyaAllFlg;
            this.layoutVersion = layoutVersion;
            this.execWindow = execWindow;
            this.kikanFrom = kikanFrom;
            this.kikanTo = kikanTo;
            this.komokuId = komokuId;
            this.keyword1 = keyword1;
            this.keyword2 = keyword2;
            this.keywordAndOr = keywordAndOr;
            this.setZairyo = setZairyo;
            this.isInMitsumoriHikakuBukkenList = inMitsumoriHikakuBukkenList;
            this.ribbonGroup = ribbonGroup;
        }

        /// <summary>比べる案件No</summary>
        public int? pjt_no { get; }

        /// <summary>比べる枝番</summary>
        public int? edano { get; }

        public int? bkb_no { get; }
        public int? koji_no { get; }
        public bool oldGenkaSetsuji { get; }
        public int folderType { get; }
        public bool original { get; }
        public UdtKengenInf kengenInf { get; }
        public bool oyaAllFlg { get; }
        public int layoutVersion { get; }
        public DateTime? kikanFrom { get; }
        public DateTime? kikanTo { get; }
        public string komokuId { get; }
        public string keyword1 { get; }
        public string keyword2 { get; }
        public string keywordAndOr { get; }
        public bool setZairyo { get; }
        public RibbonGroup ribbonGroup { get; }

        /// <summary>部単位一覧から比べるか</summary>
        public bool isInMitsumoriHikakuBukkenList { get; }

        /// <summary>訪問を対象にするか</summary>
        public bool visiting { get; set; }

        /// <summary>属性欄を強調表示するか</summary>
        public bool StressAllZokuseiDisp { get; private set; }

        /// <summary>テーブル名マスタ</summary>
        public List<string> TblNmMst { get; private set; }

        /// <summary>在来見積がない場合にメッセージを出すか</summary>
        public bool ZairaiNotExistMsg { get; private set; }

        /// <summary>テーブル名</summary>
        public string TblNm { get; private set; }

        /// <summary>見積比較Excelのテンプレートファイル</summary>
        public FileInfo FileInfoOBJ { get; set; }

        /// <summary>
        /// The property setter is private, so this method is the only way to change the emphasis
        /// flag after construction.
        /// </summary>
        public void setStressAllZokuseiDisp(bool stress)
        {
            StressAllZokuseiDisp = stress;
        }

        /// <summary>
        /// Stores the caller's list reference itself, so later changes the caller makes to that
        /// list show through here.
        /// </summary>
        public void tblNmMstData(List<string> tblNmMst)
        {
            TblNmMst = tblNmMst;
        }

        public void ZairaiNotExistMsgFlg(bool flg)
        {
            ZairaiNotExistMsg = flg;
        }

        /// <summary>
        /// Reads the combo text through ComboBoxUtil at the moment of the call; later changes to
        /// the combo are not picked up.
        /// </summary>
        public void setTblNmCombo(ComboBox combo)
        {
            TblNm = new ComboBoxUtil(null).GetComboText(combo);
        }

        /// <summary>
        /// 見積比較画面を表示する (画面が渡した表示処理を実行する)
        /// </summary>
        public void execMitsumoriHikakuWindowFnc()
        {
            // Runs the screen's own action, so what opens and how depends entirely on the caller.
            execWindow?.Invoke();
        }
    }
}
