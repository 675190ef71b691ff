/*
 * Builds meisai view models for one meisai record from data already fetched in bulk into wsData,
 * so no per-detail service call is made. The single-row builder returns one VmMeisaiView whose
 * dictionaries, keyed by MOTO_TEI_KBN, hold each detail, its joined tekiyo text and a custom-input
 * model. The tekiyo builder instead spreads each process's tekiyo lines over a list of rows, one
 * row per line index, with the first row carrying the meisai and detail data. Both synthesize a
 * key-90 detail from the key-0 detail when none exists, subscribe the shared PropertyChanged
 * handlers, and finish by running setCalcurateValue_ForBigData for every KeisanColList entry.
 */
using System;
using System.Collections;
using System.Linq;
using System.Text;
using System.Collections.Generic;
using System.Windows;
using SYMETEC_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject;
using static K_ESCOMPASS_CLIENT.Model.E010_MitsumoriCommon;

namespace K_ESCOMPASS_CLIENT.Model
{
    /// <summary>
    /// 見積入力処理の明細部
    /// </summary>
    public partial class E010_MitsumoriDataControl
    {
        #region 大量データ向け処理

        /// <summary>
        /// 大量データ向け 明細作成処理(１行しかないデータ)
        /// </summary>
        /// <param name="Kihon">明細</param>
        /// <returns>生成した明細データビューモデル</returns>
        public VmMeisaiView CreateMeisaiViewBySingle_ForBigData(UdtIOMeisaiInf kihon, WsMeisaiData wsData)
        {
            // Uses the parameterless constructor, so the per-process dictionaries filled below are
            // written by key assignment rather than read from pre-created entries.
            var row = new VmMeisaiView();
            row.KanriRowState = "D";
            row.KanriNo = getKanriNo(kihon);
            row.KanriRowEdaban = 0;
            row.OyaUchiwakeNo = kihon.UCHIWAKE_NO;

            #region 明細の付加情報

            // 大量データでは最初にWebサービスから一括取得しているのでそのリストを使用する。
            row.MeisaiDALRIVOBiko = getMeisaiDALRIVOBikoList(row.KanriNo, wsData.MeisaiDALRIVOBikoList);

            #endregion

            // When KARAGYO_FLG is true the row type is left as the constructor set it, not "M".
            if (kihon.KARAGYO_FLG != true) row.KanriRowType = "M";

            // Running maximum of tekiyo line counts; it starts at 1 so a row with no tekiyo still
            // gets height 1.
            int rowHeightCount = 1;
            row.RowHeightCount = new Dictionary<int?, int>();

            // 明細データのセット
            row.MeisaiKihon = kihon;

            // 引用元情報の属性区分情報を生成
            SetInfToZokuseiKbn(row);

            // カスタム行入力情報
            row.CustomInputInf = new VmCustomInputMeisai();
            // The handler is attached after initVmCustom, so the initial values set there do not
            // pass through VmCustomInputMeisai_PropertyChanged.
            initVmCustom(row.CustomInputInf, kihon);
            row.CustomInputInf.PropertyChanged += VmCustomInputMeisai_PropertyChanged;

            // These two track whether a key-90 detail arrived and which key-0 detail to copy from
            // if it did not; with several key-0 details the last one wins.
            bool hasTsuikaGenbaKanzan = false;
            UdtIOMeisaiDetail tsuikaDetail = null; // 新規行を作成時に摘要のみ追加現場換算に入力するため必要

            //WebServiceからSqlServerで処理する明細データ一覧を取得
            IList<UdtIOMeisaiDetail> detailList = GetMeisaiDetailListFast(kihon, wsData);
            // Details are taken in list order, and a later detail with the same MOTO_TEI_KBN
            // overwrites the earlier entries under that key.
            for (int detailIndex = 0; detailIndex < detailList.Count; detailIndex++)
            {
                UdtIOMeisaiDetail detail = detailList[detailIndex];

                // A detail without a process code is skipped, as the notes builder does.
                if (!detail.MOTO_TEI_KBN.HasValue) continue;
                int key = detail.MOTO_TEI_KBN.Value;
                if (key == 90) hasTsuikaGenbaKanzan = true;//追加現場換算有
                if (key == 0) tsuikaDetail = detail; // 追加データを基本工程とする。

                row.MeisaiDetail[key] = detail;

                #region 摘要
                // Tekiyo names are joined with Environment.NewLine, so a process with lines "A"
                // and "B" yields "A\r\nB" on Windows and index ends at 2.
                IList<UdtIOMeisaiTekiyo> tekiyoList = GetMeisaiTekiyoListFast(detail, wsData);
                StringBuilder list = new StringBuilder();
                int index = 0;
                for (int j = 0; j < tekiyoList.Count; j++)
                {
                    if (index > 0)
                    {
                        list.Append(Environment.NewLine);
                    }
                    list.Append(tekiyoList[j].TEKIYO_NM);
                    index++;
                }
                // The joined text is wrapped with its process key, meisai numbers and item name so
                // that an edit raised through VmSplit_PropertyChanged can be traced back to the
                // TEKIYO_NM column of this process.
                VmSplitValue sp = new VmSplitValue(key, list.ToString());
                row.Tekiyo[key] = sp;
                #region テキストボックスで入力可能にするための実装
                sp.No = kihon.MEISAI_NO;              // 明細No
                sp.KariNo = kihon.KARI_MEISAI_NO;      // 仮明細No
                sp.ItemName = "TEKIYO_NM";                 // 項目名
                sp.MotoTeiKbn = key;                       // 元の工程区分
                sp.PropertyChanged += VmSplit_PropertyChanged;
                #endregion
                #endregion

                // Each process gets its own custom-input model, initialized from both the meisai
                // and the detail, separate from the row-level CustomInputInf.
                VmCustomInputMeisai customInput = new VmCustomInputMeisai();
                initVmCustom(customInput, kihon, detail);
                customInput.PropertyChanged += VmCustomInputMeisai_PropertyChanged;
                row.CustomInput[key] = customInput;

                // rowHeightCount is not reset per detail, so each key records the largest count
                // seen so far: tekiyo counts 2, 1, 3 in order store 2, 2, 3.
                if (index > rowHeightCount)
                {
                    rowHeightCount = index;
                }

                row.RowHeightCount[key] = rowHeightCount;
            }

            #region 明細行に追加現場換算がない場合、追加現場換算の行を作る
            // Runs only when a key-0 detail exists and no key-90 detail was read; a meisai lacking
            // key 0 gets no key-90 entry.
            if (!hasTsuikaGenbaKanzan && tsuikaDetail != null)
            {
                int key = 90;
                // The synthesized detail copies only the BUKEN_NO and create/update audit fields
                // from the key-0 detail; other fields keep their defaults.
                UdtIOMeisaiDetail detail = new UdtIOMeisaiDetail();
                detail.MOTO_TEI_KBN = 90;
                detail.BUKEN_NO = tsuikaDetail.BUKEN_NO;
                detail.CREATE_DT = tsuikaDetail.CREATE_DT;
                detail.CREATE_LOGIN_ID = tsuikaDetail.CREATE_LOGIN_ID;
                detail.UPDATE_DT = tsuikaDetail.UPDATE_DT;
                detail.UPDATE_LOGIN_ID = tsuikaDetail.UPDATE_LOGIN_ID;

                row.MeisaiDetail[key] = detail;

                #region 摘要
                // The tekiyo list is looked up for the synthesized detail the same way as for a
                // read one, and its names are joined exactly as in the main loop.
                IList<UdtIOMeisaiTekiyo> tekiyoList = GetMeisaiTekiyoListFast(detail, wsData); ;
                StringBuilder list = new StringBuilder();
                int index = 0;
                foreach (UdtIOMeisaiTekiyo kv in tekiyoList)
                {
                    if (index > 0) list.Append(Environment.NewLine);
                    list.Append(kv.TEKIYO_NM);
                    index++;
                }
                VmSplitValue sp = new VmSplitValue(key, list.ToString());
                row.Tekiyo[key] = sp;
                sp.No = kihon.MEISAI_NO;              // 明細No
                sp.KariNo = kihon.KARI_MEISAI_NO;      // 仮明細No
                sp.ItemName = "TEKIYO_NM";                 // 項目名
                sp.MotoTeiKbn = key;                       // 元の工程区分
                sp.PropertyChanged += VmSplit_PropertyChanged;
                #endregion

                VmCustomInputMeisai customInput = new VmCustomInputMeisai();
                initVmCustom(customInput, kihon, detail);
                customInput.PropertyChanged += VmCustomInputMeisai_PropertyChanged;
                row.CustomInput[key] = customInput;

                // Shares the running maximum, so the key-90 height is at least the largest height
                // recorded for the earlier keys.
                if (index > rowHeightCount) rowHeightCount = index;
                row.RowHeightCount[key] = rowHeightCount;
            }
            #endregion

            // 以下算出値をセット
            foreach (KeyValuePair<string, UdtMstKeisanPattern> keisanCol in KeisanColList)
            {
                // 明細行への算出値セット
                setCalcurateValue_ForBigData(keisanCol.Key, row, keisanCol.Value);
            }

            return row;
        }

