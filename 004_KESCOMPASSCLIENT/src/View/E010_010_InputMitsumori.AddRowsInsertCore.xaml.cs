/*
 * Inserts copied rows into the estimate window's active spread panel, for either the meisai or the
 * uchiwake data kind. AddRowsPrevInsertCore finds the data entry chosen relative to the active
 * row's own entry, copies every row carrying that entry's kanri number into a buffer, and pastes
 * the buffer at the first row of the active row's block. AddRowsCurrentInsertCore copies only the
 * active row and pastes it at the index the data control returns for that row. Both methods pass
 * the buffer to the meisai or uchiwake paste helper and return false when a precheck, lookup or
 * paste fails. Both return true for a data kind they do not handle.
 */
using GC_CLIENT_CUSTOM;
using GrapeCity.Windows.SpreadGrid;
using IG_CLIENT_CUSTOM;
using K_ESCOMPASS_CLIENT.Model;
using K_ESCOMPASS_COMMON_LIB.DataObject;
using K_ESCOMPASS_COMMON_LIB.DataObject.DObject;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// E010_010_InputMitsumori.xaml の相互作用ロジック
    /// </summary>
    public partial class E010_010_InputMitsumori : KXamRibbonWindow
    {
        /// <summary>
        /// When isOverWrite is true, the row that was active on entry is deleted before pasting.
        /// Returns false if canPasteRowPrevInsert rejects the paste, a view or entry lookup yields
        /// null, or the paste helper fails.
        /// </summary>
        private async Task<bool> AddRowsPrevInsertCore(bool isOverWrite)
        {
            var panel = this.ActivePanel;
            KSpreadGrid spd = panel.Spread;

            if (!this.canPasteRowPrevInsert(isOverWrite))
            {
                return false;
            }
            // The active row's index and KanriNo are read once, before any deletion, so every
            // later lookup refers to the row selected on entry. The active row's Tag must be a
            // VmSpreadViewBase for the cast to succeed.
            int sOriginalSelectIndex = ((GcSpreadGrid)this.ActivePanel.Spread).ActiveRowIndex;
            var sOriginalRowKanriNo = ((VmSpreadViewBase)((SpreadBand)((GcSpreadGrid)this.ActivePanel.Spread).ActiveRow).Tag).KanriNo;
            var copyContent = true;

            DObjCopyBuffer buf = null;

            long? kanriNo = null;
            IEnumerable<Row> editRowList = null;
            IEnumerable<Row> copyRowList = null;
            int rowStartIndex = 0;
            int rowAddCount = 0;

            switch (panel.DataKbn)
            {
                // 明細データ
                case E010_MitsumoriCommon.DATA_KBN.MEISAI:

                    var mMeisai = panel.DataControl.GetMainViewByKanriNo(spd, sOriginalRowKanriNo, copyContent)
                                                   as VmMeisaiView;
                    if (mMeisai == null)
                    {
                        return false;
                    }

                    var mKihon = mMeisai.MeisaiKihon;
                    UdtIOMeisaiInf mKihonUpper = null;

                    // An entry in state "N" is not looked up by DataControl. It takes the
                    // main-spread entry with the highest DISP_NO instead. For example, if the MAIN
                    // entries have DISP_NO values 1, 2 and 5, the entry with 5 is used.
                    if (mMeisai.KanriRowState != "N")
                    {
                        mKihonUpper = panel.DataControl.GetMKihonUpperByDispNo(mKihon);
                    }
                    else
                    {
                        // DefaultIfEmpty(null) makes First return null rather than throw when no
                        // MAIN entry exists. The null check below then ends the method with false.
                        mKihonUpper = panel.MeisaiData.MeisaiList
                                           .Where(A => ((E010_MitsumoriTabMeisai)A.MITSUMORI_TAB).MKHN_SPREAD_TYPE == E010_MitsumoriCommon.SPREAD_TYPE_CONST.MAIN)
                                           .OrderByDescending(A => A.DISP_NO).DefaultIfEmpty(null)
                                           .First();
                    }

                    if (mKihonUpper == null)
                    {
                        return false;
                    }

                    // The confirmed MEISAI_NO is used when it is set, and KARI_MEISAI_NO is used
                    // otherwise.
                    kanriNo = mKihonUpper.MEISAI_NO ?? mKihonUpper.KARI_MEISAI_NO;

                    editRowList = panel.DataControl.GetRowListByKanriNo(spd, kanriNo);

                    // The buffer spans rowAddCount rows starting at the first row's index. For
                    // example, a first row at index 10 in a block of 3 rows covers rows 10 to 12.
                    rowStartIndex = editRowList.First().Index;
                    rowAddCount = editRowList.Count();

                    // The buffer and the paste target list are both taken before the overwrite
                    // deletion, so they reflect row positions as they were on entry.
                    buf = this.ActivePanel.CreateRowTypeBuffer(rowStartIndex, rowAddCount, E010_MitsumoriCommon.COPY_KBN.COPY);


                    //貼り付け直前行情報
                    copyRowList = this.ActivePanel.DataControl.GetRowListByKanriNo(spd, sOriginalRowKanriNo);

                    
                    
                    // 上書きの場合
                    if (isOverWrite)
                    {
                        // 上書き対象行削除
                        this.ActivePanel.DelRowDataByIdx(sOriginalSelectIndex);
                    }

                    // 行貼り付け
                    if (!await this.meisaiRowCopyAndPasteAsync(copyRowList.First().Index, buf))
                    {
                        return false;
                    }
                    break;

                // 内訳データ
                case E010_MitsumoriCommon.DATA_KBN.UCHIWAKE:

                    // The uchiwake branch follows the same sequence as the meisai branch, using
                    // the uchiwake view, entry list and paste helper.
                    var mUchiwake
                        = panel.DataControl.GetMainViewByKanriNo(spd, sOriginalRowKanriNo, copyContent)
                                as VmUchiwakeView;

                    if (mUchiwake == null)
                    {
                        return false;
                    }

                    var mUkihon = mUchiwake.UchiwakeKihon;
                    UdtIOUchiwakeInf mUkihonUpper = null;
                    if (mUchiwake.KanriRowState != "N")
                    {
                        mUkihonUpper = panel.DataControl.GetUKihonUpperByDispNo(mUkihon);
                    }
                    else
                    {
                        // Unlike the meisai branch, no spread-type filter is applied, so the
                        // highest DISP_NO is taken from all uchiwake entries.
                        mUkihonUpper = panel.UchiwakeData.UchiwakeList
                                            .OrderByDescending(A => A.DISP_NO).DefaultIfEmpty(null)
                                            .First();
                    }

                    if (mUkihonUpper == null)
                    {
                        return false;
                    }

                    
                    // UCHIWAKE_NO takes precedence, and KARI_UCHIWAKE_NO is the fallback when it
                    // is null.
                    kanriNo = mUkihonUpper.UCHIWAKE_NO ?? mUkihonUpper.KARI_UCHIWAKE_NO;


                    editRowList = panel.DataControl.GetRowListByKanriNo(spd, kanriNo);

                    rowStartIndex = editRowList.First().Index;
                    rowAddCount = editRowList.Count();

                    buf = this.ActivePanel.CreateRowTypeBuffer(rowStartIndex, rowAddCount, E010_MitsumoriCommon.COPY_KBN.COPY);

                    //貼り付け直前行情報
                    copyRowList = this.ActivePanel.DataControl.GetRowListByKanriNo(spd, sOriginalRowKanriNo);
                    
                    // 上書きの場合
                    if (isOverWrite)
                    {
                        // 上書き対象行削除
                        this.ActivePanel.DelRowDataByIdx(sOriginalSelectIndex);
                    }

                    if (!await this.uchiwakeRowCopyAndPasteAsync(copyRowList.First().Index, buf))
                    {
                        return false;
                    }

                    break;

                // Any other data kind pastes nothing, and the method still returns true.
                default:
                    //ありえない動作
                    break;
            }

            return true;
        }

        /// <summary>
        /// Returns false if canPasteRowCurrentInsert rejects the paste or the paste helper fails.
        /// It does not delete anything.
        /// </summary>
        private async Task<bool> AddRowsCurrentInsertCore()
        {
            var panel = this.ActivePanel;

            if (!this.canPasteRowCurrentInsert())
            {
                return false;
            }
            int sOriginalSelectIndex = ((GcSpreadGrid)this.ActivePanel.Spread).ActiveRowIndex;

            // A single-row buffer is built from the active row before the switch, so both branches
            // paste the same copy.
            var buf = this.ActivePanel.CreateRowTypeBuffer(sOriginalSelectIndex, 1, E010_MitsumoriCommon.COPY_KBN.COPY);

            switch (panel.DataKbn)
            {
                // 明細データ
                case E010_MitsumoriCommon.DATA_KBN.MEISAI:
                    //メイン行直下Index
                    var dispAfterIndex = this.ActivePanel.DataControl.GetMeisaiNextRowNo(sOriginalSelectIndex);
                    // The paste position is whatever GetMeisaiNextRowNo returns for the active row
                    // index.
                    if (!await this.meisaiRowCopyAndPasteAsync(dispAfterIndex, buf))
                    {
                        return false;
                    }
                    break;

                // 内訳データ
                case E010_MitsumoriCommon.DATA_KBN.UCHIWAKE:
                    //メイン行直下Index
                    var dispAfterIndex2 = this.ActivePanel.DataControl.GetUchiwakeNextRowNo(sOriginalSelectIndex);
                    // The uchiwake paste position comes from GetUchiwakeNextRowNo in the same way.
                    if (!await this.uchiwakeRowCopyAndPasteAsync(dispAfterIndex2, buf))
                    {
                        return false;
                    }

                    break;

                default:
                    //ありえない動作
                    break;
            }
            // As with the other method, an unmatched data kind reaches this line without pasting
            // anything.
            return true;
        }
    }
}
