/*
 * Turns one UdtIOUchiwakeInf record and its detail and tekiyo records into VmUchiwakeView rows.
 * createUchiwakeViewBySingle puts everything in one row. For each MOTO_TEI_KBN key it stores the
 * detail, a newline-joined tekiyo text, a custom-input object and a row-height count. It also adds
 * a key-90 entry when the data has key 0 but no key 90. createUchiwakeViewByTekiyo instead spreads
 * tekiyo records over several title rows and keeps detail data on the first row only. Both attach
 * the same PropertyChanged handlers, then fill calculated columns from KeisanColList and run
 * tsuboTankaSetting on the first row.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using System.Windows;
using K_ESCOMPASS_COMMON_LIB.DataObject;
using System.Data;

namespace K_ESCOMPASS_CLIENT.Model
{
    /// <summary>
    /// 見積データをコントロールするクラス
    /// </summary>
    public partial class E010_MitsumoriDataControl
    {
        #region メソッド
        // E010_00_113で使用(1行のみを取得)
        /// <summary>
        ///内訳データの追加
        /// </summary>
        /// <param name="kihon">内訳基本情報</param>
        private VmUchiwakeView createUchiwakeViewBySingle(UdtIOUchiwakeInf kihon)
        {
            //管理NOとの紐づけ
            VmUchiwakeView viewModel = new VmUchiwakeView();

            //存在しない新規行
            viewModel.KanriRowState = "D";
            // getKanriNo must run before the biko lookup just below, which is keyed by this
            // KanriNo.
            viewModel.KanriNo = this.getKanriNo(kihon);

            viewModel.KanriRowEdaban = 0; // 存在しない新規行でも0作成しておく

            //備考
            //基本情報と同じ
            viewModel.UchiwakeDALRIVOBiko = this.getUchiwakeDALRIVOBikoList(viewModel.KanriNo);

            //集計行フラグの判定、集計かどうか判定し、設定
            if (kihon.KARAGYO_FLG == false || kihon.KARAGYO_FLG == null ) viewModel.KanriRowType = "M";

            // rowCount is never reset inside the loop, so each key's RowHeightCount is the largest
            // tekiyo count seen so far, at least 1; with per-key counts 0, 3, 2 in loop order the
            // stored heights are 1, 3, 3.
            int rowCount = 1; //テナントを取り出した場合のRowHeightCountがデフォルトで「1」になっている

            viewModel.RowHeightCount = new Dictionary<int?, int>();

            //基本情報
            viewModel.UchiwakeKihon = kihon;

            //属性区分フラグの付け替え
            this.SetInfToZokuseiKbn(viewModel);

            //諸経費情報
            bool isShokeihi3PlusAdd = false; //諸経費3以上が存在するか
            // Keeps the key-0 detail so that a key-90 entry can be built from it after the loop
            // when no key-90 detail was loaded.
            UdtIOUchiwakeDetail shoKeihi3Detail = null;
            //今回の明細のデータを取得し、画面レイアウト用DictionaryCollection作成
            foreach (UdtIOUchiwakeDetail detailRecord in this.GetUchiwakeDetailList(kihon))
            {
                // MOTO_TEI_KBN.Value throws InvalidOperationException for a detail whose
                // MOTO_TEI_KBN is null; this key indexes every per-column collection filled below.
                int keyId = detailRecord.MOTO_TEI_KBN.Value;

                //諸経費3以上が存在するか確認
                if (keyId == 90)
                {
                    isShokeihi3PlusAdd = true;
                }

                if (keyId == 0)
                {
                    shoKeihi3Detail = detailRecord;
                }


                viewModel.UchiwakeDetail.Add(keyId, detailRecord);

                //摘要テーブルの取得
                IEnumerable<UdtIOUchiwakeTekiyo> tekiyoData = this.getUchiwakeTekiyoList(detailRecord);

                //摘要用のKeyValueにDBの摘要データを改行区切りで並べたストリングをセット
                var splitValue = new StringBuilder();
                foreach (UdtIOUchiwakeTekiyo tekiyo in tekiyoData)
                {
                    // AppendLine adds a newline after every name, including the last, so names A
                    // and B give A, newline, B, newline.
                    splitValue.AppendLine(tekiyo.TEKIYO_NM);
                }
                VmSplitValue value = new VmSplitValue(keyId, splitValue.ToString());
                viewModel.Tekiyo.Add(keyId, value);

                // 摘要欄にレコードがある場合、最後の改行を削除
                if (tekiyoData.Count() > 0)
                {
                    // Removes the last two characters, the trailing carriage return and line feed
                    // of the Windows newline, so three names give three lines with no empty fourth
                    // line.
                    value.SplitValue = value.SplitValue.Remove(value.SplitValue.Length - 2);
                }
                // ""を免れた場合、nullに置き換える
                if (value.SplitValue == string.Empty) value.SplitValue = null;
                // 合計項目クリアのフラグ埋める
                value.No = kihon.UCHIWAKE_NO;
                value.KariNo = kihon.KARI_UCHIWAKE_NO;
                // フォーカスの当て先
                value.ItemName = "TEKIYO_NM";
                value.MotoTeiKbn= keyId;

                // イベント重複しないように一度切る
                value.PropertyChanged -= VmSplit_PropertyChanged;
                // Removing before adding keeps at most one subscription of the handler on this
                // value.
                value.PropertyChanged += VmSplit_PropertyChanged;

                //独自テーブルの取得
                viewModel.CustomInput.Add(keyId, new VmCustomInputUchiwake());
                // initVmCustom fills the new custom-input object from both the header record and
                // this detail record.
                initVmCustom(viewModel.CustomInput[keyId], kihon, detailRecord);

                // イベント重複しないように一度切る
                viewModel.CustomInput[keyId].PropertyChanged -= VmCustomInputUchiwake_PropertyChanged;
                viewModel.CustomInput[keyId].PropertyChanged += VmCustomInputUchiwake_PropertyChanged;

                //行数を数える(一時変数)
                int tmpCount;
                tmpCount = tekiyoData.Count();
                //大きい値が入ったら、代入する
                if (tmpCount > rowCount)
                {
                    rowCount = tmpCount;
                }
                // The height recorded for this key is the running maximum, not this key's own
                // tekiyo count.
                viewModel.RowHeightCount.Add(keyId, rowCount);
            }

            // 諸経費３以上がなかった場合
            if (!isShokeihi3PlusAdd && shoKeihi3Detail != null)
            {
                // シート内では90で扱っている、しかしDB上は０で表現する
                int keyValue = 90;

                // The synthesized key-90 detail copies only BUKEN_NO and the create/update fields
                // from the key-0 detail; all other fields keep the defaults of a new
                // UdtIOUchiwakeDetail.
                UdtIOUchiwakeDetail shoKeihi3DefaultDetail = new UdtIOUchiwakeDetail();
                shoKeihi3DefaultDetail.MOTO_TEI_KBN = 90;

                shoKeihi3DefaultDetail.BUKEN_NO = shoKeihi3Detail.BUKEN_NO;
                shoKeihi3DefaultDetail.CREATE_DT = shoKeihi3Detail.CREATE_DT;
                shoKeihi3DefaultDetail.CREATE_LOGIN_ID = shoKeihi3Detail.CREATE_LOGIN_ID;
                shoKeihi3DefaultDetail.UPDATE_DT = shoKeihi3Detail.UPDATE_DT;
                shoKeihi3DefaultDetail.UPDATE_LOGIN_ID = shoKeihi3Detail.UPDATE_LOGIN_ID;
                viewModel.UchiwakeDetail.Add(keyValue, shoKeihi3DefaultDetail);

                //摘要テーブルの取得
                IEnumerable<UdtIOUchiwakeTekiyo> tekiyoData = this.getUchiwakeTekiyoList(shoKeihi3DefaultDetail);

                //摘要用のKeyValueにDBの摘要データを改行区切りで並べたストリングをセット
                var splitValue = new StringBuilder();
                // Tekiyo records are looked up for the synthesized detail, so the key-90 text is
                // whatever getUchiwakeTekiyoList returns for it, or null when that is empty.
                foreach (UdtIOUchiwakeTekiyo tekiyo in tekiyoData)
                {
                    splitValue.AppendLine(tekiyo.TEKIYO_NM);
                }
                VmSplitValue value = new VmSplitValue(keyValue, splitValue.ToString());
                viewModel.Tekiyo.Add(keyValue, value);

                // 摘要欄にレコードがある場合、最後の改行を削除
                if (tekiyoData.Count() > 0)
                {
                    value.SplitValue = value.SplitValue.Remove(value.SplitValue.Length - 2);
                }
                // ""を免れた場合、nullに置き換える
                if (value.SplitValue == string.Empty) value.SplitValue = null;
                // 合計項目クリアのフラグ埋める
                value.No = kihon.UCHIWAKE_NO;
                value.KariNo = kihon.KARI_UCHIWAKE_NO;
                // フォーカスの当て先
                value.ItemName = "TEKIYO_NM";
                value.MotoTeiKbn = keyValue;

                // イベント重複しないように一度切る
                value.PropertyChanged -= VmSplit_PropertyChanged;
                value.PropertyChanged += VmSplit_PropertyChanged;

                //独自テーブルの初期化
                viewModel.CustomInput.Add(keyValue, new VmCustomInputUchiwake());
                initVmCustom(viewModel.CustomInput[keyValue], kihon, shoKeihi3DefaultDetail);

                // イベント重複しないように一度切る
                viewModel.CustomInput[keyValue].PropertyChanged -= VmCustomInputUchiwake_PropertyChanged;
                viewModel.CustomInput[keyValue].PropertyChanged += VmCustomInputUchiwake_PropertyChanged;

                //行数を数える(一時変数)
                int tmpCount;
                tmpCount = tekiyoData.Count();
                //大きい値が入ったら、代入する
                if (tmpCount > rowCount)
                {
                    rowCount = tmpCount;
                }
                // The key-90 height continues the same running maximum that the main loop left in
                // rowCount.
                viewModel.RowHeightCount.Add(keyValue, rowCount);
            }

            // 計算列のデータ格納
            foreach (KeyValuePair<string, UdtMstKeisanPattern> record in this.KeisanColList)
            {
                // Calculated columns are filled only after every detail, tekiyo and custom-input
                // entry has been added to the view model.
                setCalcurateValue(record.Key, viewModel, record.Value);
            }

            // 坪単価計の計算
            tsuboTankaSetting(viewModel);

            return viewModel;
        }

        // E010_00_113で使用（複数行取得）
        /// <param name="kihon">内訳基本情報</param>
        private IEnumerable<VmUchiwakeView> createUchiwakeViewByTekiyo(UdtIOUchiwakeInf kihon)
        {
            //管理NOとの紐づけ
            IList<VmUchiwakeView> retView = new List<VmUchiwakeView>();

            //今回の明細のデータを取得し、画面レイアウト用DictionaryCollection作成
            IEnumerable<UdtIOUchiwakeDetail> detailList = this.GetUchiwakeDetailList(kihon);
            // Visible TEKIYO_NM columns of the column pattern, keyed by COL_3_ID; those keys are
            // matched against MOTO_TEI_KBN below, and ToDictionary throws if two visible columns
            // share a COL_3_ID.
            Dictionary<int?, UdtIOColumnPatternDetail> tekiyoInf = ColPatternDetailList.Where(A => (A.COL_1_ID == "UdtIOUchiwakeTekiyo"
                             && A.COL_2_ID == "TEKIYO_NM"
                             && A.COL_HIDDEN_FLG == false)).ToList().ToDictionary(A => A.COL_3_ID, A => A);

            //摘要行は、摘要行連番の最大個数分作成する。
            int tekiyoCount = 0;
            foreach (KeyValuePair<int?, UdtIOColumnPatternDetail> colTekiyo in tekiyoInf)
            {
                // tekiyoCount ends as the largest number of tekiyo records this uchiwake has under
                // any single visible column; 3 records for column 1 and 1 for column 2 give 3.
                int tekiyoSerchCount = UchiwakeData.UchiwakeTekiyoList.Where(
                    (UdtIOUchiwakeTekiyo A) => {
                        return (A.UCHIWAKE_NO == kihon.UCHIWAKE_NO
                         && A.KARI_UCHIWAKE_NO == kihon.KARI_UCHIWAKE_NO
                         && A.MOTO_TEI_KBN == colTekiyo.Key);

                    }).Count();

                if (tekiyoSerchCount > tekiyoCount)
                {
                    tekiyoCount = tekiyoSerchCount; //グローバル用に入れて、ループを抜けた段階でセットする
                }
            }

            //タイトル部分
            do
            {
                // The do-while adds a row before testing, so at least one row exists even when
                // tekiyoCount is 0; otherwise exactly tekiyoCount rows are made, all typed T with
                // the same KanriNo and edaban 0.
                VmUchiwakeView viewModel = new VmUchiwakeView(this.ViewModel.MototeiList, "N");

                //存在しない新規行
                viewModel.KanriRowState = "D";
                viewModel.KanriRowType = "T";
                viewModel.KanriNo = this.getKanriNo(kihon);

                viewModel.KanriRowEdaban = 0; // 存在しない新規行でも0作成しておく

                //備考
                viewModel.UchiwakeDALRIVOBiko = this.getUchiwakeDALRIVOBikoList(viewModel.KanriNo);

                retView.Add(viewModel);
            } while (retView.Count() < tekiyoCount);

            //基本情報
            int baseIndex = 0;
            //集計行フラグの判定、集計かどうか判定し、設定
            if (kihon.KARAGYO_FLG == false || kihon.KARAGYO_FLG == null ) retView[baseIndex].KanriRowType = "M";
            else retView[baseIndex].KanriRowType = null;
        
            // rowCount is never raised in this method, so each visible key gets a height of 1 on
            // the first row; the extra tekiyo lines appear as extra rows instead.
            int rowCount = 1; //テナントを取り出した場合のRowHeightCountがデフォルトで「1」になっている
            retView[baseIndex].RowHeightCount = new Dictionary<int?, int>();

            // Only the first row receives UchiwakeKihon, the row type, row heights, attribute
            // flags and detail data; later rows hold only tekiyo entries.
            retView[baseIndex].UchiwakeKihon = kihon;

            retView[baseIndex].UchiwakeDALRIVOBiko = getUchiwakeDALRIVOBikoList(getKanriNo(kihon)); // 備考はElementAtで取ってくるので、資料類の備考をセットしておく

            //属性区分フラグの付け替え
            this.SetInfToZokuseiKbn(retView[baseIndex]);

            //明細部
            foreach (UdtIOUchiwakeDetail detailRecord in detailList)
            {
                // Indexer assignment replaces an earlier detail with the same MOTO_TEI_KBN instead
                // of throwing.
                int keyValue = detailRecord.MOTO_TEI_KBN.Value;
                //ローカル摘要辞書データに紐づく明細データをセットする
                retView[baseIndex].UchiwakeDetail[keyValue] = detailRecord;

                //独自テーブルの初期化
                VmCustomInputUchiwake customInput = retView[baseIndex].CustomInput[keyValue];
                // The custom-input object is read from the row's existing CustomInput entry and
                // initialised in place.
                initVmCustom(customInput, kihon, detailRecord);

                // イベント重複しないように一度切る
                customInput.PropertyChanged -= VmCustomInputUchiwake_PropertyChanged;
                customInput.PropertyChanged += VmCustomInputUchiwake_PropertyChanged;

                //摘要辞書から該当摘要行区分に紐づく摘要名称テーブルの取得
                if (tekiyoInf.ContainsKey(keyValue))
                {
                    IEnumerable<UdtIOUchiwakeTekiyo> tekiyoData = this.getUchiwakeTekiyoList(detailRecord);
                    for (int i = 0; i < tekiyoData.Count(); i++)
                    {
                        // The i-th tekiyo record of this key goes to row i, so 3 records for key 1
                        // land one each on rows 0, 1 and 2; keys absent from tekiyoInf get no
                        // tekiyo entries.
                        retView[i].UchiwakeTekiyo[keyValue] = tekiyoData.ElementAt(i);
                    }
                    retView[baseIndex].RowHeightCount.Add(keyValue, rowCount);
                }
            }

            //-- COLLECT "KuchiwakeTekiyo" of all from using "Kihon"
            #region collect "KuchiwakeTekiyo"

            foreach (VmUchiwakeView viewModel in retView)
            {
                foreach (KeyValuePair<int, UdtIOUchiwakeTekiyo> item in viewModel.UchiwakeTekiyo)
                {
                    // initUdtTekiyo runs on every tekiyo entry of every row only after all rows
                    // are filled, always with the same header record.
                    initUdtTekiyo(kihon, item.Value);
                }
            }


            #endregion


            #region title Colums

            // 計算列のデータ格納
            foreach (KeyValuePair<string, UdtMstKeisanPattern> record in this.KeisanColList)
            {
                // Calculated columns and tsuboTankaSetting use only the first row, the one that
                // holds the detail data.
                setCalcurateValue(record.Key, retView[0], record.Value);
            }
            #endregion


            // 坪単価計の計算
            tsuboTankaSetting(retView[0]);

            // Rows are returned in order: the data-carrying first row, then any tekiyo-only rows.
            return retView;
        }
        #endregion
    }
}
