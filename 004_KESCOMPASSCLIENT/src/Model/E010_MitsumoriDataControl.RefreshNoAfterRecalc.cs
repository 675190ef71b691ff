/*
 * Writes recalculation results back to the estimate spread and builds blank meisai input rows.
 * RefreshUchiwakeNo rebuilds view rows for each affected uchiwake in the shape the current
 * ViewType needs. It places them after the nearest earlier DISP_NO, removes the old rows and
 * inserts the new block there. RefreshMeisaiNo does the equivalent per meisai through query, build
 * and refresh helpers. Both set Panel.RowSelectingFlg during the update and clear it in a finally
 * block. AddMeisaiInputRow appends rows made by CreateMeisaiInputRowSingle or the double variant,
 * then tags and colors the new spread row.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows;
using GrapeCity.Windows.SpreadGrid;
using GC_CLIENT_CUSTOM;
using IG_CLIENT_CUSTOM;
using K_ESCOMPASS_CLIENT.View;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
namespace K_ESCOMPASS_CLIENT.Model
{
    public partial class E010_MitsumoriDataControl
    {
        #region 内訳の追加更新表示
        /// <summary>
        /// 再計算後、影響を受ける内訳をスプレッド上に反映する
        /// </summary>
        /// <param name="infList">影響を受ける内訳</param>
        public void RefreshUchiwakeNo(IEnumerable<UdtIOUchiwakeInf> infList)
        {
            // 処理対象が存在しない場合は処理を終了
            if (infList.Count() == 0)
            {
                return;
            }

            // Collects the rebuilt view rows for all affected entries in input order; they are
            // inserted further down as one contiguous block.
            var vmUchiwakeViews = new List<VmUchiwakeView>();

            IEnumerable<VmUchiwakeView> vuvList = null;
            #region 内訳リストから新しいコレクションを作成

            foreach (var inf in infList)
            {
                // The shape of the rebuilt rows follows the panel's ViewType: TekiyoSho yields
                // exactly one view per entry, while the other layouts take whatever sequence their
                // helper returns, so one entry may span several spread rows.
                switch (ViewModel.ViewType)
                {
                    // 摘要書
                    case (int)E010_MitsumoriPanel.ViewType.TekiyoSho:

                        vuvList = new List<VmUchiwakeView> 
                        { 
                            createUchiwakeViewBySingle(inf) 
                        };
                        break;

                    // 摘要欄3段
                    case (int)E010_MitsumoriPanel.ViewType.TekiyoColumn3Row:

                        vuvList = createUchiwakeViewByTekiyo(inf);
                        break;

                    // 複数見積明細
                    case (int)E010_MitsumoriPanel.ViewType.MultiMitsumori:

                        vuvList = createUchiwakeViewByMulti(inf);
                        break;

                    // 通常2段
                    default:
                        vuvList = createUchiwakeViewByTwoRec(inf);
                        break;
                }
                vmUchiwakeViews.AddRange(vuvList);
            }
            #endregion
            #region コレクションの差込位置を特定
            // Only the first entry's DISP_NO decides where the whole block goes. The predecessor
            // is the non-deleted row with the largest smaller DISP_NO;
            // DefaultIfEmpty(null).First() yields null when no such row exists or when the first
            // entry's DISP_NO is null.
            var topUdtInf = infList.First();
            // 削除を行なって差込行を算出するため、
            // 先頭にListの削除レコードが対象となってしまわないように
            // 内訳番号での絞込みを行なう
            var uchiwakeInf = UchiwakeData.UchiwakeList
                .Where(A => A.UPDATE_CD != "D")
                .Where(A =>
                    A.DISP_NO < topUdtInf.DISP_NO
                    && A.DISP_NO != null
                    && topUdtInf.DISP_NO != null)
                .OrderByDescending(A => A.DISP_NO)
                .DefaultIfEmpty(null)
                .First();
            // 親内訳Noが同じグループの位置特定処理
            var gc_KSpreadGrid = this.Panel.Spread as GC_CLIENT_CUSTOM.KSpreadGrid;

            var uchiwakeKanriNo = new long?();
            int ueCount = 0;
            // With no predecessor, ueCount stays 0 and the block is inserted at the top of the
            // view.
            if (uchiwakeInf != null)
            {
                uchiwakeKanriNo = uchiwakeInf.UCHIWAKE_NO.HasValue
                    ? uchiwakeInf.UCHIWAKE_NO
                    : uchiwakeInf.KARI_UCHIWAKE_NO;
                // The position is one past the last spread row tagged with the predecessor's
                // number, so predecessor rows at indexes 4 and 5 give ueCount 6. Every row's Tag
                // must be a VmUchiwakeView, and at least one row must carry that number, or Max
                // has nothing to take.
                ueCount = gc_KSpreadGrid.Rows
                    .Where(A => ((VmUchiwakeView)A.Tag).KanriNo == uchiwakeKanriNo)
                    .Select(A => { return A.Index; })
                    .Max() + 1;
            }
            #endregion

            try
            {
                #region スプレッド表示行数取得
                // 行選択イベントで画面表示を反映するフラグ
                this.Panel.RowSelectingFlg = true;
                // 再計算対象の明細行を削除
                foreach (var inf in infList)
                {
                    // Old rows are found by the entry's real UCHIWAKE_NO, or its provisional
                    // KARI_UCHIWAKE_NO when no real number is set, the same choice made for the
                    // predecessor above.
                    uchiwakeKanriNo = inf.UCHIWAKE_NO.HasValue ? inf.UCHIWAKE_NO : inf.KARI_UCHIWAKE_NO;
                    delUchiwakeViewRec(uchiwakeKanriNo);
                }

                // 再計算結果明細の差込
                for (int i = 0; i < vmUchiwakeViews.Count(); i++)
                {
                    // New views go in consecutively from ueCount in the order they were built;
                    // with ueCount 6 and three views they land at 6, 7 and 8.
                    UchiwakeView.Insert(ueCount + i, vmUchiwakeViews.ElementAt(i));
                }
                #endregion
            }
            finally
            {
                // Clearing the flag in finally keeps it from staying raised if a deletion or
                // insertion throws.
                this.Panel.RowSelectingFlg = false;
            }
        }
        #endregion
        #region 明細の追加更新表示
        /// <summary>
        /// 再計算後、影響を受ける明細をスプレッド上に反映する
        /// </summary>
        /// <param name="infList">影響を受ける明細</param>
        public void RefreshMeisaiNo(IEnumerable<UdtIOMeisaiInf> infList)
        {
            // 処理対象が存在しない場合は処理を終了
            if (infList.Count() == 0)
            {
                return;
            }
            // The PropertyInfo list is built once here and reused for every entry; a name in
            // KeisanColList that VmMeisaiView lacks gives a null entry, since GetProperty returns
            // null for an unknown name.
            try
            {
                // 行選択イベントで画面表示を反映するフラグ
                this.Panel.RowSelectingFlg = true;
                // 品種品名等の文字列項目に対する反射情報
                var vmMeisaiViewType = typeof(VmMeisaiView);
                // 後続処理で直接参照するプロパティに対する反射情報
                var vmMeisaiViewPropList = KeisanColList.Keys
                    .Select<String, PropertyInfo>(name => vmMeisaiViewType.GetProperty(name))
                    .ToList();
                #region 明細単位で再計算結果を反映
                foreach (UdtIOMeisaiInf inf in infList)
                {
                    // 現行明細と再計算結果明細の絞込み＆新規作成
                    var uchiwakeKanriNo = inf.MEISAI_NO.HasValue ? inf.MEISAI_NO : inf.KARI_MEISAI_NO;
                    int addPos;
                    // Current rows and the position to add at come from queryMeisaiRefreshTarget,
                    // matched on MEISAI_NO or, when it has none, KARI_MEISAI_NO. The rebuilt data
                    // then replaces them through refreshMeisaiData. Entries are handled one at a
                    // time, so each lookup sees the spread as the previous entry left it.
                    var target = queryMeisaiRefreshTarget(uchiwakeKanriNo, out addPos);
                    var newTarget = makeMeisaiRefreshData(inf);
                    refreshMeisaiData(target, newTarget, vmMeisaiViewPropList, addPos);
                }
                #endregion
            }
            finally
            {
                this.Panel.RowSelectingFlg = false;
            }
        }
        #endregion
        #region 明細追加
        /// <summary>
        /// 明細行一式を追加する。
        /// </summary>
        public void AddMeisaiInputRow()
        {
            // TekiyoSho and TekiyoColumn3Row get one single-record row; every other ViewType
            // appends each view that CreateMeisaiInputRowDouble yields.
            switch (ViewModel.ViewType)
            {
                case (int)E010_MitsumoriPanel.ViewType.TekiyoSho:
                case (int)E010_MitsumoriPanel.ViewType.TekiyoColumn3Row:
                    MeisaiView.Add(CreateMeisaiInputRowSingle());
                    // このメソッドはイベント処理を横断するため、行スキャンによって処理を行う。
                    if (Panel.Spread.Rows.Last().Tag == null)
                    {
                        // Only a last spread row that has no Tag yet is linked to the view just
                        // added and colored; a row that already carries a Tag is left untouched.
                        Panel.Spread.Rows.Last().Tag = MeisaiView.Last();
                        Panel.SetRowColor(Panel.Spread.Rows.Last().Index);
                    }
                    break;
                default:
                    foreach (var col in CreateMeisaiInputRowDouble())
                    {
                        MeisaiView.Add(col);
                        // Checked after each Add, so each appended view gets its own chance to
                        // claim the last spread row.
                        if (Panel.Spread.Rows.Last().Tag == null)
                        {
                            Panel.Spread.Rows.Last().Tag = MeisaiView.Last();
                            Panel.SetRowColor(Panel.Spread.Rows.Last().Index);
                        }
                    }
                    break;
            }
        }

        /// <summary>
        /// 新規の仮明細番号から、明細作成要のVmMeisaiViewを作成する。
        /// </summary>
        /// <param name="kariNo">明細情報の仮No</param>
        /// <returns>作成した明細行を表示するためのVmMeisaiView</returns>
        public VmMeisaiView CreateMeisaiInputRowSingle(long? kariNo = null)
        {
            // Without a caller-supplied number, a new provisional one comes from GetKariMeisaiNo;
            // an explicit kariNo is used as is.
            if (kariNo == null)
            {
                kariNo = GetKariMeisaiNo();
            }

            // 登録用の管理情報を作成
            var ret = new VmMeisaiView(ViewModel.MototeiList, "N");
            ret.KanriRowState = "N";
            ret.KanriRowType = "M";
            ret.KanriRowEdaban = 0;
            ret.KanriNo = kariNo;
            ret.OyaUchiwakeNo = Panel.OyaUchiwakeNo;

            // 明細情報を作成
            var newMeisai = newMeisaiInf(null, null, null);
            newMeisai.KARI_MEISAI_NO = kariNo;
            ret.MeisaiKihon = newMeisai;

            // 明細追加情報を作成
            var newTBiko = new UdtIOMeisaiDALRIVOBiko();
            newTBiko.BUKEN_NO = BukenInfo.BUKEN_NO;
            newTBiko.KARI_MEISAI_NO = kariNo;
            ret.MeisaiDALRIVOBiko = newTBiko;

            // Every detail branch starts with a row height count of 1, keyed in RowHeightCount by
            // the same branch number as in MeisaiDetail.
            var height = 1;
            ret.RowHeightCount = new Dictionary<int?, int>();

            // 入力列作成
            ret.CustomInputInf.MeisaiInf = newMeisai;
            // Quantity alignment is chosen by system type: ALIGN_SURYO for ComPassSystem and
            // ALIGN_SURYO_ESC otherwise. The same choice is repeated for each detail input below.
            if (App.Current.SystemType == ClientCommon.SystemType.ComPassSystem)
            {
                ret.CustomInputInf.SuryoAlignFlg = Properties.Settings.Default.ALIGN_SURYO;
            }
            else
            {
                ret.CustomInputInf.SuryoAlignFlg = Properties.Settings.Default.ALIGN_SURYO_ESC;

            }
            // プロパティ変更通知で、明細・内訳カレントチェンジ制御を行なう。
            ret.CustomInputInf.PropertyChanged -= VmCustomInputMeisai_PropertyChanged;
            // Removing the handler before adding it keeps it attached only once, even if this
            // object was already subscribed.
            ret.CustomInputInf.PropertyChanged += VmCustomInputMeisai_PropertyChanged;
            int eda;
            // Each MeisaiDetail key must also exist in CustomInput, and keys must be unique
            // because RowHeightCount.Add throws on a duplicate.
            foreach (var item in ret.MeisaiDetail)
            {
                item.Value.BUKEN_NO = BukenInfo.BUKEN_NO;
                item.Value.KARI_MEISAI_NO = kariNo;

                eda = item.Key;
                ret.CustomInput[eda].MeisaiInf = newMeisai;
                ret.CustomInput[eda].MeisaiDetail = item.Value;
                if (App.Current.SystemType == ClientCommon.SystemType.ComPassSystem)
                {
                    ret.CustomInput[eda].SuryoAlignFlg = Properties.Settings.Default.ALIGN_SURYO;
                }
                else
                {
                    ret.CustomInput[eda].SuryoAlignFlg = Properties.Settings.Default.ALIGN_SURYO_ESC;

                }
                // Unit price alignment uses ALIGN_TANKA whatever the system type.
                ret.CustomInput[eda].TankaAlignFlg = Properties.Settings.Default.ALIGN_TANKA;
                ret.CustomInput[eda].PropertyChanged -= VmCustomInputMeisai_PropertyChanged;
                ret.CustomInput[eda].PropertyChanged += VmCustomInputMeisai_PropertyChanged;
                ret.RowHeightCount.Add(item.Key, height);
            }

            #region 摘要・見積詳細文言の作成

            // Only the two tekiyo layouts set up tekiyo text objects; other view types leave them
            // as constructed.
            switch (ViewModel.ViewType)
            {
                case (int)E010_MitsumoriPanel.ViewType.TekiyoSho:

                    // Each Tekiyo entry takes its dictionary key as MotoTeiKbn and copies both the
                    // real and provisional meisai numbers, with ItemName fixed to TEKIYO_NM.
                    foreach (var tekiyo in ret.Tekiyo)
                    {
                        tekiyo.Value.No = newMeisai.MEISAI_NO;
                        tekiyo.Value.KariNo = newMeisai.KARI_MEISAI_NO;
                        tekiyo.Value.ItemName = "TEKIYO_NM";
                        tekiyo.Value.MotoTeiKbn = tekiyo.Key;
                        tekiyo.Value.PropertyChanged -= VmSplit_PropertyChanged;
                        tekiyo.Value.PropertyChanged += VmSplit_PropertyChanged;
                    }
                    break;

                case (int)E010_MitsumoriPanel.ViewType.TekiyoColumn3Row:

                    foreach (var tekiyo in ret.MeisaiTekiyo)
                    {
                        // For the three-row layout, setting up each MeisaiTekiyo entry is left
                        // entirely to initUdtTekiyo.
                        initUdtTekiyo(newMeisai, tekiyo.Value);
                    }
                    break;
            }

            #endregion

            // 作成した明細行を返す
            return ret;
        }
        #endregion
    }
}
