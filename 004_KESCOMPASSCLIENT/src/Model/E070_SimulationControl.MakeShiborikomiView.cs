/*
 * Builds the uchiwake and meisai simulation view collections from the search results held in
 * Panel.WinShiborikomiList, and supplies the helpers around them: row lookup, group insert
 * parameters, comparison with stored group values and reflective property reads. Each public Make
 * method skips rows whose UPDATE_CD is "D" and builds one view per remaining row from the detail
 * records of the first and, optionally, second estimate, chosen by MOTO_TEI_KBN. It then sums the
 * amounts and sets composition ratios through CalcKouseihi. Finally it replaces the bound
 * collection and stores a deep copy as the baseline for change checks.
 */
using K_ESCOMPASS_COMMON_LIB.Utility;
using SYMETEC_COMMON_LIB.Utility;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Collections.ObjectModel;
using System.Windows.Controls;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using SYMETEC_COMMON_LIB.DataObject.UserDataType;
using static K_ESCOMPASS_CLIENT.Model.E010_MitsumoriCommon;

namespace K_ESCOMPASS_CLIENT.Model
{
    internal partial class E070_SimulationControl
    {
        /// <summary>
        /// グループ登録画面の行Indexを取得する。
        /// </summary>
        /// <param name="vmView"></param>
        /// <returns></returns>
        public int? getRowIdx(VmSimulationKamokuShukeiView vmView)
        {
            // リストと行Indexを紐づけたものをとる
            var shukeiView_index_linq = ShukeiSimView.Select((n, index) => new { n, index });

            // Viewと同じものを行Indexで取得する
            var list = shukeiView_index_linq.ToDictionary(n => n.index, n => n.n).Where(A => A.Value.Equals(vmView)).ToList();

            // Each position in ShukeiSimView is keyed to its element, and only elements that
            // Equals vmView are kept, so an empty list means vmView is not in the collection and
            // null is returned instead of an index.
            if (list.Count() == 0)
            {
                return null;
            }

            // For example, if ShukeiSimView holds a, b, c and vmView equals b, the only match is
            // keyed 1, so 1 is returned.
            return list.First().Key;
        }

        /// <summary>
        /// KeyにあたるViewModelを取得する
        /// </summary>
        /// <param name="udtMeisai">UdtKamokubetsuSimMeisaiListRet</param>
        /// <returns>ViewModel</returns>
        private VmSimulationKamokuMeisaiView getViewByKey(UdtKamokubetsuSimMeisaiListRet udtMeisai)
        {
            // DefaultIfEmpty(null) makes First yield null rather than throw when no entry's Key
            // equals SEQ_NO; when several entries match, the first one is returned.
            return MeisaiSimView.Where(A => A.Key == udtMeisai.SEQ_NO).DefaultIfEmpty(null).First();
        }

