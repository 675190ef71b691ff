// Detail information read (F10_MeisaiInfoRead).
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using SYMETEC_COMMON_LIB.DataObject.UserDataType;
using SYMETEC_COMMON_LIB.Utility;
using K_ESCOMPASS_CLIENT.Model;
using K_ESCOMPASS_CLIENT_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
using SHORI_MODE = K_ESCOMPASS_CLIENT.Model.E010_MitsumoriCommon.SHORI_MODE;
using TotalKingaku = K_ESCOMPASS_CLIENT.Model.E010_MitsumoriCommon.TotalKingaku;

namespace K_ESCOMPASS_CLIENT.View
{
    public partial class E010_MitsumoriPanel : UserControl, INotifyPropertyChanged
    {
        /// <summary>
        /// 明細情報の読込処理
        /// </summary>
        /// <param name="info">検索条件</param>
        /// <param name="uchiwake">内訳情報を格納するポインタ</param>
        /// <returns>異常終了時：false</returns>
        public async Task<bool> F10_MeisaiInfoRead(WsMeisaiSelect info, UdtIOUchiwakeInf uchiwake)
        {
            // index is used only to renumber DISP_NO below.
            WsMeisaiData wsData;
            int index;

            //------------------------
            // 明細データの取得
            //------------------------
            // 明細データ取得処理
            wsData = await this.getMeisaiDataAsync(info);
            // 明細データ取得結果エラー
            if (wsData == null)
            {
                // A failed fetch stops here, before any event handler or calculation state is
                // changed.
                MessageBox.Show(this.Win, K_ESCOMPASS_CLIENT.Resource.Message.EZ999_011, K_ESCOMPASS_CLIENT.Resource.Display.DLG_GET_ERROR,
                    MessageBoxButton.OK, MessageBoxImage.Stop);

                return false;
            }

            // 明細取得ごとに、FJT文字列を結合する。
            wsData = this.setMeisaiDALRIVOBiko(wsData);

            // 衝突によって、残った明細を削除する。
            this.removeSpareMeisaiData(wsData);

            // 内訳データ検索なし
            if(wsData.OyaUchiwakeList.Count() == 0)
            {
                // By this point the FJT text has already been joined and the spare details removed
                // on wsData, but nothing has been stored on the panel yet.
                MessageBox.Show(this.Win, K_ESCOMPASS_CLIENT.Resource.Message.IE010_061, K_ESCOMPASS_CLIENT.Resource.Display.DLG_MESSAGE,
                    MessageBoxButton.OK, MessageBoxImage.Exclamation);

                return false;
            }

            // 再取得内訳情報
            uchiwake = wsData.OyaUchiwakeList.First();

            // 内訳計算イベント追加
            uchiwake.PropertyChanged -= new PropertyChangedEventHandler(this.uchiwakeInf_PropertyChanged);
            // uchiwake is a by-value parameter, so this assignment does not reach the caller.
            // Removing the handler before adding it keeps a single subscription, even when the
            // same object is read again.
            uchiwake.PropertyChanged += new PropertyChangedEventHandler(this.uchiwakeInf_PropertyChanged);

            // 元手歩掛情報
            foreach (var outData in wsData.OyaUchiwakeDetailList)
            {
                // 内訳歩掛計算イベント追加
                outData.PropertyChanged -= new PropertyChangedEventHandler(this.uchiwakeDetail_PropertyChanged);
                // The same single-subscription rule applies to each parent breakdown detail.
                outData.PropertyChanged += new PropertyChangedEventHandler(this.uchiwakeDetail_PropertyChanged);
            }

            // エスコム版のみ（物件情報あり版）
            switch ((App.Current as App).OptionCode)
            {
                // Only the OPT_SHINKI option rewires the property-info handler; other option codes
                // skip it.
                case ClientConstant.OPT_CODE.OPT_SHINKI:
                     this.BukenInfo.PropertyChanged -= new PropertyChangedEventHandler(this.bukenInf_PropertyChanged);
                     this.BukenInfo.PropertyChanged += new PropertyChangedEventHandler(this.bukenInf_PropertyChanged);
            	    break;
            }

            // 計算クラスからイベント削除
            this.delEventVmCalc(this.MitsumoriCalc.MeisaiCalc);
            // Handlers come off the current calc objects before they are replaced. After the
            // replacement, MeisaiCalc is a new VmMeisaiCalc built from wsData and UchiwakeCalc is
            // null.
            this.delEventVmCalc(this.MitsumoriCalc.UchiwakeCalc);

            //------------------------------
            // 明細情報に、データをセットする。
            //------------------------------

            // 明細計算クラスを、新しく情報が取得できるようにする。
            this.MitsumoriCalc.MeisaiCalc = new VmMeisaiCalc(wsData);

            // 明細計算クラスに、会社リストを格納する。
            this.MitsumoriCalc.KaiList = wsData.MeisaiKaiList != null ? wsData.MeisaiKaiList.ToList() : new List<UdtUchiwakemeisaiKaiJugde>();

            // 内訳計算クラスは、空にしておく。
            this.MitsumoriCalc.UchiwakeCalc = null;

            // 明細画面更新フラグを、FALSEにしておく
            this.MitsumoriCalc.DataUpdateFlg = false;

            // 摘要画面更新フラグを、FALSEにしておく
            this.MitsumoriCalc.TekiyoUpdateFlg = false;

            // 会社行削除フラグをFALSEにしておく。
            this.MitsumoriCalc.KaiDeleteFlg = false;

            // 見積書の明細情報（業者別見積のみ返却値が異なる）
            var meisai = wsData.MeisaiList;
            // Outside GYOUSHABETSU mode, rows with ROUND_FLG set are dropped and the rest are
            // sorted by DISP_NO. In GYOUSHABETSU mode the list is used as returned.
            if (this.ShoriMode != SHORI_MODE.GYOUSHABETSU)
            {
                meisai = wsData.MeisaiList.Where(x => x.ROUND_FLG == false).OrderBy(x => x.DISP_NO).ToList();
            }

            // 画面表示のインデックス（E021で使用）
            for (index = 0; index < meisai.Count(); index++)
            {
                // DISP_NO is renumbered from 1 in that order. For example, rows numbered 3, 7 and
                // 10 become 1, 2 and 3.
                meisai.ElementAt(index).DISP_NO = index + 1;
            }

            //------------------------------
            // 最終的な元手金額を「総額表示」で、計算する。
            //------------------------------
            Parallel.Invoke(
                // 排他に使用
                () => this.originalMeisaiKihon = CommonUtility.DeepCopy(wsData.MeisaiList),
                () => this.originalMeisaiDetail = E010_MitsumoriCommon.CopyMeisaiDetailByTask(wsData.MeisaiDetailList),
                () => this.originalMeisaiTekiyo = E010_MitsumoriCommon.CopyMeisaiTekiyoByTask(wsData.MeisaiTekiyoList)
                );

            //-----------------------------------------------
            // 元手歩掛のデータ作成
            //-----------------------------------------------
            // 内訳歩掛のデータ取得時
            // 歩掛の値をディープコピーしておく。（変更前の歩掛取得に使用する）
            if (wsData.OyaBaisuList.Count() == 0)
            {
                // 元手歩掛情報
                this.oyaUchiwakeBaisu = new Dictionary<int?, UdtUchiwakeMeisaiBaisu>();

                // When no rate rows come back, each MototeiList kbn gets a default UCHIWAKE_BAISU
                // of 1. Dictionary.Add throws on a duplicate kbn.
                foreach (var mstu in this.ViewModel.MototeiList)
                {
                    this.oyaUchiwakeBaisu.Add(mstu.HANYO_MEISHO_KBN, new UdtUchiwakeMeisaiBaisu { UCHIWAKE_BAISU = 1 });
                }
            }
            else
            {
                // 内訳歩掛データ取得
                var data = wsData.OyaBaisuList.Where(x => x.UCHIWAKE_BAISU != null || x.MEISAI_BAISU != null).ToArray();

                // Only rows with at least one rate set are passed through CnvDec, but the
                // dictionary is then built from the whole OyaBaisuList. ToDictionary throws if a
                // MOTOTEI_KBN repeats.
                foreach (var outData in data)
                {
                    outData.UCHIWAKE_BAISU = this.MitsumoriCalc.CnvDec(outData.UCHIWAKE_BAISU); 
                    outData.MEISAI_BAISU = this.MitsumoriCalc.CnvDec(outData.MEISAI_BAISU);
                }

                // 元手歩掛情報
                this.oyaUchiwakeBaisu =  wsData.OyaBaisuList.ToDictionary(xf => xf.MOTOTEI_KBN, xf => xf);
            }

            // Detail rates from an earlier read are dropped on every read.
            this.oyaMeisaiBaisu.Clear();

            // 画面に表示している元手区分の総額を取得
            this.OldKingaku = new Dictionary<int?, TotalKingaku>();

            // The original copies were filled by Parallel.Invoke, which returns only after all
            // three copies finish. For each kbn, the total starts from GetMeisaiKaisoKingaku. The
            // first KENSHU UCHIWAKE_KG from all parent details is added, or null through CnvDec
            // when there is none. The addition is made only when the total is nonzero, so a total
            // of 0 stays 0.
            foreach (var mstu in this.ViewModel.MototeiList)
            {
                TotalKingaku oldKin;
                decimal? detUchiwakeGaku;

                // 合計金額の生成
                oldKin = new TotalKingaku();
                oldKin.MototeiKbn = mstu.HANYO_MEISHO_KBN;

                // 明細外研修費取得
                oldKin.Kingaku = this.MitsumoriCalc.GetMeisaiKaisoKingaku(this.originalMeisaiKihon, this.originalMeisaiDetail, null, null, oldKin.MototeiKbn);

                // 内訳研修費取得
                detUchiwakeGaku = wsData.OyaUchiwakeDetailList
                    .Where(xf => xf.COST_KBN == InConstant.COST_KBN.KENSHU)
                    .Select(xf => xf.UCHIWAKE_KG).DefaultIfEmpty().First();

                // 研修費は必ずかかることから歩掛が0とは考えられず、
                // また、歩掛を掛けた結果も0になることが考えづらい。
                if (oldKin.Kingaku != 0)
                {
                    // 金額計の場合、内訳研修費を足し込んで表示する。
                    oldKin.Kingaku += this.MitsumoriCalc.CnvDec(detUchiwakeGaku);
                }

                // 総額を保存
                this.OldKingaku.Add(oldKin.MototeiKbn, oldKin);
            }

            // 作成した歩掛データを、計算クラスに格納
            this.MitsumoriCalc.OyaUchiwakeBaisu = this.oyaUchiwakeBaisu;

            // 作成した総額を、計算クラスに格納
            this.MitsumoriCalc.OldKingaku = this.OldKingaku;

            // Runs only after OyaUchiwakeBaisu and OldKingaku are set on the calc object, since
            // the recalculation reads them.
            this.MitsumoriCalc.TateKeisanAllMeisai();

            // 処理終了メッセージ生成タスク
            Task.Run(() => this.finMessageTask());

            // 添の場合は半角スペース明細行を追加する
            if (this.ShoriMode == SHORI_MODE.SHITA_MITSUMORI && wsData.MeisaiList.Count() > 0)
            {
                // finMessageTask was started on the thread pool without an await, so it may still
                // be running. In SHITA_MITSUMORI mode with at least one detail, the
                // blank-contractor row is awaited before the method returns true.
                await this.ShitaMitControl.addNothingGyoshaRecord();
            }

            return true;
        }
    }
}
