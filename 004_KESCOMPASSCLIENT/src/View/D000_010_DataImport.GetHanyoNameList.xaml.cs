/*
 * Loads the lookup lists for the manual data import window from the server and binds them to the
 * window's combo boxes and list boxes. The three Boolean loaders follow one pattern: post through
 * the shared EsHttpClient, parse the status string into that service's status enum, return false
 * on ERROR or on too few rows, and otherwise bind the deserialized rows. The caller can use false
 * to stop processing. getLabelindex instead hands its rows back to the caller, or null on any
 * status other than SUCCESS. The loaders read window and app state (torikomiParameter,
 * App.OptionCode, App.SystemType) and write torikomiCheckList, torikomiCheckListCINET and
 * torikomiParameter.DATA_KEISHIKI.
 */
using IG_CLIENT_CUSTOM;
using BRATEFEN.Utility;
using SYMETEC_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_CLIENT.Common;
using K_ESCOMPASS_CLIENT.Common.Utility;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
using K_ESCOMPASS_CLIENT_LIB.Constant;
using K_ESCOMPASS_CLIENT_LIB.Utility;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Interop;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// 手入力データインポート画面
    /// </summary>
    public partial class D000_010_DataImport : KXamRibbonWindow
    {
        #region プライベート メソッド
        /// <summary>
        /// データ形式の列挙体の取得
        /// </summary>
        /// <returns>true(処理続行） / false(処理中断)</returns>
        private async Task<bool> getHanyoNameList()
        {
            // Both general-name groups, 7000 and 1, come back in one call. They are separated
            // again further down by calling HanyoNameUtility.GetHanyoNameList with the same two
            // codes.
            UdtHanyoNamePrm[] HanyoMeishoListStr = new UdtHanyoNamePrm[] { new UdtHanyoNamePrm(7000), new UdtHanyoNamePrm(1) };

            WsHanyoMeisho obj = new WsHanyoMeisho();

            obj.HanyoMeishoList = HanyoMeishoListStr;
            // The client's option code travels with the request alongside the group list.
            obj.OptionCd = K_ESCOMPASS_CLIENT.Utility.KengenUtility.GetOptionCode();

            //サーバアクセス
            var httpClient = EsHttpClient.Instance;
            HttpResponseMessage response = await httpClient.SendRequestAsync(this, "Z010_HanyoName.svc/GetHanyoNameList", obj);
            var status = ServiceUtility.GetStatus(response);
            // Enum.Parse throws if the status text matches no member of the enum. Only ERROR stops
            // the method here; every other status goes on to deserialization.
            if ((K_ESCOMPASS_COMMON_LIB.Constant.ServiceStatusConstant.Z010_GET_HANYO_NAME_LIST)Enum.Parse(typeof(K_ESCOMPASS_COMMON_LIB.Constant.ServiceStatusConstant.Z010_GET_HANYO_NAME_LIST), status) == K_ESCOMPASS_COMMON_LIB.Constant.ServiceStatusConstant.Z010_GET_HANYO_NAME_LIST.ERROR)
            {
                return false;
            }
            var hanyoNameList = ServiceUtility.GetResponseObject<IEnumerable<UdtHanyoNameRet>>(response);

            //取込方式
            var hanyoNameMotoList = HanyoNameUtility.GetHanyoNameList(hanyoNameList, 1, true);
            // More than one entry is required because the check lists below drop the first entry
            // with Skip(1). For example, 3 entries give 2 check rows, while 1 entry would give
            // none, so this branch returns false instead.
            if (hanyoNameMotoList.Count() > 1)
            {
                // 共通設定から起動した場合は基幹原簿なしはコンボボックス対象外
                if (((App)(Application.Current)).OptionCode == ClientConstant.OPT_CODE.KANRI)
                {
                    // The CMB_URIKAKE_NASI entry is filtered out before anything else is built, so
                    // in KANRI mode it is also absent from the check lists and the CP/ES combos.
                    // motoTei1Nes and motoTei2Nes are bound only in this mode.
                    hanyoNameMotoList = hanyoNameMotoList.Where(x => x.HANYO_MEISHO_KBN != ClientConstant.CMB_URIKAKE_NASI).ToArray();
                    this.motoTei1Nes.ItemsSource = hanyoNameMotoList;
                    this.motoTei2Nes.ItemsSource = hanyoNameMotoList;
                }
                // takeInPlaceList and takeInPlaceList2 share one collection, so they show the same
                // VmCheckList rows.
                torikomiCheckList = new ObservableCollection<VmCheckList>(hanyoNameMotoList.Skip(1).Select(x => new VmCheckList(x)));
                this.takeInPlaceList.ItemsSource = torikomiCheckList;
                this.takeInPlaceList2.ItemsSource = torikomiCheckList;
                // The CINET list gets its own row objects, because each row carries extra display
                // settings that are set in the loop below.
                torikomiCheckListCINET = new ObservableCollection<VmCheckListImportCINET>(hanyoNameMotoList.Skip(1).Select(x => new VmCheckListImportCINET(x)));
                foreach (VmCheckListImportCINET line in torikomiCheckListCINET)
                {
                    // Kbn 0 shows the condition radio buttons and Kbn 1 shows the TXT_RENDO text.
                    // Any other value keeps the row defaults.
                    switch (line.HanyoMeishoKbn)
                    {
                        case 0:
                            line.TorikomiJokenRadioVisible = true;
                            break;
                        case 1:
                            line.TorikomiJokenText = Resource.Display.TXT_RENDO;
                            break;
                        default:
                            break;
                    }
                }
                this.takeInPlaceList3.ItemsSource = torikomiCheckListCINET;
                // All eight CP/ES combos share the unfiltered-by-Skip array, so index 0 here is
                // the entry that the check lists leave out.
                this.motoTei1CP.ItemsSource = hanyoNameMotoList;
                this.motoTei1ES.ItemsSource = hanyoNameMotoList;
                this.motoTei2CP.ItemsSource = hanyoNameMotoList;
                this.motoTei2ES.ItemsSource = hanyoNameMotoList;
                this.motoTei3CP.ItemsSource = hanyoNameMotoList;
                this.motoTei3ES.ItemsSource = hanyoNameMotoList;
                this.motoTei4CP.ItemsSource = hanyoNameMotoList;
                this.motoTei4ES.ItemsSource = hanyoNameMotoList;
                // The default CP selections depend on the option code. KANRI selects index 1 for
                // the first combo and 0 for the rest. ALL selects 1, 2, 3 and 4 in order.
                switch (((App)(Application.Current)).OptionCode)
                {
                    case ClientConstant.OPT_CODE.KANRI:
                        this.motoTei1CP.SelectedIndex = 1;
                        this.motoTei2CP.SelectedIndex = 0;
                        this.motoTei3CP.SelectedIndex = 0;
                        this.motoTei4CP.SelectedIndex = 0;
                        break;
                    case ClientConstant.OPT_CODE.ALL:
                        this.motoTei1CP.SelectedIndex = 1;
                        this.motoTei2CP.SelectedIndex = 2;
                        this.motoTei3CP.SelectedIndex = 3;
                        this.motoTei4CP.SelectedIndex = 4;
                        break;
                    default:
                        // With no saved setting, the defaults are 2, 1, 3, 4. Otherwise the saved
                        // indexes are restored.
                        if (Properties.Settings.Default.IN_OUT_CP_TEXT == "")
                        {
                            this.motoTei1CP.SelectedIndex = 2;
                            this.motoTei2CP.SelectedIndex = 1;
                            this.motoTei3CP.SelectedIndex = 3;
                            this.motoTei4CP.SelectedIndex = 4;
                        }
                        else
                        {
                            // The setting string is deserialized into a List<int>. It must hold at
                            // least four indexes, one for each CP combo in order; a shorter list
                            // makes the indexer throw ArgumentOutOfRangeException.
                            var SelecetIndex = XmlSerializerUtility.StringToInstance<List<int>>(Properties.Settings.Default.IN_OUT_CP_TEXT);
                            this.motoTei1CP.SelectedIndex = SelecetIndex[0];
                            this.motoTei2CP.SelectedIndex = SelecetIndex[1];
                            this.motoTei3CP.SelectedIndex = SelecetIndex[2];
                            this.motoTei4CP.SelectedIndex = SelecetIndex[3];
                        }
                        break;
                }
            }
            else
            {
                // Returning here skips group 7000 entirely, so dataType is left unbound.
                return false;
            }

            IEnumerable<UdtHanyoNameRet> hanyoNameHoshoList = HanyoNameUtility.GetHanyoNameList(hanyoNameList, 7000, false);
            if (hanyoNameHoshoList.Count() >= 1)
            {
                // This base filter, which removes FUNAIN_HOSHO_MEISAI_LIST_INDEX, is kept only by
                // the KANRI case. The other cases replace form with their own filter.
                IEnumerable<UdtHanyoNameRet> form = hanyoNameHoshoList.Where(x => x.HANYO_MEISHO_KBN != ClientConstant.FUNAIN_HOSHO_MEISAI_LIST_INDEX);

                // The chosen option code and SystemType decide which group-7000 entries appear in
                // dataType. For KIHON, SystemType 1 keeps the LIST_INDEX and MEISHO+STRING_1
                // entries, and any other type keeps only LIST_INDEX. The default case keeps only
                // MEISHO+STRING_1 for type 1 and both entries otherwise.
                switch (((App)(Application.Current)).OptionCode)
                {
                    case ClientConstant.OPT_CODE.KIHON:
                        //Cinetのみの場合は、基幹と全件について、TXT/NES共にCINET以外のデータ形式を選択不可
                        //基幹またはNES+CINETの場合は、基幹と全件について、TXT共にCINET以外のデータ形式を選択不可
                        if (((App)(Application.Current)).SystemType == 1)
                        {
                            form = hanyoNameHoshoList.Where(x => x.HANYO_MEISHO_KBN == ClientConstant.FUNAIN_HOSHO_MEISAI_LIST_INDEX || x.HANYO_MEISHO_KBN == ClientConstant.FUNAIN_HOSHO_MEISAI_MEISHO + ClientConstant.STRING_1);
                        }
                        else
                        {
                            form = hanyoNameHoshoList.Where(x => x.HANYO_MEISHO_KBN == ClientConstant.FUNAIN_HOSHO_MEISAI_LIST_INDEX);
                        }
                        break;

                    case ClientConstant.OPT_CODE.KANRI:
                        //全量版, 全量版+管理版の場合は、基幹と全件以外のデータ形式について、TXT/NES/CINET共に選択できない。
                        form = form.Concat(hanyoNameHoshoList.Where(x => x.HANYO_MEISHO_KBN == ClientConstant.FUNAIN_HOSHO_MEISAI_MEISHO + ClientConstant.STRING_1)).ToArray();
                        break;

                    default:
                        //基幹のみの場合は、基幹と全件について、TXT/CINET共にNES用のデータ形式のみ選択可
                        //Cinetのみの場合は、基幹と全件について、TXT/NES共にCINET以外のデータ形式を選択不可
                        //基幹、NES、CINET複数 or NES+CINETの場合は、基幹と全件について、TXT共にCINET以外のデータ形式を選択不可
                        if (((App)(Application.Current)).SystemType == 1)
                        {
                            form = hanyoNameHoshoList.Where(x => x.HANYO_MEISHO_KBN == ClientConstant.FUNAIN_HOSHO_MEISAI_MEISHO + ClientConstant.STRING_1);
                        }
                        else
                        {
                            form = hanyoNameHoshoList.Where(x => x.HANYO_MEISHO_KBN == ClientConstant.FUNAIN_HOSHO_MEISAI_LIST_INDEX || x.HANYO_MEISHO_KBN == ClientConstant.FUNAIN_HOSHO_MEISAI_MEISHO + ClientConstant.STRING_1);
                        }

                        break;
                }
                // データ形式リストボックスのデータバインディング
                dataType.ItemsSource = form;
                // データ形式が未選択の場合は 1 つ目のアイテムを選択した状態にする
                if (torikomiParameter.DATA_KEISHIKI == -1 && form.Count() > 0)
                {
                    // The first entry is chosen only while DATA_KEISHIKI is still -1, so an
                    // earlier selection survives a reload. If form is empty, the Count check
                    // prevents ElementAt(0) and the value stays -1.
                    torikomiParameter.DATA_KEISHIKI = form.ElementAt(0).HANYO_MEISHO_KBN;
                }
            }
            else
            {
                // By this point the group-1 combos have already been bound, even though the method
                // reports false.
                return false;
            }
            return true;
        }
        #endregion

        #region プライベート メソッド
        /// <summary>
        /// 時点リストの取得
        /// </summary>
        /// <returns>true(処理続行） / false(処理中断)</returns>
        private async Task<bool> getMasterSedai()
        {
            //サーバアクセス
            var httpClient = EsHttpClient.Instance;
            HttpResponseMessage response = await httpClient.SendRequestAsync(this, "Z010_Sedai.svc/GetSedaiList", 17);
            var status = ServiceUtility.GetStatus(response);
            // As in getHanyoNameList, only the ERROR status stops the method.
            if ((K_ESCOMPASS_COMMON_LIB.Constant.ServiceStatusConstant.Z010_GET_MASTER_SEDAI_LIST)Enum.Parse(typeof(K_ESCOMPASS_COMMON_LIB.Constant.ServiceStatusConstant.Z010_GET_MASTER_SEDAI_LIST), status) == K_ESCOMPASS_COMMON_LIB.Constant.ServiceStatusConstant.Z010_GET_MASTER_SEDAI_LIST.ERROR)
            {
                return false;
            }
            var sedaiList = ServiceUtility.GetResponseObject<List<UdtSedaiRet>>(response);
            if (sedaiList.Count <= 0)
            {
                // An empty version list leaves outCompMstVersion unbound.
                return false;
            }
            // 「新規」行を先頭に追加
            sedaiList.Insert(0, new UdtSedaiRet());
            // Because of the inserted row, the versions from the server start at index 1 in the
            // combo.
            this.outCompMstVersion.ItemsSource = sedaiList;

            return true;
        }
        #endregion

        #region プライベート メソッド
        /// <summary>
        /// 明細学習会社リストの取得
        /// </summary>
        /// <returns>true(処理続行） / false(処理中断)</returns>
        private async Task<bool> getMeisaiGakushuKaishaRet()
        {
            //サーバアクセス
            var httpClient = EsHttpClient.Instance;
            // The branch code comes from torikomiParameter.SHITEN_CD, so it must be set before
            // this call.
            HttpResponseMessage response = await httpClient.SendRequestAsync(this, "D000_DataImport.svc/GetMeisaiGakushuList", this.torikomiParameter.SHITEN_CD);
            var status = ServiceUtility.GetStatus(response);
            if ((K_ESCOMPASS_COMMON_LIB.Constant.ServiceStatusConstant.D000_DATA_IMPORT_GET_MEISAI_GAKUSHU_LIST)Enum.Parse(typeof(K_ESCOMPASS_COMMON_LIB.Constant.ServiceStatusConstant.D000_DATA_IMPORT_GET_MEISAI_GAKUSHU_LIST), status) == K_ESCOMPASS_COMMON_LIB.Constant.ServiceStatusConstant.D000_DATA_IMPORT_GET_MEISAI_GAKUSHU_LIST.ERROR)
            {
                return false;
            }
            var meisaiGakushuKaishaRet = ServiceUtility.GetResponseObject<IEnumerable<UdtMeisaiGakushuKaishaRet>>(response);
            if (meisaiGakushuKaishaRet.Count() >= 1)
            {
                // A default entry is placed ahead of the server rows, so index 0 in both combos is
                // this blank choice. ToArray materializes the result once, and the same array
                // feeds detailedStudy and mojininshiki.
                var mojininshiku = new UdtMeisaiGakushuKaishaRet();
                IEnumerable<UdtMeisaiGakushuKaishaRet> streamMeisai = new List<UdtMeisaiGakushuKaishaRet>() { mojininshiku };
                streamMeisai = streamMeisai.Concat<UdtMeisaiGakushuKaishaRet>(meisaiGakushuKaishaRet).ToArray();
                this.detailedStudy.ItemsSource = streamMeisai;
                this.mojininshiki.ItemsSource = streamMeisai;
            }
            else
            {
                return false;
            }
            return true;
        }
        #endregion

        #region プライベート メソッド
        /// <summary>
        /// 端数区分明細の取得
        /// </summary>
        /// <param name="fileLabelList">ファイルラベルリスト</param>
        /// <param name="fileType">ファイル種別</param>
        private async Task<IEnumerable<UdtMstHasuKbnDetail>> getLabelindex(IEnumerable<UdtMstHasuKbnDetail> fileLabelList, string fileType)
        {
            WsMstHasuKbnDetailSvc obj = new WsMstHasuKbnDetailSvc();

            // Only the LABEL_INDEX values are sent, sorted ascending, with duplicates kept.
            obj.LabelList = fileLabelList.Select(x => x.LABEL_INDEX).OrderBy(y => y).ToArray();
            obj.FileType = fileType;

            //サーバアクセス
            var httpClient = EsHttpClient.Instance;
            HttpResponseMessage response = await httpClient.SendRequestAsync(this, ServiceConstant.D000_DATA_IMPORT_GET_MST_HASU_KBN_DETAIL, obj);
            var status = ServiceUtility.GetStatus(response);
            // This check is stricter than the other loaders: any status other than SUCCESS returns
            // null, so callers must handle null as well as an empty list.
            if ((K_ESCOMPASS_COMMON_LIB.Constant.ServiceStatusConstant.D000_DATA_IMPORT_GET_MST_HASU_KBN_DETAIL)Enum.Parse(typeof(K_ESCOMPASS_COMMON_LIB.Constant.ServiceStatusConstant.D000_DATA_IMPORT_GET_MST_HASU_KBN_DETAIL), status) != K_ESCOMPASS_COMMON_LIB.Constant.ServiceStatusConstant.D000_DATA_IMPORT_GET_MST_HASU_KBN_DETAIL.SUCCESS)
            {
                return null;
            }

            var hasDetailList = ServiceUtility.GetResponseObject<IEnumerable<UdtMstHasuKbnDetail>>(response);

            // The deserialized rows are returned unchanged, and binding them is left to the
            // caller.
            return hasDetailList;
        }
        #endregion
    }
}