        /// <summary>
        /// 登録用のPRMを生成する。
        /// </summary>
        /// <param name="view"></param>
        /// <returns></returns>
        private UdtGroupSimulationPrm makeInsertPrm(VmGroupSimulationView view, long? uchiwakeNo, int? saki, bool isExecute)
        {
            var insertPrm = new UdtGroupSimulationPrm();
            // "I" tags the parameter as an insert; the property number comes from the panel and
            // the uchiwake number from the caller.
            insertPrm.UPDATE_CD = "I";
            insertPrm.BUKEN_NO = Panel.BukenInfo.BUKEN_NO;                              //（引継）見積物件情報領域の物件No
            insertPrm.UCHIWAKE_NO = uchiwakeNo;                                         //（引継）見積内訳集計情報領域の内訳No
            insertPrm.INPUT_KBN = view.InputKbn;                                        //（引継）グループ情報領域の入力区分
            insertPrm.SHUKEI_1_CODE_TXT = view.GroupCd;                                 //（画面）コードの値
            // The six name and rate fields pass through convEmptyToNull, so a blank text box is
            // sent as null rather than "".
            insertPrm.SHUKEI_GROUP_1_NM_UE = convEmptyToNull(view.GroupNameUe);         //（画面）先のグループ名称（上）の値
            insertPrm.SHUKEI_GROUP_1_NM_SHITA = convEmptyToNull(view.GroupNameShita);   //（画面）後のグループ名称（下）の値
            insertPrm.SHUKEI_GROUP_2_NM_UE = convEmptyToNull(view.GyoshaNameUe);        //（画面）先の業者名称（上）の値
            insertPrm.SHUKEI_GROUP_2_NM_SHITA = convEmptyToNull(view.GyoshaNameShita);  //（画面）後の業者名称（下）の値
            insertPrm.SHUKEI_GROUP_3_NM_UE = convEmptyToNull(view.KakeRateUe);          //（画面）先の掛率（上）の値
            insertPrm.SHUKEI_GROUP_3_NM_SHITA = convEmptyToNull(view.KakeRateShita);    //（画面）後の掛率（下）の値

            // シミュレーション実行時のみ設定を行う
            if (isExecute)
            {
                // These three fields are written only when isExecute is true, each by passing
                // saki, a property-name constant and the view's value to setGroupMotoTeiData; a
                // registration without execution leaves them unset.
                setGroupMotoTeiData(insertPrm, PROP_NAME_HASUCHOSEICD, saki, view.HasuChoseiCd);    // 端数調整区分
                setGroupMotoTeiData(insertPrm, PROP_NAME_SOGAKUKG, saki, view.SogakuKg);            // 補正金額
                setGroupMotoTeiData(insertPrm, PROP_NAME_TNHENKORT, saki, view.TnHenkoRt);          // 単価掛率
            }

            return insertPrm;
        }

        /// <summary>
        /// データベースから取得した値とシミュレーションの値が同じであるかを判定する。
        /// </summary>
        /// <param name="input"></param>
        /// <param name="befores"></param>
        /// <returns></returns>
        private bool IsSameData(VmGroupSimulationView input, UdtGroupSimulation[] befores)
        {
            // Only the first stored row is compared, and First throws on an empty array, so
            // callers must pass at least one row.
            var before = befores.First();
            // Fields are compared only when InputKbn is 1; any other input kind falls through and
            // is reported as the same.
            if (input.InputKbn == 1)
            {
                // シミュレーション値とDBの値を比較する
                if (input.GroupCd != before.SHUKEI_1_CODE_TXT)
                {
                    return false;
                }
                if (input.GroupNameUe != before.SHUKEI_GROUP_1_NM_UE)
                {
                    return false;
                }
                if (input.GroupNameShita != before.SHUKEI_GROUP_1_NM_SHITA)
                {
                    return false;
                }
                if (input.GyoshaNameUe != before.SHUKEI_GROUP_2_NM_UE)
                {
                    return false;
                }
                if (input.GyoshaNameShita != before.SHUKEI_GROUP_2_NM_SHITA)
                {
                    return false;
                }
                if (input.KakeRateUe != before.SHUKEI_GROUP_3_NM_UE)
                {
                    return false;
                }
                if (input.KakeRateShita != before.SHUKEI_GROUP_3_NM_SHITA)
                {
                    return false;
                }
            }

            // Reached when InputKbn is not 1 or when all seven text fields equal their stored
            // counterparts.
            return true;
        }


        /// <summary>
        /// 文字列が空のとき、Nullを返す。
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        private string convEmptyToNull(string value)
        {
            // Only the exact empty string becomes null; null passes through as null and whitespace
            // is kept.
            return value == "" ? null : value;
        }

        /// <summary>
        /// 名称を「＿」で区切り、指定した型TypeのViewModelからプロパティ値を取得する。
        /// 区切った名称が2つの場合は、1つ目のプロパティ値から2つ目のプロパティ値を取得する。
        /// </summary>
        /// <typeparam name="Type"></typeparam>
        /// <param name="name"></param>
        /// <param name="view"></param>
        /// <returns></returns>
        private object getPropertyValue<Type>(string name, Type view)
        {
            // The separator is the full-width '＿', not ASCII '_', so "Detail1＿UCHIWAKE_KG" splits
            // into "Detail1" and "UCHIWAKE_KG" and keeps the inner ASCII underscore.
            var splitText = name.Split('＿');

