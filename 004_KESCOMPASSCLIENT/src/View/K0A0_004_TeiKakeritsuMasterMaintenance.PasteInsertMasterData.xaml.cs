/*
 * Keeps the 提出掛率 master edit list in step with user edits. A property-change handler stamps each
 * row's update code, fills a display name from a lookup list when a number column changes, clears
 * the redo history and flags unsaved changes. Paste-insert adds blank "I" rows sized to the copied
 * selection and subscribes each new row to that handler, so its later edits are tracked. The name
 * setters read and write properties by reflection, through property names held in class fields.
 * They compare values through ConvString, so a null value stays distinct from an empty one.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;

using System.Threading.Tasks;
using GrapeCity.Windows.SpreadGrid;
using K_ESCOMPASS_CLIENT.Common;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using SYMETEC_COMMON_LIB;
using SYMETEC_COMMON_LIB.DataObject.UserDataType;
using SYMETEC_COMMON_LIB.Utility;


namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// K0A0_004_TeiKakeritsuMasterMaintenance.xaml の相互作用ロジック
    /// </summary>
    public partial class K0A0_004_TeiKakeritsuMasterMaintenance : K0A0_000_BaseA_MasterMaintenance
    {
        /// <summary>
        /// プロパティ変更イベント
        /// </summary>
        private void teiKakeritsuMaster_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            //「更新区分」プロパティ以外の変更でステータスを更新する
            if (CommonUtility.GetPropertyName(() => ((UdtMstTeiKakeritsu)sender).UPDATE_CD) != e.PropertyName)
            {
                //「訂価率コード」＝新規：「I」
                if (CommonUtility.GetPropertyName(() => ((UdtMstTeiKakeritsu)sender).TEI_KAKERITSU_CD) == e.PropertyName)
                {
                    ((UdtMstTeiKakeritsu)sender).UPDATE_CD = "I";
                }

                //行の「.UPDATE_CD」が「I」以外の場合は「U」設定
                if (((UdtMstTeiKakeritsu)sender).UPDATE_CD != "I")
                {
                    ((UdtMstTeiKakeritsu)sender).UPDATE_CD = "U";
                }

                //// 原価集計の変更
                if (CommonUtility.GetPropertyName(() => ((UdtMstTeiKakeritsu)sender).GENKASHUKEI_NO) == e.PropertyName)
                {
                    // Once the change is not to UPDATE_CD, a row becomes "I" when TEI_KAKERITSU_CD
                    // changes and "U" otherwise, unless it is already "I". Writing UPDATE_CD
                    // raises this handler again, and the outer check makes that nested call return
                    // at once.
                    SetGenkaShukeiFromNo((UdtMstTeiKakeritsu)sender);
                }

                //// グループの変更
                if (CommonUtility.GetPropertyName(() => ((UdtMstTeiKakeritsu)sender).GROUP_NO) == e.PropertyName)
                {
                    // The group name is looked up in mstGroupNMList under the category held in
                    // GROUP_MEISHO_KBN. A group number with no matching entry sets the name to
                    // null.
                    SetGroupFromNo((UdtMstTeiKakeritsu)sender);
                }

                //// 分析表の変更
                if (CommonUtility.GetPropertyName(() => ((UdtMstTeiKakeritsu)sender).BUNSEKIHYO_NO) == e.PropertyName)
                {
                    // The analysis-table name comes from mstHanyoMeishoDetailList, a different
                    // list from the other three name lookups.
                    SetBunsekihyoFromNo((UdtMstTeiKakeritsu)sender);
                }

                //// 分析集計
                if (CommonUtility.GetPropertyName(() => ((UdtMstTeiKakeritsu)sender).BUNSEKISHUKEI_NO) == e.PropertyName)
                {
                    // Each number column refreshes only its own name, so a single change event
                    // fills at most one name.
                    SetBUnsekuShukeiFromNo((UdtMstTeiKakeritsu)sender);
                }

                //// やり直しリストをクリアする
                RedoList.Clear();
                // Any real edit makes the redo history stale, so it is cleared and both redo
                // buttons are disabled together. The undo stack is left as it is.
                quickRedo.IsEnabled = false;
                redo.IsEnabled = false;

                // Marks the master as having unsaved edits, for logic outside this view.
                updateMasterFlg = true;
            }
        }


        /// <summary>
        /// 取消リスト作成
        /// </summary>
        protected override void MakingUndoList()
        {
            // The edit list is pushed as a snapshot for undo. It should run before a change, so
            // that undo returns to the state before that change.
            this.MyUndoPush<ObservableCollection<UdtMstTeiKakeritsu>>(mstTeiKakeritsuListEdit);
        }


        /// <summary>
        /// ペースト処理
        /// </summary>
        public override void PasteInsertMasterData()
        {
            // range holds the copied cell ranges. When nothing has been copied, the paste adds no
            // rows and leaves the active cell and updateMasterFlg untouched.
            if (range != null)
            {

                CellPosition activeCellPosition = masterSpread.ActiveCellPosition;
                int RowNum = 0;

                // The number of blank rows equals the total row count over all ranges in the
                // copied selection. With ranges of 2 and 3 rows, 5 rows are added. If range holds
                // no entries, nothing is added, but the active cell is still restored and
                // updateMasterFlg is still set.
                foreach (CellRange item in range)
                {
                    RowNum = RowNum + item.RowCount;
                }


                // On the grid's new-row line there is no bound item to insert before, so rows are
                // appended to the end of the list. Otherwise they are inserted at the selected
                // row.
                if (masterSpread.ActiveRowIndex == masterSpread.NewRowIndex)
                {
                    // Each pass creates a separate row object; reusing one object would put the
                    // same instance into the list several times.
                    for (int i = 1; i <= RowNum; i++)
                    {
                        //追加データの挿入位置を取得
                        var insertPosition = mstTeiKakeritsuListEdit.IndexOf(masterSpread.SelectedItem as UdtMstTeiKakeritsu);

                        //新規データ生成
                        UdtMstTeiKakeritsu udtMstTeiKakeritsuNew = new UdtMstTeiKakeritsu();
                        // New rows start as "I", so later edits in the property-change handler
                        // keep them "I" and never demote them to "U".
                        udtMstTeiKakeritsuNew.UPDATE_CD = "I";
                        // All of these assignments run before the handler is attached at the end
                        // of the pass. They therefore cause no update-code change, no redo
                        // clearing and no name lookup.
                        udtMstTeiKakeritsuNew.TEI_KAKERITSU_CD = string.Empty;
                        udtMstTeiKakeritsuNew.TEI_KAKERITSU_NM = string.Empty;
                        // Number columns start as null and their names as empty, so a new row
                        // shows no group, analysis or cost-summary entry until a number is typed.
                        udtMstTeiKakeritsuNew.GENKASHUKEI_NO = null;
                        udtMstTeiKakeritsuNew.GENKASHUKEI_NM = string.Empty;
                        udtMstTeiKakeritsuNew.GROUP_NO = null;
                        udtMstTeiKakeritsuNew.GROUP_NM = string.Empty;
                        // The rate columns start as null rather than 0, so their cells show blank
                        // until a value is entered.
                        udtMstTeiKakeritsuNew.HYOJUN_RT = null;
                        udtMstTeiKakeritsuNew.SBUKKEN_RT = null;
                        udtMstTeiKakeritsuNew.MBUKKEN_RT = null;
                        udtMstTeiKakeritsuNew.LBUKKEN_RT = null;
                        // DISP_NO starts at 0, not null, and SONOTA_FLG below starts false.
                        udtMstTeiKakeritsuNew.DISP_NO = 0;
                        udtMstTeiKakeritsuNew.BUNSEKIHYO_NO = null;
                        udtMstTeiKakeritsuNew.BUNSEKI_NM = string.Empty;
                        udtMstTeiKakeritsuNew.BUNSEKISHUKEI_NO = null;
                        udtMstTeiKakeritsuNew.BUNSHU_NM = string.Empty;
                        // Both back-color values start at 1, the same values AddRowMasterSpread
                        // uses.
                        udtMstTeiKakeritsuNew.BUGAKARI_BACKCOLOR_KBN = 1;
                        udtMstTeiKakeritsuNew.TEIKA_BACKCOLOR_KBN = 1;
                        udtMstTeiKakeritsuNew.MAKER_NM = string.Empty;
                        udtMstTeiKakeritsuNew.SONOTA_FLG = false;
                        udtMstTeiKakeritsuNew.MAKER_1_NM = string.Empty;
                        // Maker slots 1 to 10 each get an empty name and four null rates. Any
                        // change to these slots has to be made here and in the insert branch
                        // alike, or appended and inserted rows will differ.
                        udtMstTeiKakeritsuNew.MAKER_1_HYOJUN_RT = null;
                        udtMstTeiKakeritsuNew.MAKER_1_SBUKKEN_RT = null;
                        udtMstTeiKakeritsuNew.MAKER_1_MBUKKEN_RT = null;
                        udtMstTeiKakeritsuNew.MAKER_1_LBUKKEN_RT = null;
                        udtMstTeiKakeritsuNew.MAKER_2_NM = string.Empty;
                        udtMstTeiKakeritsuNew.MAKER_2_HYOJUN_RT = null;
                        udtMstTeiKakeritsuNew.MAKER_2_SBUKKEN_RT = null;
                        udtMstTeiKakeritsuNew.MAKER_2_MBUKKEN_RT = null;
                        udtMstTeiKakeritsuNew.MAKER_2_LBUKKEN_RT = null;
                        udtMstTeiKakeritsuNew.MAKER_3_NM = string.Empty;
                        udtMstTeiKakeritsuNew.MAKER_3_HYOJUN_RT = null;
                        udtMstTeiKakeritsuNew.MAKER_3_SBUKKEN_RT = null;
                        udtMstTeiKakeritsuNew.MAKER_3_MBUKKEN_RT = null;
                        udtMstTeiKakeritsuNew.MAKER_3_LBUKKEN_RT = null;
                        udtMstTeiKakeritsuNew.MAKER_4_NM = string.Empty;
                        udtMstTeiKakeritsuNew.MAKER_4_HYOJUN_RT = null;
                        udtMstTeiKakeritsuNew.MAKER_4_SBUKKEN_RT = null;
                        udtMstTeiKakeritsuNew.MAKER_4_MBUKKEN_RT = null;
                        udtMstTeiKakeritsuNew.MAKER_4_LBUKKEN_RT = null;
                        udtMstTeiKakeritsuNew.MAKER_5_NM = string.Empty;
                        udtMstTeiKakeritsuNew.MAKER_5_HYOJUN_RT = null;
                        udtMstTeiKakeritsuNew.MAKER_5_SBUKKEN_RT = null;
                        udtMstTeiKakeritsuNew.MAKER_5_MBUKKEN_RT = null;
                        udtMstTeiKakeritsuNew.MAKER_5_LBUKKEN_RT = null;
                        udtMstTeiKakeritsuNew.MAKER_6_NM = string.Empty;
                        udtMstTeiKakeritsuNew.MAKER_6_HYOJUN_RT = null;
                        udtMstTeiKakeritsuNew.MAKER_6_SBUKKEN_RT = null;
                        udtMstTeiKakeritsuNew.MAKER_6_MBUKKEN_RT = null;
                        udtMstTeiKakeritsuNew.MAKER_6_LBUKKEN_RT = null;
                        udtMstTeiKakeritsuNew.MAKER_7_NM = string.Empty;
                        udtMstTeiKakeritsuNew.MAKER_7_HYOJUN_RT = null;
                        udtMstTeiKakeritsuNew.MAKER_7_SBUKKEN_RT = null;
                        udtMstTeiKakeritsuNew.MAKER_7_MBUKKEN_RT = null;
                        udtMstTeiKakeritsuNew.MAKER_7_LBUKKEN_RT = null;
                        udtMstTeiKakeritsuNew.MAKER_8_NM = string.Empty;
                        udtMstTeiKakeritsuNew.MAKER_8_HYOJUN_RT = null;
                        udtMstTeiKakeritsuNew.MAKER_8_SBUKKEN_RT = null;
                        udtMstTeiKakeritsuNew.MAKER_8_MBUKKEN_RT = null;
                        udtMstTeiKakeritsuNew.MAKER_8_LBUKKEN_RT = null;
                        udtMstTeiKakeritsuNew.MAKER_9_NM = string.Empty;
                        udtMstTeiKakeritsuNew.MAKER_9_HYOJUN_RT = null;
                        udtMstTeiKakeritsuNew.MAKER_9_SBUKKEN_RT = null;
                        udtMstTeiKakeritsuNew.MAKER_9_MBUKKEN_RT = null;
                        udtMstTeiKakeritsuNew.MAKER_9_LBUKKEN_RT = null;
                        udtMstTeiKakeritsuNew.MAKER_10_NM = string.Empty;
                        udtMstTeiKakeritsuNew.MAKER_10_HYOJUN_RT = null;
                        udtMstTeiKakeritsuNew.MAKER_10_SBUKKEN_RT = null;
                        udtMstTeiKakeritsuNew.MAKER_10_MBUKKEN_RT = null;
                        udtMstTeiKakeritsuNew.MAKER_10_LBUKKEN_RT = null;

                        //新規データに変更イベント追加
                        udtMstTeiKakeritsuNew.PropertyChanged += teiKakeritsuMaster_PropertyChanged;

                        //ビューモデル側にデータを追加
                        mstTeiKakeritsuListEdit.Add(udtMstTeiKakeritsuNew);

                    }

                }
                else
                {
                    // The insert position is read again on every pass. Each Insert puts a row at
                    // the selected item's index, so the selected item moves down one and the next
                    // row lands just above it. The block keeps its order above the selection.
                    for (int i = 1; i <= RowNum; i++)
                    {
                        //追加データの挿入位置を取得
                        int insertPosition = mstTeiKakeritsuListEdit.IndexOf(masterSpread.SelectedItem as UdtMstTeiKakeritsu);

                        //新規データ生成
                        UdtMstTeiKakeritsu udtMstTeiKakeritsuNew = new UdtMstTeiKakeritsu();
                        // The insert branch sets the same initial values as the append branch, so
                        // appended and inserted rows save alike. Insert needs the selected item to
                        // be in the edit list, since IndexOf gives -1 otherwise.
                        udtMstTeiKakeritsuNew.UPDATE_CD = "I";
                        udtMstTeiKakeritsuNew.TEI_KAKERITSU_CD = string.Empty;
                        udtMstTeiKakeritsuNew.TEI_KAKERITSU_NM = string.Empty;
                        udtMstTeiKakeritsuNew.GENKASHUKEI_NO = null;
                        udtMstTeiKakeritsuNew.GENKASHUKEI_NM = string.Empty;
                        udtMstTeiKakeritsuNew.GROUP_NO = null;
                        udtMstTeiKakeritsuNew.GROUP_NM = string.Empty;
                        udtMstTeiKakeritsuNew.HYOJUN_RT = null;
                        udtMstTeiKakeritsuNew.SBUKKEN_RT = null;
                        udtMstTeiKakeritsuNew.MBUKKEN_RT = null;
                        udtMstTeiKakeritsuNew.LBUKKEN_RT = null;
                        udtMstTeiKakeritsuNew.DISP_NO = 0;
                        udtMstTeiKakeritsuNew.BUNSEKIHYO_NO = null;
                        udtMstTeiKakeritsuNew.BUNSEKI_NM = string.Empty;
                        udtMstTeiKakeritsuNew.BUNSEKISHUKEI_NO = null;
                        udtMstTeiKakeritsuNew.BUNSHU_NM = string.Empty;
                        udtMstTeiKakeritsuNew.BUGAKARI_BACKCOLOR_KBN = 1;
                        udtMstTeiKakeritsuNew.TEIKA_BACKCOLOR_KBN = 1;
                        udtMstTeiKakeritsuNew.MAKER_NM = string.Empty;
                        udtMstTeiKakeritsuNew.SONOTA_FLG = false;
                        udtMstTeiKakeritsuNew.MAKER_1_NM = string.Empty;
                        udtMstTeiKakeritsuNew.MAKER_1_HYOJUN_RT = null;
                        udtMstTeiKakeritsuNew.MAKER_1_SBUKKEN_RT = null;
                        udtMstTeiKakeritsuNew.MAKER_1_MBUKKEN_RT = null;
                        udtMstTeiKakeritsuNew.MAKER_1_LBUKKEN_RT = null;
                        udtMstTeiKakeritsuNew.MAKER_2_NM = string.Empty;
                        udtMstTeiKakeritsuNew.MAKER_2_HYOJUN_RT = null;
                        udtMstTeiKakeritsuNew.MAKER_2_SBUKKEN_RT = null;
                        udtMstTeiKakeritsuNew.MAKER_2_MBUKKEN_RT = null;
                        udtMstTeiKakeritsuNew.MAKER_2_LBUKKEN_RT = null;
                        udtMstTeiKakeritsuNew.MAKER_3_NM = string.Empty;
                        udtMstTeiKakeritsuNew.MAKER_3_HYOJUN_RT = null;
                        udtMstTeiKakeritsuNew.MAKER_3_SBUKKEN_RT = null;
                        udtMstTeiKakeritsuNew.MAKER_3_MBUKKEN_RT = null;
                        udtMstTeiKakeritsuNew.MAKER_3_LBUKKEN_RT = null;
                        udtMstTeiKakeritsuNew.MAKER_4_NM = string.Empty;
                        udtMstTeiKakeritsuNew.MAKER_4_HYOJUN_RT = null;
                        udtMstTeiKakeritsuNew.MAKER_4_SBUKKEN_RT = null;
                        udtMstTeiKakeritsuNew.MAKER_4_MBUKKEN_RT = null;
                        udtMstTeiKakeritsuNew.MAKER_4_LBUKKEN_RT = null;
                        udtMstTeiKakeritsuNew.MAKER_5_NM = string.Empty;
                        udtMstTeiKakeritsuNew.MAKER_5_HYOJUN_RT = null;
                        udtMstTeiKakeritsuNew.MAKER_5_SBUKKEN_RT = null;
                        udtMstTeiKakeritsuNew.MAKER_5_MBUKKEN_RT = null;
                        udtMstTeiKakeritsuNew.MAKER_5_LBUKKEN_RT = null;
                        udtMstTeiKakeritsuNew.MAKER_6_NM = string.Empty;
                        udtMstTeiKakeritsuNew.MAKER_6_HYOJUN_RT = null;
                        udtMstTeiKakeritsuNew.MAKER_6_SBUKKEN_RT = null;
                        udtMstTeiKakeritsuNew.MAKER_6_MBUKKEN_RT = null;
                        udtMstTeiKakeritsuNew.MAKER_6_LBUKKEN_RT = null;
                        udtMstTeiKakeritsuNew.MAKER_7_NM = string.Empty;
                        udtMstTeiKakeritsuNew.MAKER_7_HYOJUN_RT = null;
                        udtMstTeiKakeritsuNew.MAKER_7_SBUKKEN_RT = null;
                        udtMstTeiKakeritsuNew.MAKER_7_MBUKKEN_RT = null;
                        udtMstTeiKakeritsuNew.MAKER_7_LBUKKEN_RT = null;
                        udtMstTeiKakeritsuNew.MAKER_8_NM = string.Empty;
                        udtMstTeiKakeritsuNew.MAKER_8_HYOJUN_RT = null;
                        udtMstTeiKakeritsuNew.MAKER_8_SBUKKEN_RT = null;
                        udtMstTeiKakeritsuNew.MAKER_8_MBUKKEN_RT = null;
                        udtMstTeiKakeritsuNew.MAKER_8_LBUKKEN_RT = null;
                        udtMstTeiKakeritsuNew.MAKER_9_NM = string.Empty;
                        udtMstTeiKakeritsuNew.MAKER_9_HYOJUN_RT = null;
                        udtMstTeiKakeritsuNew.MAKER_9_SBUKKEN_RT = null;
                        udtMstTeiKakeritsuNew.MAKER_9_MBUKKEN_RT = null;
                        udtMstTeiKakeritsuNew.MAKER_9_LBUKKEN_RT = null;
                        udtMstTeiKakeritsuNew.MAKER_10_NM = string.Empty;
                        udtMstTeiKakeritsuNew.MAKER_10_HYOJUN_RT = null;
                        udtMstTeiKakeritsuNew.MAKER_10_SBUKKEN_RT = null;
                        udtMstTeiKakeritsuNew.MAKER_10_MBUKKEN_RT = null;
                        udtMstTeiKakeritsuNew.MAKER_10_LBUKKEN_RT = null;

                        //新規データに変更イベント追加
                        udtMstTeiKakeritsuNew.PropertyChanged += teiKakeritsuMaster_PropertyChanged;

                        //ビューモデル側にデータを挿入
                        mstTeiKakeritsuListEdit.Insert(insertPosition, udtMstTeiKakeritsuNew);
                    }
                }
                // Inserting rows moves the grid's selection, so the active cell saved before the
                // loop is put back afterwards.
                masterSpread.ActiveCellPosition = activeCellPosition;
                // The flag is set explicitly because the new rows were filled before their handler
                // was attached, so no change event has set it for them.
                updateMasterFlg = true;

            }
        }

        /// <summary>
        /// オブジェクト文字列変換
        /// </summary>
        string ConvString(object obj)
        {
            // A null value maps to null rather than an empty string. The name comparisons
            // therefore tell an absent name apart from an empty one.
            if (obj == null)
            {
                return null;
            }
            else
            {
                // A boxed number gives its plain text here; for example, an int 12 gives "12",
                // which the lookups then trim and compare with the entry's code.
                return obj.ToString();
            }            
        }

        /// <summary>
        /// 原価集計名セット
        /// </summary>
        void SetGenkaShukeiFromNo(UdtMstTeiKakeritsu obj)
        {
            // 更新用値取得
            string target = ConvString(obj.GetType().GetProperty(GENKASHUKEI_NO).GetValue(obj));
            // 更新内容取得
            string genkaShukeiNM = ConvString(
                mstGroupNMList
                .Where(A => A.CATEGORY_NO.ToString().Trim() == GENKA_SHUKEI_MEISHO_KBN && (A.HANYO_MEISHO_KBN.ToString() ?? string.Empty).Trim() == (target ?? string.Empty).ToString().Trim())
                .DefaultIfEmpty(null)
                .First()
                ?.HANYO_NM);

            // 指定項目に設定
            if (ConvString(obj.GetType().GetProperty(GENKASHUKEI_NM).GetValue(obj)) != genkaShukeiNM)
            {
                // The property is found by reflection from the name held in GENKASHUKEI_NM. A name
                // that does not exist on the type gives a null PropertyInfo and throws here.
                obj.GetType().GetProperty(GENKASHUKEI_NM).SetValue(obj, genkaShukeiNM);
            }
        }

        /// <summary>
        /// グループ名セット
        /// </summary>
        void SetGroupFromNo(UdtMstTeiKakeritsu obj)
        {
            // 更新用値取得
            string target = ConvString(obj.GetType().GetProperty(GROUP_NO).GetValue(obj));
            // 更新内容取得
            string groupNM = ConvString(
                mstGroupNMList
                .Where(A => A.CATEGORY_NO.ToString().Trim() == GROUP_MEISHO_KBN && (A.HANYO_MEISHO_KBN.ToString() ?? string.Empty).Trim() == (target ?? string.Empty).ToString().Trim())
                .DefaultIfEmpty(null)
                .First()
                ?.HANYO_NM);

            // 指定項目に設定
            if (ConvString(obj.GetType().GetProperty(GROUP_NM).GetValue(obj)) != groupNM)
            {
                // The lookup keeps the first mstGroupNMList entry whose category text equals
                // GROUP_MEISHO_KBN and whose trimmed HANYO_MEISHO_KBN equals the trimmed group
                // number. DefaultIfEmpty(null) and ?.HANYO_NM turn a miss into null. For example,
                // group number 3 takes the HANYO_NM of the entry coded 3, and a null number is
                // compared as an empty string. The name is written only when it differs from the
                // current one.
                obj.GetType().GetProperty(GROUP_NM).SetValue(obj, groupNM);
            }
        }

        /// <summary>
        /// 分析表名セット
        /// </summary>
        void SetBunsekihyoFromNo(UdtMstTeiKakeritsu obj)
        {
            // 更新用値取得
            string target = ConvString(obj.GetType().GetProperty(BUNSEKIHYO_NO).GetValue(obj));
            // 更新内容取得
            string bunsekiHyoNM = ConvString(
                mstHanyoMeishoDetailList
                .Where(A => A.CATEGORY_NO.ToString().Trim() == BUNSEKIHYO_MEISHO_KBN && (A.HANYO_MEISHO_KBN.ToString() ?? string.Empty).Trim() == (target ?? string.Empty).ToString().Trim())
                .DefaultIfEmpty(null)
                .First()
                ?.HANYO_NM);

            // 指定項目に設定
            if (ConvString(obj.GetType().GetProperty(BUNSEKI_NM).GetValue(obj)) != bunsekiHyoNM)
            {
                // This is the same lookup as the group name, but against mstHanyoMeishoDetailList
                // with the category held in BUNSEKIHYO_MEISHO_KBN. The result goes to the property
                // named by BUNSEKI_NM, and a miss writes null.
                obj.GetType().GetProperty(BUNSEKI_NM).SetValue(obj, bunsekiHyoNM);
            }
        }

        /// <summary>
        /// 分析集計名セット
        /// </summary>
        void SetBUnsekuShukeiFromNo(UdtMstTeiKakeritsu obj)
        {
            // 更新用値取得
            string target = ConvString(obj.GetType().GetProperty(BUNSEKISHUKEI_NO).GetValue(obj));
            // 更新内容取得
            string bunsekuShukeiNM = ConvString(
                mstGroupNMList
                .Where(A => A.CATEGORY_NO.ToString().Trim() == BUNSEKI_SHUKEI_MEISHO_KBN && (A.HANYO_MEISHO_KBN.ToString() ?? string.Empty).Trim() == (target ?? string.Empty).ToString().Trim())
                .DefaultIfEmpty(null)
                .First()
                ?.HANYO_NM);

            // 指定項目に設定
            if (ConvString(obj.GetType().GetProperty(BUNSHU_NM).GetValue(obj)) != bunsekuShukeiNM)
            {
                // This looks up mstGroupNMList under the category held in
                // BUNSEKI_SHUKEI_MEISHO_KBN and writes to the property named by BUNSHU_NM. As in
                // the other setters, only the entry's category text is trimmed, not the constant
                // it is compared with.
                obj.GetType().GetProperty(BUNSHU_NM).SetValue(obj, bunsekuShukeiNM);
            }
        }

    }
}