        /// <summary>
        /// 大量データ向け「単価を摘要行へ転記」ボタン押下用データ作成処理
        /// </summary>
        /// <param name="Kihon"></param>
        /// <param name="dicColTekiyo"></param>
        /// <returns></returns>
        public IEnumerable<VmMeisaiView> CreateMeisaiViewByTekiyo_ForBigData(UdtIOMeisaiInf kihon, Dictionary<int?, UdtIOColumnPatternDetail> dicColTekiyo, WsMeisaiData wsData)
        {
            // 摘要リストを生成する。詳細は下記参照。
            IList<VmMeisaiView> returnList = new List<VmMeisaiView>();

            //WebServiceからSqlServerで処理する明細データ一覧を取得
            IList<UdtIOMeisaiDetail> detailList = GetMeisaiDetailListFast(kihon, wsData);

            // VmMeisaiView リストを生成する
            // 最大の摘要行数を取得する
            int maxTekiyoGyo = 0;
            // Groups this meisai's tekiyo by process key, found by MEISAI_NO and KARI_MEISAI_NO,
            // only to size the row list before any detail is processed.
            Dictionary<int, List<UdtIOMeisaiTekiyo>> tekiyoListDicMotoTei = GetMeisaiTekiyoListDicMotoTeiFast(kihon.MEISAI_NO, kihon.KARI_MEISAI_NO, wsData);

            foreach (KeyValuePair<int, List<UdtIOMeisaiTekiyo>> kvp in tekiyoListDicMotoTei)
            {
                // 摘要行数を数える
                int tekiyoGyoCount = kvp.Value.Count;

                // 摘要行が登録より多いなら登録
                if (tekiyoGyoCount > maxTekiyoGyo) maxTekiyoGyo = tekiyoGyoCount;
            }

            // 最大摘要行数が０の場合、１に補正しとく
            if (maxTekiyoGyo < 1) maxTekiyoGyo = 1;

            // Creates one "T" row per tekiyo line index; with processes holding 3 and 1 lines,
            // three rows are built, and at least one when there is no tekiyo.
            for (int tekiyoGyoIndex = 0; tekiyoGyoIndex < maxTekiyoGyo; tekiyoGyoIndex++)
            {
                VmMeisaiView oyaMeisai = new VmMeisaiView(ViewModel.MototeiList, "N");
                oyaMeisai.KanriRowState = "D";
                oyaMeisai.KanriRowType = "T";
                oyaMeisai.KanriNo = getKanriNo(kihon);
                oyaMeisai.KanriRowEdaban = 0;
                oyaMeisai.OyaUchiwakeNo = kihon.UCHIWAKE_NO;

                returnList.Add(oyaMeisai);
            }

            // The first row is the parent; it alone receives the meisai, the details, the custom
            // inputs and the row heights.
            int oyaIndex = 0;

            // Unlike the single-row builder, a KARAGYO_FLG row explicitly gets a null row type
            // instead of keeping "T".
            if (kihon.KARAGYO_FLG != true) returnList[oyaIndex].KanriRowType = "M";
            else returnList[oyaIndex].KanriRowType = null;

            int rowHeightCount = 1;
            returnList[oyaIndex].RowHeightCount = new Dictionary<int?, int>();

            // 明細データのセット
            returnList[oyaIndex].MeisaiKihon = kihon;

            // 明細の付加情報
            returnList[oyaIndex].MeisaiDALRIVOBiko = getMeisaiDALRIVOBikoList(getKanriNo(kihon), wsData.MeisaiDALRIVOBikoList);

            // 引用元情報の属性区分情報を生成
            SetInfToZokuseiKbn(returnList[oyaIndex]);

            // カスタム行入力情報
            initVmCustom(returnList[oyaIndex].CustomInputInf, kihon);
            // Removing before adding keeps the handler from being subscribed twice on the same
            // object.
            returnList[oyaIndex].CustomInputInf.PropertyChanged -= VmCustomInputMeisai_PropertyChanged;
            returnList[oyaIndex].CustomInputInf.PropertyChanged += VmCustomInputMeisai_PropertyChanged;

            bool hasTsuikaGenbaKanzan = false;
            UdtIOMeisaiDetail tsuikaDetail = null; // 新規行を作成時に摘要のみ代入するため必要

            for (int detailIndex = 0; detailIndex < detailList.Count; detailIndex++)
            {
                UdtIOMeisaiDetail detail = detailList[detailIndex];
                if (!detail.MOTO_TEI_KBN.HasValue) continue;

                int key = detail.MOTO_TEI_KBN.Value;

                // ビューモデルに工程別収納する
                VmMeisaiView info = returnList[oyaIndex];

                // 工程区分別に情報を収める
                info.MeisaiDetail[key] = detail;

                if (key == 90) hasTsuikaGenbaKanzan = true;//追加現場換算有
                if (key == 0) tsuikaDetail = detail; // 追加データを基本工程とする。

                // Reads the custom-input entry that already exists in the parent row for this key
                // instead of creating a new one.
                VmCustomInputMeisai customInput = info.CustomInput[key];
                initVmCustom(customInput, kihon, detail);
                // Detach then attach, so the handler stays attached exactly once even if the entry
                // already had it.
                customInput.PropertyChanged -= VmCustomInputMeisai_PropertyChanged;
                customInput.PropertyChanged += VmCustomInputMeisai_PropertyChanged;

                // 該当工程の列がない場合は摘要を収めない
                if (dicColTekiyo.ContainsKey(key) == false) continue;

                #region 摘要
                // Only processes that have a tekiyo column in dicColTekiyo reach here; for them
                // line i goes to row i, so 3 lines for key 0 fill rows 0 to 2 and 1 line for key
                // 10 fills row 0 only.
                IList<UdtIOMeisaiTekiyo> tekiyoList = GetMeisaiTekiyoListFast(detail, wsData);

                if (tekiyoList != null)
                {
                    int tekiyoGyoSuu = tekiyoList.Count;

                    // 不足分をViewModelを拡張し、数合わせする
                    while (returnList.Count < tekiyoGyoSuu)
                    {
                        VmMeisaiView newRow = new VmMeisaiView(ViewModel.MototeiList, "N");
                        newRow.KanriRowState = "D";
                        newRow.KanriRowType = "T";
                        newRow.KanriNo = getKanriNo(kihon);
                        newRow.KanriRowEdaban = 0;
                        newRow.OyaUchiwakeNo = kihon.UCHIWAKE_NO;

                        returnList.Add(newRow);
                    }

                    // Rows are appended when a process has more lines than the current list,
                    // although the pre-count normally makes the list long enough already.
                    for (int i = 0; i < tekiyoGyoSuu; i++)
                    {
                        // 摘要情報を収める
                        returnList[i].MeisaiTekiyo[key] = tekiyoList[i];
                    }
                }

                // 行数カウント
                if (!returnList[oyaIndex].RowHeightCount.ContainsKey(key))
                    returnList[oyaIndex].RowHeightCount.Add(key, rowHeightCount);
                #endregion
            }

            #region 明細行に追加現場換算がない場合、追加現場換算の行を作る
            // Same key-0 to key-90 synthesis as the single-row builder, but its tekiyo is spread
            // without checking dicColTekiyo for key 90.
            if (!hasTsuikaGenbaKanzan && tsuikaDetail != null)
            {
                int key = 90;
                UdtIOMeisaiDetail detail = new UdtIOMeisaiDetail();
                detail.MOTO_TEI_KBN = 90;
                detail.BUKEN_NO = tsuikaDetail.BUKEN_NO;
                detail.CREATE_DT = tsuikaDetail.CREATE_DT;
                detail.CREATE_LOGIN_ID = tsuikaDetail.CREATE_LOGIN_ID;
                detail.UPDATE_DT = tsuikaDetail.UPDATE_DT;
                detail.UPDATE_LOGIN_ID = tsuikaDetail.UPDATE_LOGIN_ID;

                VmMeisaiView info = returnList[oyaIndex];

                info.MeisaiDetail[key] = detail;

                VmCustomInputMeisai customInput = info.CustomInput[key];
                initVmCustom(customInput, kihon, detail);
                customInput.PropertyChanged -= VmCustomInputMeisai_PropertyChanged;
                customInput.PropertyChanged += VmCustomInputMeisai_PropertyChanged;

                #region 摘要
                // The synthesized detail's tekiyo lines are distributed across the rows by line
                // index in the same way as the read details.
                IList<UdtIOMeisaiTekiyo> tekiyoList = GetMeisaiTekiyoListFast(detail, wsData);

                if (tekiyoList != null)
                {
                    int tekiyoGyoSuu = tekiyoList.Count;

                    // 不足分をViewModelを拡張し、数合わせする
                    while (returnList.Count < tekiyoGyoSuu)
                    {
                        VmMeisaiView newRow = new VmMeisaiView(ViewModel.MototeiList, "N");
                        newRow.KanriRowState = "D";
                        newRow.KanriRowType = "T";
                        newRow.KanriNo = getKanriNo(kihon);
                        newRow.KanriRowEdaban = 0;
                        newRow.OyaUchiwakeNo = kihon.UCHIWAKE_NO;

                        returnList.Add(newRow);
                    }

                    for (int i = 0; i < tekiyoGyoSuu; i++)
                    {
                        // 摘要情報を収める
                        returnList[i].MeisaiTekiyo[key] = tekiyoList[i];
                    }
                }

                // 行数カウント
                if (!returnList[oyaIndex].RowHeightCount.ContainsKey(new int?(key))) returnList[oyaIndex].RowHeightCount.Add(key, rowHeightCount);
                #endregion
            }
            #endregion

            // 明細データのセット
            foreach (var row in returnList)
            {
                // 摘要テキストへのセット
                foreach (KeyValuePair<int, UdtIOMeisaiTekiyo> item in row.MeisaiTekiyo)
                {
                    // Runs after every row is filled, so tekiyo from both read and synthesized
                    // details are initialized against the meisai.
                    initUdtTekiyo(kihon, item.Value);
                }
            }

            // 算出値をセット
            foreach (KeyValuePair<string, UdtMstKeisanPattern> keisanCol in KeisanColList)
            {
                // Calculated values are set on the parent row only; the tekiyo rows after it
                // receive none.
                setCalcurateValue_ForBigData(keisanCol.Key, returnList[0], keisanCol.Value);
            }

            // The first element is the parent meisai row and the rest carry only tekiyo lines by
            // index.
            return returnList; //返却用リストを返す
        }
        #endregion
    }
}