            // ＿で区切れなかった場合
            if (splitText.Length == 1)
            {
                // The property is looked up on the static type argument, not the runtime type; an
                // unknown name gives a null PropertyInfo, and the GetValue call then throws.
                return typeof(Type).GetProperty(splitText[0]).GetValue(view);
            }

            var parentValue = typeof(Type).GetProperty(splitText[0]).GetValue(view);
            // The second level is resolved on the runtime type of the parent value, a null parent
            // throws here, and any segments after the second are ignored.
            var fileInf = parentValue.GetType().GetProperty(splitText[1]);
            return fileInf.GetValue(parentValue);
        }

        /// <summary>
        /// 内訳一覧複写画面での指示に従い、見積内訳集計情報ビューを作成します。
        /// </summary>
        /// <param name="simulationFunc"></param>
        /// <param name="motoTeiKbn1"></param>
        /// <param name="motoTeiKbn2"></param>
        public void MakeShiborikomiUchiwakeView(SIMILATION_FUNC simulationFunc, UdtHanyoNameRet motoTeiKbn1, UdtHanyoNameRet motoTeiKbn2)
        {
            var uchiwakeViewList = new List<VmSimulationUchiwakeView>();
            // Rows whose UPDATE_CD is "D" are excluded; each remaining UchiwakeInf becomes one
            // view, in search-result order.
            var list = Panel.WinShiborikomiList.vmSimUchiSearchRet.Where(inf => inf.UchiwakeInf.UPDATE_CD != "D").Select(inf => inf.UchiwakeInf);
            foreach (var udtInf in list)
            {
                uchiwakeViewList.Add(MakeShiborikomiUchiwakeView(simulationFunc, motoTeiKbn1, motoTeiKbn2, udtInf));
            }

            // 3-1.あらかじめ、内訳集計金額が0の場合で再計算する
            //     見積合計金額が0のとき、各内訳金額割合の「0の割る0」で計算エラーになってしまうのを防ぐ
            var uchiwakeTotal1 = uchiwakeViewList.Sum(x => x.Detail1.UCHIWAKE_KG) ?? 0;
            // The second total stays null as the sign that no second estimate was chosen; Sum over
            // nullable decimals skips nulls and returns 0 rather than null, so once motoTeiKbn2 is
            // given it holds a number.
            decimal? uchiwakeTotal2 = null;
            if (motoTeiKbn2 != null)
            {
                // [2] 比較する場合のみ
                uchiwakeTotal2 = uchiwakeViewList.Sum(x => x.Detail2.UCHIWAKE_KG);
            }
            // The totals include every non-"D" row, but ratios are set only on rows whose
            // attribute kind is 0; Koseihi1 and Koseihi2 stay unset on the other rows.
            foreach (var view in uchiwakeViewList)
            {
                // 属性区分が｢0：内訳項目｣ のもののみ計算して、｢1:内訳見出し｣ と｢2:内訳集計｣ は計算しない
                if (0.Equals(view.Inf.UCHIWAKE_ZOKUSEI_KBN))
                {
                    // [1]
                    view.Koseihi1 = CalcKouseihi(uchiwakeTotal1, view.Detail1.UCHIWAKE_KG);

                    // 2き数比較する場合
                    if (uchiwakeTotal2 != null)
                    {
                        // [2]
                        view.Koseihi2 = CalcKouseihi(uchiwakeTotal2.Value, view.Detail2.UCHIWAKE_KG);
                    }
                }
            }

            // Assigning a new collection replaces the bound list wholesale, and the deep copy
            // taken next keeps later edits to these items from changing the baseline in
            // OrgUchiwakeView.
            UchiwakeView = new ObservableCollection<VmSimulationUchiwakeView>(uchiwakeViewList);

            // 変更確認用のコレクションインスタンスを作成します。
            OrgUchiwakeView = SYMETEC_COMMON_LIB.Utility.CommonUtility.DeepCopy(uchiwakeViewList);
        }

