/*
 * Sets which cells of a two-row estimate pair in the spread grid can be edited, with the upper row
 * at idx-1 and the lower row at idx. Each lock method first locks both rows completely and then
 * unlocks cells in columns whose names match keys for the current data kind (UCHIWAKE or MEISAI).
 * JudgeNotEditMototeiKbn decides, per row category, whether that row gets any unlocking at all in
 * the standard method, while the _Brinetro variant uses its own rule and opens whole rows. After a
 * row is unlocked, lockCellByRow is called for that row with vwRow and colTankaList as the last
 * step.
 */
namespace K_ESCOMPASS_CLIENT.View
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
	using System.Data;
	using System.Windows;
	using System.Linq;
	using System.Windows.Controls;
	using System.Collections;
    using GrapeCity.Windows.SpreadGrid;
    using K_ESCOMPASS_CLIENT_LIB.Constant;

	using GC_CLIENT_CUSTOM;
	using K_ESCOMPASS_CLIENT_LIB.Utility;
	using K_ESCOMPASS_COMMON_LIB.DataObject;
    using K_ESCOMPASS_COMMON_LIB.Utility;
    using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
    using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
    using static K_ESCOMPASS_CLIENT.Model.E010_MitsumoriCommon;

    using K_ESCOMPASS_CLIENT.Properties;


    /// <summary>
    /// E010_MitsumoriPanel.xaml の相互作用ロジック
    /// </summary>
    public partial class E010_MitsumoriPanel : System.Windows.Controls.UserControl, INotifyPropertyChanged
    {
        /// <summary>
        /// 二見積入力モードのデータ保持
        /// </summary>
        /// <param name="kSpread"></param>
        /// <param name="idx"></param>
        /// <param name="vwRow"></param>
        /// <param name="colTankaList"></param>
        private void setCellLockForTwoRecWork(GC_CLIENT_CUSTOM.KSpreadGrid kSpread, int idx, VmSpreadViewBase vwRow, IEnumerable<Column> colTankaList)
        {
            // Each flag is true when that row's category must stay read-only. Because the pair is
            // idx-1 and idx, callers must pass an idx of at least 1.
            bool notEditUpperMototeiKbn = JudgeNotEditMototeiKbn(UpperMototeiKbn);
            bool notEditUnderMototeiKbn = JudgeNotEditMototeiKbn(UnderMototeiKbn);

            string keyComment1 = String.Empty;

            string keyName = String.Empty;
            string keySuryo = String.Empty;
            string keySuryoRt = String.Empty;
            string keyTanka = String.Empty;
            string keyTankaRt = String.Empty;
            string keyW2Biko = String.Empty;
            string keyW1Biko = String.Empty;
            string keyComment2 = String.Empty;

            // The data kind picks the column-name keys. The BIKO keys get the row's category
            // number appended, so in MEISAI mode with UpperMototeiKbn 3, keyW2Biko is
            // KEY_MEISAI_BIKO followed by "3", and the EndsWith tests below match only that
            // category's remark column.
            switch (this.DataKbn)
            {
                case DATA_KBN.UCHIWAKE:
                    keyComment1 = KEY_UCHIWAKE_COMMENT;

                    keyName = KEY_UCHIWAKE_NAME;
                    keySuryo = KEY_UCHIWAKE_SU;
                    keySuryoRt = KEY_UCHIWAKE_SU_RT;
                    keyTanka = KEY_UCHIWAKE_TANKA;
                    keyTankaRt = KEY_UCHIWAKE_TN_RT;
                    keyW2Biko = KEY_UCHIWAKE_BIKO + UpperMototeiKbn.ToString();
                    keyW1Biko = KEY_UCHIWAKE_BIKO + UnderMototeiKbn.ToString();
                    keyComment2 = KEY_UCHIWAKE_COMMENT_2;
                    break;
                case DATA_KBN.MEISAI:
                    keyComment1 = KEY_MEISAI_COMMENT;

                    keyName = KEY_MEISAI_NAME;
                    keySuryo = KEY_MEISAI_SU;
                    keySuryoRt = KEY_MEISAI_SU_RT;
                    keyTanka = KEY_MEISAI_TANKA;
                    keyTankaRt = KEY_MEISAI_TN_RT;
                    keyW2Biko = KEY_MEISAI_BIKO + UpperMototeiKbn.ToString();
                    keyW1Biko = KEY_MEISAI_BIKO + UnderMototeiKbn.ToString();
                    keyComment2 = KEY_MEISAI_COMMENT_2;
                    break;
                default:
                    break;
            }

            //固定部
            kSpread.Rows[(idx - 1)].Locked = true;
            // Both rows start fully locked, and every later step only clears Locked on single
            // cells. Any column that no filter below matches stays read-only.
            kSpread.Rows[idx].Locked = true;

            // Comment columns are opened on both rows before the category checks, so they remain
            // editable even when both categories are judged not editable.
            var commentCols = kSpread.Columns.Where(A => A.Name.EndsWith(keyComment1) || A.Name.EndsWith(keyComment2)).ToArray();
            foreach (var col in commentCols)
            {
                kSpread.Rows[(idx - 1)].Cells[col.Index].Locked = false;
                kSpread.Rows[idx].Cells[col.Index].Locked = false;
            }

            // For an editable upper category, the upper row gets unit, quantity, price and its own
            // remark column, while the lower row only gets the upper category's remark column.
            // Name and summary on the upper row are opened only by the lower-category block.
            if (notEditUpperMototeiKbn == false)
            {
                var cols1 = kSpread.Columns.Where(A => A.Name.Contains(KEY_TANI_NAME) ||　A.Name.Contains(keySuryo) ||　A.Name.Contains(keyTanka) || A.Name.EndsWith(keyW2Biko)).ToArray();
                foreach (var col in cols1)
                {
                    kSpread.Rows[(idx - 1)].Cells[col.Index].Locked = false;
                }
                var cols2 = kSpread.Columns.Where(A => A.Name.EndsWith(keyW2Biko)).ToArray();
                foreach (var col in cols2)
                {
                    kSpread.Rows[idx].Cells[col.Index].Locked = false;
                }
                // Runs after the unlocking above, so whatever it sets on this row is applied last
                // and is not undone here.
                this.lockCellByRow((idx - 1), vwRow, colTankaList);
            }

            if (notEditUnderMototeiKbn == false)
            {
                // The lower category also controls name, summary and its remark column on the
                // upper row. These open whenever the lower category is editable, even if the upper
                // one is not.
                var cols1 = kSpread.Columns.Where(A => A.Name.Contains(keyName) || A.Name.Contains(KEY_TEKIYO_NAME) || A.Name.EndsWith(keyW1Biko)).ToArray();
                foreach (var col in cols1)
                {
                    kSpread.Rows[(idx - 1)].Cells[col.Index].Locked = false;
                }
                // The rate columns (keySuryoRt, keyTankaRt) open only when IsCheckTwoRecordWork is
                // true. Outside that mode they stay locked even for an editable lower category.
                var cols2 = kSpread.Columns.Where(A => A.Name.Contains(keyName) ||
                                                      A.Name.Contains(KEY_TEKIYO_NAME) ||
                                                      A.Name.Contains(KEY_TANI_NAME) ||
                                                      A.Name.Contains(keySuryo) ||
                                                      ((ViewModel.IsCheckTwoRecordWork == true) && A.Name.Contains(keySuryoRt)) ||
                                                      A.Name.Contains(keyTanka) ||
                                                      ((ViewModel.IsCheckTwoRecordWork == true) && A.Name.Contains(keyTankaRt)) ||
                                                      A.Name.EndsWith(keyW1Biko)).ToArray();
                foreach (var col in cols2)
                {
                    kSpread.Rows[idx].Cells[col.Index].Locked = false;
                }
                this.lockCellByRow(idx, vwRow, colTankaList);
            }
        }

        /// <summary>
        /// 引数の決定Krが、編集不可か判定する
        /// 2条で作業の場合は基礎見積区分
        ///
        /// </summary>
        /// <param name="mototeiKbn"></param>
        /// <returns></returns>
        public bool JudgeNotEditMototeiKbn(int? mototeiKbn)
        {
            // The two modes invert the outcome for the three SHIYO categories. In two-record work
            // mode only those three are editable; otherwise those three are always read-only.
            if (ViewModel.IsCheckTwoRecordWork == true)
            {
                // A null category becomes -99, which matches no case. In this branch it is
                // therefore treated as not editable.
                switch (mototeiKbn ?? -99)
                {
                    case (int)E000_MitsumoriConstant.MITSUMORI_KBN.SHIYO_BZ:             //仕様:部材 0
                    case (int)E000_MitsumoriConstant.MITSUMORI_KBN.SHIYO_NYUKO:          //仕様:入出庫 1
                    case (int)E000_MitsumoriConstant.MITSUMORI_KBN.SHIYO_GENERAL :       //仕様:一般 2
                        return (false);    //編集不可にしない
                }
                return (true);
            }
            else
            {
                // A null category (-99) matches no case here and falls through to the setting
                // check.
                switch (mototeiKbn ?? -99)
                {
                    case (int)E000_MitsumoriConstant.MITSUMORI_KBN.SHIYO_BZ:             //仕様:部材 0
                    case (int)E000_MitsumoriConstant.MITSUMORI_KBN.SHIYO_NYUKO:          //仕様:入出庫 1
                    case (int)E000_MitsumoriConstant.MITSUMORI_KBN.SHIYO_GENERAL :       //仕様:一般 2
                        return (true);    //編集不可にする
                }
                // Outside two-record work mode, any category other than the three SHIYO ones is
                // still read-only when ENV_NOT_EDIT_TWO_REC is set, and editable otherwise.
                if (Settings.Default.ENV_NOT_EDIT_TWO_REC)
                {
                    return true;
                }
            }
            return (false);
        }

        /// <summary>
        /// 二見積入力モードのセルロック設定
        /// </summary>
        /// <param name="kSpread"></param>
        /// <param name="idx"></param>
        /// <param name="vwRow"></param>
        /// <param name="colTankaList"></param>
        private void setCellLockForTwoRecWork_Brinetro(GC_CLIENT_CUSTOM.KSpreadGrid kSpread, int idx, VmSpreadViewBase vwRow, IEnumerable<Column> colTankaList)
        {
            // Unlike setCellLockForTwoRecWork, both flags start as editable and
            // JudgeNotEditMototeiKbn is not consulted. So outside the 道路 option both rows are
            // always opened.
            bool notEditUpperMototeiKbn = false;
            bool notEditUnderMototeiKbn = false;
            // BukenInf.First() throws if the list is empty, so this branch needs the property data
            // to be loaded.
            if (App.Current.OptionCode == K_ESCOMPASS_CLIENT_LIB.Constant.ClientConstant.OPT_CODE.道路)
            {
                var FJTcm = new DALRIVO_common();
                // For the 道路 option, a row pair on a property that IsTeiBuken_DALRIVO accepts has each
                // row whose category is 0 left fully locked; every other case unlocks both rows.
                if (FJTcm.IsTeiBuken_DALRIVO(this.BukenInitData.BukenInf.First().MITSUMORICODE_TXT) == true)
                {
                    if (this.UpperMototeiKbn == 0)
                    {
                        notEditUpperMototeiKbn = true;
                    }
                    if (this.UnderMototeiKbn == 0)
                    {
                        notEditUnderMototeiKbn = true;
                    }
                }
            }

            // Only the name and remark keys are needed, because editable rows are opened column by
            // column across the whole grid rather than by field.
            string keyName = String.Empty;
            string keyW2Biko = String.Empty;
            string keyW1Biko = String.Empty;

            switch (this.DataKbn)
            {
                case DATA_KBN.UCHIWAKE:
                    keyName = KEY_UCHIWAKE_NAME;
                    keyW2Biko = KEY_UCHIWAKE_BIKO + UpperMototeiKbn.ToString();
                    keyW1Biko = KEY_UCHIWAKE_BIKO + UnderMototeiKbn.ToString();
                    break;
                case DATA_KBN.MEISAI:
                    keyName = KEY_MEISAI_NAME;
                    keyW2Biko = KEY_MEISAI_BIKO + UpperMototeiKbn.ToString();
                    keyW1Biko = KEY_MEISAI_BIKO + UnderMototeiKbn.ToString();
                    break;
                default:
                    break;
            }

            //固定部
            kSpread.Rows[(idx - 1)].Locked = true;
            // Same lock-first order as setCellLockForTwoRecWork: unlocking below works cell by
            // cell on top of the row lock.
            kSpread.Rows[idx].Locked = true;

            // For an editable upper category, every column of the upper row is unlocked and the
            // lower row gets only the upper category's remark column. There is no separate
            // comment-column step in this method, so comment cells follow the same rules as other
            // cells.
            if (notEditUpperMototeiKbn == false)
            {
                var cols = kSpread.Columns.Select(A => A).ToArray();
                foreach (var col in cols)
                {
                    kSpread.Rows[(idx - 1)].Cells[col.Index].Locked = false;
                }
                var cols2 = kSpread.Columns.Where(A => A.Name.EndsWith(keyW2Biko)).ToArray();
                foreach (var col in cols2)
                {
                    kSpread.Rows[idx].Cells[col.Index].Locked = false;
                }
                // Runs after the blanket unlock so its settings on the upper row take effect last.
                this.lockCellByRow((idx - 1), vwRow, colTankaList);
            }

            if (notEditUnderMototeiKbn == false)
            {
                // The lower category still opens name, summary and its remark column on the upper
                // row. When only the upper category is locked, those three remain editable there.
                var cols1 = kSpread.Columns.Where(A => A.Name.Contains(keyName) || A.Name.Contains(KEY_TEKIYO_NAME) || A.Name.EndsWith(keyW1Biko)).ToArray();
                foreach (var col in cols1)
                {
                    kSpread.Rows[(idx - 1)].Cells[col.Index].Locked = false;
                }
                // The whole lower row is unlocked, including columns that setCellLockForTwoRecWork
                // would leave locked. lockCellByRow is then called last for this row.
                var cols2 = kSpread.Columns.Select(A=> A).ToArray();
                foreach (var col in cols2)
                {
                    kSpread.Rows[idx].Cells[col.Index].Locked = false;
                }
                this.lockCellByRow(idx, vwRow, colTankaList);
            }
        }
    }
}
