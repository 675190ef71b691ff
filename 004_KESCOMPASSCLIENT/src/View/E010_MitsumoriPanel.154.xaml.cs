using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;
using K_ESCOMPASS_CLIENT.Model;
using K_ESCOMPASS_CLIENT_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.DataObject.DObject;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;


namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// Interaction logic for E010_MitsumoriPanel.xaml
    /// </summary>
    public partial class E010_MitsumoriPanel : UserControl
    {




        /// <summary>
        /// 単価率・端数処理の変更(配下レベル指定分明細)
        /// </summary>
        /// <param name="vmUchiwakeCollection">配下レベルの内訳</param>
        /// <param name="vmMeisaiCollection">配下レベルの明細</param>
        /// <param name="prmCutSource">カットデータリスト</param>
        public async Task changeUnderLevelTnRtHasuChosei(IEnumerable<VmUchiwakeView> vmUchiwakeCollection, IEnumerable<VmMeisaiView> vmMeisaiCollection, IEnumerable<UdtKeyBukenUchiwakeMeisaiPrm> prmCutSource)
        {
            //配下レベルで単価率または端数処理を変更フラグがfalseの場合は終了する
            if (!underLevelTankaRtHasuChoseiChangeFlg && !underLevelHasuChoseiChangeFlg)
            {
                // Both flags false means neither the unit-price rate nor the rounding changed, so
                // there is nothing to apply.
                return;
            }

            //モトテイ区分
            int? outMotoTeiKbn = null;
            int? inMotoTeiKbn = null;

            //合算見積の採用単価モトテイ区分は「内訳」を見るので強制セット
            if (((App)Application.Current).OptionCode == ClientConstant.OPT_CODE.GASSAN_MITSUMORI)
            {
                // Combined estimates ignore the active column and always use the breakdown kind
                // outward and the property kind inward.
                outMotoTeiKbn = (int)MITSUMORI_TANKA_KBN.UCHIWAKE;
                inMotoTeiKbn = (int)MITSUMORI_TANKA_KBN.BUKEN;
            }
            //オプション：合算見積以外
            else
            {
                // The kind is read from the active cell's column, so a cell must be active.
                // Columns without a kind leave it null and the method stops below.
                outMotoTeiKbn = Model.E010_MitsumoriCommon.GetColumnHeaderInfo(spread.ActiveCell.Position.ColumnName).MototeiKbn;
                if (outMotoTeiKbn.HasValue)
                {
                    // This dictionary indexer throws if the active column's kind has no entry in
                    // BukenSeteiDetailDic.
                    inMotoTeiKbn = BukenSeteiDetailDic[outMotoTeiKbn].DEFAULT_TN_MOTO_TEI_KBN;
                }
            }
            // Nothing is sent unless both kinds are known.
            if (inMotoTeiKbn == null)
            {
                return;
            }
            if(outMotoTeiKbn == null)
            {
                return;
            }

            if (outMotoTeiKbn != null)
            {
                //----見積数量を単価・比率で按分する場合----
                if (Win.SuryoTanKaKbn == E010_010_InputMitsumori.SURYO_TANKA_KBN.TANKA ||
                    Win.SuryoTanKaKbn == E010_010_InputMitsumori.SURYO_TANKA_KBN.EACH)
                {
                    // If both collections are null or empty while the window entries are set, the
                    // list keeps whatever the constructor gave it.
                    WsChangeSuryoIkatsuPrm wsChangeSuryoIkatsuPrm = new WsChangeSuryoIkatsuPrm();
                    //見積数量を按分する場合は見積数量を按分した金額を一括変更utdに入れる
                    if (Win.SuryoRendoPrm != null)
                    {
                        // Breakdown rows take priority. Detail rows are used only when there is no
                        // non-null breakdown row. The join keeps only the window entries whose
                        // number matches a selected row, once per match, so a row selected twice
                        // yields its entry twice.
                        if (vmUchiwakeCollection != null && vmUchiwakeCollection.Any(x => x != null))
                        {
                            //件、内訳の見積数量変更utd生成
                            wsChangeSuryoIkatsuPrm.UdtChangeWarikakePrmList =
                                vmUchiwakeCollection.Join(
                                    Win.SuryoRendoPrm,
                                    item => item.UchiwakeKihon.UCHIWAKE_NO,
                                    prm => prm.UCHIWAKE_NO,
                                    (item, prm) => { return prm; })
                                .ToArray();

                        }     
                        else if (vmMeisaiCollection != null && vmMeisaiCollection.Any(x => x != null))
                        {
                            //明細の見積数量変更utd生成
                            wsChangeSuryoIkatsuPrm.UdtChangeWarikakePrmList =
                                vmMeisaiCollection.Join(
                                    Win.SuryoRendoPrm,
                                    item => item.MeisaiKihon.MEISAI_NO,
                                    prm => prm.MEISAI_NO,
                                    (item, prm) => { return prm; })
                                .ToArray();

                        }
                    }
                    //見積数量単価連動ウィンドのクリアはそのまま入れる
                    else
                    {
                        //見積数量単価連動ウィンドのチェックを空のutdListにする
                        wsChangeSuryoIkatsuPrm.UdtChangeWarikakePrmList =
                            new UdtChangeWarikakePrm[] { };
                    }
                    // The clear entries from the quantity-link window are appended in either case,
                    // after the apportioned entries or after the empty list.
                    if (Win.SuryoRendoClearPrm != null)
                    {
                        //見積数量単価連動ウィンドのクリアをセット
                        wsChangeSuryoIkatsuPrm.UdtChangeWarikakePrmList =
                            wsChangeSuryoIkatsuPrm.UdtChangeWarikakePrmList.Concat(Win.SuryoRendoClearPrm);
                    }

                    wsChangeSuryoIkatsuPrm.MarumeKbn = null;
                    wsChangeSuryoIkatsuPrm.MarumeShosuKetaKbn = null;
                    wsChangeSuryoIkatsuPrm.WarikakeShoriKbn = WARIKAKE_SHORI_KBN_ZENNOMEX_SURYO;
                    wsChangeSuryoIkatsuPrm.UdtChangeAllMitsumoriSuTaniPrmList =
                        new UdtChangeAllMitsumoriSuTaniPrm[] { };
                    wsChangeSuryoIkatsuPrm.MitorokuTaniTaishoFlg = true;
                    wsChangeSuryoIkatsuPrm.TaniCopyFlg = false;
                    wsChangeSuryoIkatsuPrm.TankaCopyFlg = false;

                    //変更フラグ・見積数量単価変更ウィンドの情報を初期化
                    underLevelTankaRtHasuChoseiChangeFlg = false;
                    underLevelHasuChoseiChangeFlg = false;
                    // Both flags and the window's quantity-link state are cleared before the first
                    // await, so a call that re-enters during the awaits below stops at the early
                    // return.
                    Win.SuryoRendoPrm = null;
                    Win.SuryoRendoClearPrm = null;

                    // The current estimate data is saved before the quantity change is sent.
                    await SaveMitsumoriDataAsync();

                    //見積数量単価連動の変更を呼ぶ
                    bool resultChangeSuryoIkatsu;
                    // The parameter was built before the flags and window state were cleared
                    // above, so it still carries the previous selections.
                    resultChangeSuryoIkatsu = await changeSuryoIkatsu(wsChangeSuryoIkatsuPrm);


                    //失敗したらダイアログ表示
                    if (!resultChangeSuryoIkatsu)
                    {
                        // A failed quantity change only shows the error. The totals are still
                        // refreshed and the rate and rounding update below still runs.
                        MessageBox.Show(Win, Resource.Message.EZ999_006, Resource.Display.DLG_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
                    }
                    //見積数量単価連動の金額再取得
                    await RenewWithRestoreRanges();
                }

                //----指定明細の明細データを取得する----
                //----配下レベルの摘要単価律端数処理変更utd生成----
                if (Win.SuryoTanKaKbn == E010_010_InputMitsumori.SURYO_TANKA_KBN.TANKA ||
                    Win.SuryoTanKaKbn == E010_010_InputMitsumori.SURYO_TANKA_KBN.EACH)
                {
                    WsUpdateTankaRtHasuChosei parameter = new WsUpdateTankaRtHasuChosei();
                    parameter.MotoTeiKbn = outMotoTeiKbn;
                    parameter.TankaRtChangeFlg = underLevelTankaRtHasuChoseiChangeFlg;

                    //明細データキーリストを生成する(件、内訳)
                    if (vmUchiwakeCollection != null && vmUchiwakeCollection.Any(x => x != null))
                    {
                        // Breakdown keys carry no detail number, so each key covers the whole
                        // breakdown row.
                        parameter.KeyBukenUchiwakeMeisai = vmUchiwakeCollection.Select(vmUchiwake => new UdtKeyBukenUchiwakeMeisaiPrm
                        {
                            BUKEN_NO = vmUchiwake.UchiwakeKihon.BUKEN_NO,
                            UCHIWAKE_NO = vmUchiwake.UchiwakeKihon.UCHIWAKE_NO
                        }).ToArray();

                    }   //明細データキーリストを生成する(明細)
                    else if (vmMeisaiCollection != null && vmMeisaiCollection.Any(x => x != null))
                    {
                        parameter.KeyBukenUchiwakeMeisai = vmMeisaiCollection.Select(vmMeisai => new UdtKeyBukenUchiwakeMeisaiPrm
                        {
                            BUKEN_NO = vmMeisai.MeisaiKihon.BUKEN_NO,
                            UCHIWAKE_NO = vmMeisai.MeisaiKihon.UCHIWAKE_NO,
                            MEISAI_NO = vmMeisai.MeisaiKihon.MEISAI_NO
                        }).ToArray();
                    }
                    //見積数量計算対象外の明細も含める
                    if (parameter.KeyBukenUchiwakeMeisai != null)
                    {
                        // When neither collection has a non-null row, the key list stays null and
                        // no update is sent.
                        if (prmCutSource != null)
                        {
                            // Cut rows are appended without removing duplicates. They are included
                            // only when a key list was built from the selection.
                            parameter.KeyBukenUchiwakeMeisai = parameter.KeyBukenUchiwakeMeisai.Concat(prmCutSource);
                        }

                        //配下レベルで単価率・端数区分(見積数量計算対象外の明細含む)
                        await changeUnderLevelTnRtHasuChoseiAsync(parameter);
                    }
                }

            }
        }




        /// <summary>
        /// 単価率・端数処理の変更(配下レベル)
        /// </summary>
        /// <param name="prmCutSource">カットデータリスト</param>
        public async Task changeUnderLevelTnRtHasuChosei(System.Collections.Generic.IEnumerable<UdtKeyBukenUchiwakeMeisaiPrm> prmCutSource)
        {
            //配下レベルで単価率または端数処理を変更フラグがfalseの場合は終了する
            if (!underLevelTankaRtHasuChoseiChangeFlg && !underLevelHasuChoseiChangeFlg)
            {
                return;
            }

            IEnumerable<VmUchiwakeView> vmUchiwakeCollection = null;
            IEnumerable<VmMeisaiView> vmMeisaiCollection = null;

            // The panel's current data kind decides whether the selection is read as breakdown
            // rows or as detail rows. Exactly one of the two collections is filled.
            Model.E010_MitsumoriCommon.DATA_KBN dataKbn = DataKbn;

            if (dataKbn == Model.E010_MitsumoriCommon.DATA_KBN.UCHIWAKE)
            {
                // Rows from all selected ranges are combined, so overlapping ranges can list the
                // same row more than once.
                vmUchiwakeCollection = spread.SelectedRanges.SelectMany(GetUchiwakeViewsOfRange).ToArray();
            }
            else
            {
                vmMeisaiCollection = spread.SelectedRanges.SelectMany(GetMeisaiViewsOfRange).ToArray();
            }
            // The collection that was not filled stays null, and the overload relies on the null
            // check to choose the other one.
            await changeUnderLevelTnRtHasuChosei(vmUchiwakeCollection, vmMeisaiCollection, prmCutSource);
        }
    }
}