        /// <summary>
        /// 内訳一覧複写画面での指示に従い、見積内訳集計情報ビューを作成します。
        /// </summary>
        /// <param name="simulationFunc"></param>
        /// <param name="motoTeiKbn1"></param>
        /// <param name="motoTeiKbn2"></param>
        /// <returns></returns>
        VmSimulationUchiwakeView MakeShiborikomiUchiwakeView(SIMILATION_FUNC simulationFunc, UdtHanyoNameRet motoTeiKbn1, UdtHanyoNameRet motoTeiKbn2, UdtIOUchiwakeInf udtInf)
        {
            var uchiwakeView = new VmSimulationUchiwakeView();
            uchiwakeView.Inf = udtInf;

            // FirstOrDefault returns null when no search row has this UCHIWAKE_NO, and the next
            // line would then throw, so udtInf must come from the same search result, as the
            // public overload ensures.
            var uchiwakeTotal = Panel.WinShiborikomiList.vmSimUchiSearchRet.Where(x => x.UchiwakeInf.UCHIWAKE_NO == udtInf.UCHIWAKE_NO).FirstOrDefault();
            // First throws when no detail row matches this number and the first estimate's kind,
            // so every non-"D" row needs a detail row for estimate 1.
            var detail1 = uchiwakeTotal.UchiwakeDetail.Where(detail => detail.UCHIWAKE_NO == udtInf.UCHIWAKE_NO && detail.MOTO_TEI_KBN == motoTeiKbn1.HANYO_MEISHO_KBN).First();
            uchiwakeView.Detail1 = detail1;
            // detail2 is null exactly when motoTeiKbn2 is null; otherwise a matching detail row
            // must exist, or First throws.
            var detail2 = motoTeiKbn2 == null ? null : uchiwakeTotal.UchiwakeDetail.Where(detail => detail.UCHIWAKE_NO == udtInf.UCHIWAKE_NO && detail.MOTO_TEI_KBN == motoTeiKbn2.HANYO_MEISHO_KBN).First();
            uchiwakeView.Detail2 = detail2;

            if (detail1 != null)
            {
                // [1] 見積1から取得する
                uchiwakeView.UCHI_TN_KOTEI_FLG = detail1.UCHI_TN_KOTEI_FLG;
            }

            // 画面表示上の処理機能によって、セットする属性値を切り替えます。
            if (detail2 != null && SIMILATION_FUNC.SHIBORIKOMI_TANKA.Equals(simulationFunc))
            {
                // 単価・掛率シミュレーション画面選択時
                // [1] ｢単価・掛率の入力区分｣が｢0:見積比較から取込｣ になっているものは、[2] の該当値から取り込む
                uchiwakeView.HENKO_SENTAKU_FLG = detail2.TN_HENKO_SENTAKU_FLG;
                // For the unit-price function with a second estimate, the selection flag, rate and
                // fixed-unit-price flag all come from estimate 2, overwriting the
                // UCHI_TN_KOTEI_FLG just taken from estimate 1.
                uchiwakeView.HENKO_RT = detail2.TN_HENKO_RT;
                uchiwakeView.UCHI_TN_KOTEI_FLG = detail2.UCHI_TN_KOTEI_FLG;
            }
            else if (detail2 != null && SIMILATION_FUNC.SHIBORIKOMI_SURYO.Equals(simulationFunc))
            {
                // 数量シミュレーション画面選択時
                // [1] ｢数量の入力区分｣が｢0:見積比較から取込｣ になっているものは、[2] の該当値から取り込む
                uchiwakeView.HENKO_SENTAKU_FLG = detail2.SU_HENKO_SENTAKU_FLG;
                // The quantity function takes the quantity selection flag and rate from estimate 2
                // but keeps UCHI_TN_KOTEI_FLG from estimate 1; without a second estimate,
                // HENKO_SENTAKU_FLG and HENKO_RT are left at their defaults.
                uchiwakeView.HENKO_RT = detail2.SU_HENKO_RT;
            }

            // エディットコントロール入力用の形式で見積内訳適用情報を内訳NOの紐づく形で添付
            // [1] 見積1から取得する
            var uchiwakeTekiyoList = uchiwakeTotal.UchiwakeTekiyo.Where(detail => detail.UCHIWAKE_NO == udtInf.UCHIWAKE_NO && detail.MOTO_TEI_KBN == motoTeiKbn1.HANYO_MEISHO_KBN).ToList();
            var vw_uchiwakeTekiyoList = string.Empty;
            foreach (var uchiwakeTekiyo in uchiwakeTekiyoList)
            {
                // Descriptions are joined in list order with no separator, so "A" then "B" gives
                // "AB", and the text stays empty when none match.
                vw_uchiwakeTekiyoList += uchiwakeTekiyo.TEKIYO_NM;
            }

            // 内訳NOからMotoTeiKbnを参照
            var splitValue = new VmSplitValue();
            // The joined text is wrapped with the row number, the estimate-1 kind and the item
            // name "TEKIYO_NM", so the edit control can tie the text back to its source rows.
            splitValue.No = detail1.UCHIWAKE_NO;                  // [1] または [2] 同じ値なのでどちらから取得してもよい
            splitValue.MotoTeiKbn = detail1.MOTO_TEI_KBN;         // [1]
            splitValue.ItemName = "TEKIYO_NM";
            splitValue.SplitValue = vw_uchiwakeTekiyoList;
            uchiwakeView.Tekiyo = splitValue;

            return uchiwakeView;
        }
        /// <summary>
        /// 明細一覧複写画面での指示に従い、見積明細集計情報ビューを作成します。
        /// </summary>
        /// <param name="simulationFunc"></param>
        /// <param name="motoTeiKbn1"></param>
        /// <param name="motoTeiKbn2"></param>
        public void MakeShiborikomiMeisaiView(SIMILATION_FUNC simulationFunc, UdtHanyoNameRet motoTeiKbn1, UdtHanyoNameRet motoTeiKbn2)
        {
            var meisaiViewList = new List<VmSimulationMeisaiView>();
            var oyaMeisaiNo = Panel.OyaMeisaiNo;

            // The same "D" filter applies as for uchiwake, and one meisai view is built per
            // remaining MeisaiInf.
            var list = Panel.WinShiborikomiList.vmSimMeiSearchRet.Where(inf => inf.MeisaiInf.UPDATE_CD != "D").Select(inf => inf.MeisaiInf);
            foreach (var udtInf in list)
            {
                meisaiViewList.Add(MakeShiborikomiMeisaiView(simulationFunc, motoTeiKbn1, motoTeiKbn2, udtInf));
            }

            // 3-1.あらかじめ、明細集計金額が0の場合で再計算する
            //     見積合計金額が0のとき、各明細金額割合の「0の割る0」で計算エラーになってしまうのを防ぐ
            var meisaiTotal1 = meisaiViewList.Sum(x => x.Detail1.MEISAI_KG) ?? 0;       // [1]
            // As with the uchiwake totals, null here only means no second estimate; the first
            // total is coalesced to 0 before any ratio is calculated.
            decimal? meisaiTotal2 = null;
            if (motoTeiKbn2 != null)
            {
                // Detail2 is read on every row, so each view must carry a second-estimate detail
                // whenever motoTeiKbn2 is given.
                meisaiTotal2 = meisaiViewList.Sum(x => x.Detail2.MEISAI_KG);            // [2]
            }
            // Only meisai rows whose attribute kind is 0 get ratios; heading and summary rows are
            // still counted in the totals above.
            foreach (var view in meisaiViewList)
            {
                // 属性区分が｢0：明細項目｣ のもののみ計算して、｢1:明細見出し｣ と｢2:明細集計｣ は計算しない
                if (0.Equals(view.Inf.MEISAI_ZOKUSEI_KBN))
                {
                    // [1]
                    view.Koseihi1 = CalcKouseihi(meisaiTotal1, view.Detail1.MEISAI_KG);

                    // 2き数比較する場合
                    if (meisaiTotal2 != null)
                    {
                        // [2]
                        view.Koseihi2 = CalcKouseihi(meisaiTotal2.Value, view.Detail2.MEISAI_KG);
                    }
                }
            }

            // The bound MeisaiView is replaced, and the deep copy taken next keeps later item
            // edits out of the OrgMeisaiView baseline used to detect changes.
            MeisaiView = new ObservableCollection<VmSimulationMeisaiView>(meisaiViewList);

            // 変更確認用のコレクションインスタンスを作成します。
            OrgMeisaiView = SYMETEC_COMMON_LIB.Utility.CommonUtility.DeepCopy(meisaiViewList);
        }
    }
}
