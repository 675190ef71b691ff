/*
 * Negates quantities on breakdown (uchiwake) and detail (meisai) rows, writes chosen
 * account/sub-account codes onto the rows at the current grid index and reports them to a web
 * service, groups an initial fetch result into one record per breakdown, and checks the grid
 * selection before an insert or overwrite. The breakdown path negates parent details held in
 * UchiwakeData first, then awaits DataControl.UchiwakeChildGet and negates the returned material
 * children. The detail path awaits DataControl.MeisaiGet and negates matches in MeisaiData. Both
 * paths report failures with a dialog and return false, and the setters call PushUndo only when
 * rows actually changed.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.ComponentModel;
using System.Drawing.Imaging;

using GrapeCity.Windows.SpreadGrid;


using K_ESCOMPASS_CLIENT.Model;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using SYMETEC_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.DObject;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
using K_ESCOMPASS_CLIENT.Resource;
using SymetecSystem.Framework.Windows.Controls;
using K_ESCOMPASS_COMMON_LIB;
using K_ESCOMPASS_CLIENT;

namespace K_ESCOMPASS_CLIENT.View
{
    public partial class E010_MitsumoriPanel : UserControl
    {
        #region マイナス変換

        /// <summary>
        /// 内訳数量のマイナス変換を行う
        /// </summary>
        /// <param name="kihonList">変換元のデータ</param>
        /// <param name="mototeiList">変換対象の区分（通常・本体希望など）</param>
        private void setUchiwakeSuMinus(IEnumerable<UdtIOUchiwakeInf> kihonList, IEnumerable<int?> mototeiList)
        {
            // Pairs parent and detail on the composite key (UCHIWAKE_NO, KARI_UCHIWAKE_NO).
            // Anonymous types compare by value, so both parts must be equal. The second Join keeps
            // details whose MOTO_TEI_KBN is in mototeiList. Join drops null keys, so a detail with
            // a null MOTO_TEI_KBN never matches. ToList keeps the same detail objects as
            // UchiwakeData.UchiwakeDetailList, so the loop edits them in place.
            var list = kihonList.Join(
                UchiwakeData.UchiwakeDetailList,
                    A => new { A.UCHIWAKE_NO, A.KARI_UCHIWAKE_NO },
                    B => new { B.UCHIWAKE_NO, B.KARI_UCHIWAKE_NO },
                    (A, B) => new { A, B })
                        .Join(mototeiList, a => a.B.MOTO_TEI_KBN, C => C, (a, C) => a)
                        .Where(a => a.A.UCHIWAKE_ZOKUSEI_KBN == 0)
                        .Select(a => a.B).ToList();

            // Read once before the loop, so every matched detail receives the same
            // HANYO_MEISHO_KBN and HANYO_NM pair.
            UdtHanyoNameRet uchiKbn = E010_MitsumoriCommon.GetHanyoNameRecord(MitsumoriInitData.HanyoNameList, 2330, 0);

            foreach (UdtIOUchiwakeDetail data in list)
            {
                // A null quantity stays null. For example, 12.5 becomes -12.5 and -3 becomes 3, so
                // running this twice on the same rows restores the original signs.
                data.UCHIWAKE_SU = data.UCHIWAKE_SU == null ? null : data.UCHIWAKE_SU * (-1);
                // The formula is cleared so the negated number is left as the only quantity value.
                data.UCHIWAKE_SU_KEISANSHIKI = null;
                data.UCHIWAKE_SU_UCHI_KBN = uchiKbn.HANYO_MEISHO_KBN;
                data.UCHIWAKE_SU_UCHI_KBN_NM = uchiKbn.HANYO_NM;
            }

            // When nothing matched, PushUndo is not called.
            if (list.Count() > 0)
            {
                PushUndo(true);
            }
        }

        /// <summary>
        /// 内訳のマイナス変換を行う
        /// </summary>
        /// <param name="kihonList">変換元のデータ</param>
        /// <param name="mototeiList">変換対象の区分（通常・本体希望など）</param>
        /// <returns>処理成否</returns>
        private async Task<bool> minusConvUchiwakeWithChild(IEnumerable<UdtIOUchiwakeInf> kihonList, IEnumerable<int?> mototeiList)
        {

            #region 親情報のマイナス変換

            // Parents are changed synchronously before the await. If the child fetch below fails,
            // that change stays applied while the method returns false.
            setUchiwakeSuMinus(kihonList, mototeiList);

            #endregion

            #region 子情報の取得>結果受取り>子情報のマイナス変換

            WsUchiwakeRet uchiwakeGetWSRet = await DataControl.UchiwakeChildGet(kihonList.ToList());

            #region エラーチェック

            // An error or a warning both stop before any child is touched. Each shows its own
            // dialog and returns false.
            if (uchiwakeGetWSRet.Status == WsUchiwakeRet.E_STATUS.ERROR)
            {
                //なんらかのエラーで終了 

                MessageBox.Show(Win, Message.EW010_023 + Environment.NewLine + uchiwakeGetWSRet.Message, Display.DLG_TITLE_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
                return false;
            }
            else if (uchiwakeGetWSRet.Status == WsUchiwakeRet.E_STATUS.WARNING)
            {
                //なんらかの警告で終了 

                MessageBox.Show(Win, Message.IW010_022 + Environment.NewLine + uchiwakeGetWSRet.Message, Display.DLG_TITLE_INFORMATION, MessageBoxButton.OK, MessageBoxImage.Information);
                return false;
            }

            #endregion

            // A null child list skips the conversion but still counts as success.
            if (uchiwakeGetWSRet.UchiwakeDetailList != null)
            {
                // Unlike setUchiwakeSuMinus, the category test uses the parent's MOTO_TEI_KBN
                // through Contains. Only children whose attribute is ZAIRYO are negated, and the
                // returned child objects are changed as they come back from the service.
                var list = uchiwakeGetWSRet.UchiwakeDetailList.Join(
                    kihonList,
                        A => new { A.UCHIWAKE_NO, A.KARI_UCHIWAKE_NO },
                        B => new { B.UCHIWAKE_NO, B.KARI_UCHIWAKE_NO },
                        (A, B) => new { A, B })
                            .Where(a => mototeiList.Contains(a.B.MOTO_TEI_KBN))
                            .Where(a => a.A.UCHIWAKE_ZOKUSEI_KBN == (int)E010_MitsumoriCommon.ZOKUSEI.ZAIRYO)
                            .Select(a => a.A).ToList();

                // Children get the name record for CdShimeiKbn.SUM, while parents get category
                // 2330. PushUndo is not called for these children in this method.
                UdtHanyoNameRet uchiKbn = E010_MitsumoriCommon.GetHanyoNameRecord(MitsumoriInitData.HanyoNameList, FixedCdData.CdShimeiKbn.SUM, 0);

                foreach (UdtIOUchiwakeDetail data in list)
                {
                    data.UCHIWAKE_SU = data.UCHIWAKE_SU == null ? null : data.UCHIWAKE_SU * (-1);
                    data.UCHIWAKE_SU_KEISANSHIKI = null;
                    data.UCHIWAKE_SU_UCHI_KBN = uchiKbn.HANYO_MEISHO_KBN;
                    data.UCHIWAKE_SU_UCHI_KBN_NM = uchiKbn.HANYO_NM;
                }
            }

            #endregion
            return true;
        }

        /// <summary>
        /// 明細のマイナス変換を行う
        /// </summary>
        /// <returns>処理成否</returns>
        private async Task<bool> minusConvMeisai()
        {
            #region WS引数作成

            WsUchiwakeParam wsUchiwakeParam = new WsUchiwakeParam();

            // The request parameters are filled from the current detail conditions held in
            // MeisaiData.
            MeisaiData.SetMeisaiCondtionParameter(wsUchiwakeParam);

            #endregion

            #region WS呼出

            //内訳取得
            WsMeisaiRet meisaiWSRet = await DataControl.MeisaiGet(wsUchiwakeParam);

            #region エラーチェック

            // As in the breakdown path, a warning also aborts the conversion and returns false.
            if (meisaiWSRet.Status == WsUchiwakeRet.E_STATUS.ERROR)
            {
                //なんらかのエラーで終了 

                MessageBox.Show(Win, Message.EW010_023 + Environment.NewLine + meisaiWSRet.Message, Display.DLG_TITLE_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
                return false;
            }
            else if (meisaiWSRet.Status == WsUchiwakeRet.E_STATUS.WARNING)
            {
                //なんらかの警告で終了 

                MessageBox.Show(Win, Message.IW010_022 + Environment.NewLine + meisaiWSRet.Message, Display.DLG_TITLE_INFORMATION, MessageBoxButton.OK, MessageBoxImage.Information);
                return false;
            }

            #endregion

            #endregion

            #region 取得した明細情報にて実行

            // The returned categories are de-duplicated and passed as the filter, so every
            // category present in the response is converted.
            if (meisaiWSRet != null)
            {
                //WSの返りの子要素の分変換を行う
                setMeisaiSuMinus(meisaiWSRet.MeisaiInfo, meisaiWSRet.MeisaiDetail.Select(o => o.MOTO_TEI_KBN).Distinct());
            }

            #endregion
            return true;
        }

        /// <summary>
        /// 明細数量のマイナス変換を行う
        /// </summary>
        /// <param name="kihonList">変換元のデータ</param>
        /// <param name="mototeiList">変換対象の区分（通常・本体希望など）</param>
        private void setMeisaiSuMinus(IEnumerable<UdtIOMeisaiInf> kihonList, IEnumerable<int?> mototeiList)
        {
            // The join is against the local MeisaiData.MeisaiDetailList, not the service's
            // details, so only details already loaded locally are negated. The composite key is
            // (MEISAI_NO, KARI_MEISAI_NO), and parents must have MEISAI_ZOKUSEI_KBN 0.
            var list = kihonList.Join(
                MeisaiData.MeisaiDetailList,
                    A => new { A.MEISAI_NO, A.KARI_MEISAI_NO },
                    B => new { B.MEISAI_NO, B.KARI_MEISAI_NO },
                    (A, B) => new { A, B })
                        .Join(mototeiList, a => a.B.MOTO_TEI_KBN, C => C, (a, C) => a)
                        .Where(a => a.A.MEISAI_ZOKUSEI_KBN == 0)
                        .Select(a => a.B).ToList();

            // Detail quantities get category 2340 as their unit classification.
            UdtHanyoNameRet meiKbn = E010_MitsumoriCommon.GetHanyoNameRecord(MitsumoriInitData.HanyoNameList, 2340, 0);

            foreach (UdtIOMeisaiDetail data in list)
            {
                data.MEISAI_SU = data.MEISAI_SU == null ? null : data.MEISAI_SU * (-1);
                data.MEISAI_SU_KEISANSHIKI = null;
                data.MEISAI_SU_UCHI_KBN = meiKbn.HANYO_MEISHO_KBN;
                data.MEISAI_SU_UCHI_KBN_NM = meiKbn.HANYO_NM;
            }

            // Like the breakdown version, PushUndo is called only when at least one detail
            // changed.
            if (list.Count() > 0)
            {
                PushUndo(true);
            }
        }

        #endregion

        #region 勘定科目・細目設定

        /// <summary>
        /// 科目細目コードを取得する
        /// </summary>
        /// <param name="idx">選択行インデックス</param>
        /// <returns>DObjKamokuSaimoku</returns>
        public DObjKamokuSaimoku GetKamokuSaimoku(int idx)
        {
            // The result always carries the property info (BukenInfo). Codes and names are filled
            // only for the breakdown data kind.
            DObjKamokuSaimoku result = new DObjKamokuSaimoku();

            result.BukenInf = this.BukenInfo;
            
            VmUchiwakeView retUchiwake;
            switch (this.DataKbn)
            {
                case E010_MitsumoriCommon.DATA_KBN.UCHIWAKE:
                    // This overload returns one view row for idx. Its base record supplies the
                    // type, account and sub-account codes and names.
                    retUchiwake = DataControl.GetUchiwakeViewMainRow(idx, true);
                    
                    result.ShumokuCode = retUchiwake.UchiwakeKihon.SHUMOKU_CD;
                    result.ShumokuName = retUchiwake.UchiwakeKihon.SHUMOKU_NM;
                    result.KamokuCode = retUchiwake.UchiwakeKihon.KAMOKU_CD;
                    result.KamokuName = retUchiwake.UchiwakeKihon.KAMOKU_NM;
                    result.SaimokuCode = retUchiwake.UchiwakeKihon.SAIMOKU_CD;
                    result.SaimokuName = retUchiwake.UchiwakeKihon.SAIMOKU_NM;

                    break;

                default:
                    // Any data kind other than UCHIWAKE yields null instead of a partly filled
                    // object.
                    return null;
            }
            return result;
        }

        /// <summary>
        /// 科目細目コードを設定する
        /// </summary>
        /// <param name="selectKamokuSaimoku"></param>
        /// <returns>処理成否</returns>
        public async Task<bool> SetKamokuSaimoku(IEnumerable<DObjKamokuSaimoku> selectKamokuSaimoku)
        {
            //変更針を追加するか判断するため、以下のリストで重複判断します
            //暫定措置ですが今回と元データの内容が一致なら追加をスキップします
            var selectKomokuSaimokuCode = selectKamokuSaimoku.Select(o => o.KamokuCode + o.SaimokuCode).ToList();
            // Holds each account+sub-account key that has already been written or skipped during
            // this call. It is shared by the breakdown and detail passes, so a detail row whose
            // codes match a key from the breakdown pass is skipped.
            var uchiwakeKomokuSaimokuCode = new List<string>();

            #region 内訳
            #region 基本

            // Every selection is applied to every main row at the current breakdown index. The row
            // list is fetched again for each selection, and a later selection overwrites what an
            // earlier one wrote unless it is skipped.
            foreach (DObjKamokuSaimoku so in selectKamokuSaimoku)
            {
                var uchiwakeViewMainRows = DataControl.GetUchiwakeViewMainRow(Win.UchiwakeView.RowIdx);
                foreach (K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel.VmUchiwakeView vkb in uchiwakeViewMainRows)
                {
                    //科目の重複チェック

                    //前回追加した科目細目と重複する場合、スキップ
                    if (uchiwakeKomokuSaimokuCode.Contains(vkb.UchiwakeKihon.KAMOKU_CD + so.SaimokuCode))
                    {
                        //チーム会議を反映するWSの引数で使用するため、記録だけしておく
                        uchiwakeKomokuSaimokuCode.Add(vkb.UchiwakeKihon.KAMOKU_CD + so.SaimokuCode);
                        continue;
                    }

                    vkb.UchiwakeKihon.KAMOKU_CD = so.KamokuCode;
                    vkb.UchiwakeKihon.KAMOKU_NM = so.KamokuName;
                    vkb.UchiwakeKihon.SAIMOKU_CD = so.SaimokuCode;
                    vkb.UchiwakeKihon.SAIMOKU_NM = so.SaimokuName;

                    //前回追加した科目細目として記録
                    uchiwakeKomokuSaimokuCode.Add(vkb.UchiwakeKihon.KAMOKU_CD + so.SaimokuCode);

                    #region 摘要自動生成 科目・細目が変更されたE020で使用されているもののみ

                    if (ExistsInDataKbns(vkb.CurrentRow.DataKbns, E010_MitsumoriCommon.DATA_KBN.HYOSHI_TEKIYOU) == true ||
                        ExistsInDataKbns(vkb.CurrentRow.DataKbns, E010_MitsumoriCommon.DATA_KBN.COMPASS_TEKIYOU) == true)
                    {
                        // The remark is rebuilt only for rows used by a cover or COMPASS summary.
                        // A synthetic detail numbered 1 carries the row's key, and Nz turns a null
                        // result into an empty string.
                        vkb.UchiwakeKihon.REMARK_TEKIYO = StringUtil.Nz(DataControl.GenerateCheckString(vkb.UchiwakeKihon, new UdtIOUchiwakeDetail() { UCHIWAKE_NO = vkb.UchiwakeKihon.UCHIWAKE_NO, KARI_UCHIWAKE_NO = vkb.UchiwakeKihon.KARI_UCHIWAKE_NO, UCHIWAKE_DETAIL_NO = 1 }, FixedCdData.CdRemarkTekiyoCounter.UCHIWAKE_KIHON, DataControl.GetUchiwakeDetails()), string.Empty);
                        // Assigning the property to itself runs its setter again after the remark
                        // changed.
                        vkb.CurrentRow.DataKbns = vkb.CurrentRow.DataKbns;
                    }

                    //自動セーブしていない可能性があるため、起動前に作成しておく
                    PushUndo(true);
                    #endregion
                }
            }

            //摘要が自動生成された場合、表示を更新する
            if (DataControl.ExistsUchiwakeDataKbns(E010_MitsumoriCommon.DATA_KBN.COMPASS_TEKIYOU) ||
                DataControl.ExistsUchiwakeDataKbns(E010_MitsumoriCommon.DATA_KBN.HYOSHI_TEKIYOU))
            {
                // The summary toggles are refreshed once after all breakdown rows, and only when
                // some breakdown row is in a summary kind.
                Win.SetSectionTogglesTekiyo();
            }
            #endregion

            #region 明細
            // Detail rows always receive the first selection only. Their skip key is the row's own
            // account+sub-account, not the selection's. With an empty selection, First throws as
            // soon as a row is not skipped.
            var meisaiViewMainRows = DataControl.GetMeisaiViewMainRow(Win.MeisaiView.RowIdx);
            foreach (K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel.VmMeisaiView vkb in meisaiViewMainRows)
            {
                //科目の重複チェック

                //前回追加した科目細目と重複する場合、スキップ
                if (uchiwakeKomokuSaimokuCode.Contains(vkb.MeisaiKihon.KAMOKU_CD + vkb.MeisaiKihon.SAIMOKU_CD))
                {
                    //チーム会議を反映するWSの引数で使用するため、記録だけしておく
                    uchiwakeKomokuSaimokuCode.Add(vkb.MeisaiKihon.KAMOKU_CD + vkb.MeisaiKihon.SAIMOKU_CD);
                    continue;
                }

                vkb.MeisaiKihon.KAMOKU_CD = selectKamokuSaimoku.First().KamokuCode;
                vkb.MeisaiKihon.KAMOKU_NM = selectKamokuSaimoku.First().KamokuName;
                vkb.MeisaiKihon.SAIMOKU_CD = selectKamokuSaimoku.First().SaimokuCode;
                vkb.MeisaiKihon.SAIMOKU_NM = selectKamokuSaimoku.First().SaimokuName;

                //前回追加した科目細目として記録
                uchiwakeKomokuSaimokuCode.Add(vkb.MeisaiKihon.KAMOKU_CD + vkb.MeisaiKihon.SAIMOKU_CD);

                #region 摘要自動生成 科目・細目が変更されたE020で使用されているもののみ

                if (ExistsInDataKbns(vkb.CurrentRow.DataKbns, E010_MitsumoriCommon.DATA_KBN.HYOSHI_TEKIYOU) == true ||
                    ExistsInDataKbns(vkb.CurrentRow.DataKbns, E010_MitsumoriCommon.DATA_KBN.COMPASS_TEKIYOU) == true)
                {
                    vkb.MeisaiKihon.REMARK_TEKIYO = StringUtil.Nz(DataControl.GenerateCheckString(vkb.MeisaiKihon, new UdtIOMeisaiDetail() { MEISAI_NO = vkb.MeisaiKihon.MEISAI_NO, KARI_MEISAI_NO = vkb.MeisaiKihon.KARI_MEISAI_NO, MEISAI_DETAIL_NO = 1 }, FixedCdData.CdRemarkTekiyoCounter.UCHIWAKE_KIHON, DataControl.GetMeisaiDetails()), string.Empty);
                    // Same self-assignment as for breakdown rows, so the setter runs again for the
                    // detail row.
                    vkb.CurrentRow.DataKbns = vkb.CurrentRow.DataKbns;
                }

                //自動セーブしていない可能性があるため、起動前に作成しておく
                PushUndo(true);
                #endregion
            }

            //摘要が自動生成された場合、表示を更新する
            if (DataControl.ExistsMeisaiDataKbns(E010_MitsumoriCommon.DATA_KBN.COMPASS_TEKIYOU) ||
                DataControl.ExistsMeisaiDataKbns(E010_MitsumoriCommon.DATA_KBN.HYOSHI_TEKIYOU))
            {
                // Summary toggles are refreshed again when any detail row is in a summary kind.
                Win.SetSectionTogglesTekiyo();
            }
            #endregion
            #endregion

            #region チーム会議更新処理Start

            //KEYポップアップ用の摘要自動設定プロパティ
            WsChangeKamokuInf param = new WsChangeKamokuInf();
            // The UID is shortened to at most 16 characters before it is sent.
            param.SaveUid = StringUtil.Cut(kcon.UID, 16);
            param.BukkenInf = Win.BukenInfo;
            param.InputUser = this.ViewModel.User.LoginUserInfo;
            // Every selected account+sub-account key is sent, including keys whose rows were
            // skipped above.
            param.KamokuSaimokuCdList = selectKomokuSaimokuCode.ToArray();

            // The local row edits above are already applied when this call runs. A false result
            // here only makes the method return false.
            if (await DataControl.SetInputMitsumoriWs(FixedCdData.CdIfKbn.CHANGE_KAMOKU_CD, param, Win.CaWaitWindow) == false)
            {
                //DB更新エラー
                return false;
            }
            #endregion

            return true;
        }
        #endregion

        #region 内訳レコード変換

        /// <summary>
        /// 内訳取得結果を内訳単位のレコードにまとめる
        /// </summary>
        /// <param name="wsRet">内訳取得結果</param>
        /// <returns>内訳レコード一覧</returns>
        private IEnumerable<DObjUchiwakeRec> uchiwakeRetToRec(WsUchiwakeInitRet wsRet)
        {
            // Builds one record per breakdown header, in the same order as UchiwakeInfList.
            List<DObjUchiwakeRec> result = new List<DObjUchiwakeRec>();
            DObjUchiwakeRec rec = null;

            foreach (UdtIOUchiwakeInf udtInf in wsRet.UchiwakeInfList)
            {
                rec = new DObjUchiwakeRec();
                rec.UchiwakeInf = udtInf;
                // Defaults are filled first, then KARAGYO_FLG is forced to false, so it ends false
                // whatever the defaults set.
                DataControl.SetDefaultUchiwakeInfRequired(rec.UchiwakeInf);
                rec.UchiwakeInf.KARAGYO_FLG = false;

                // Details, expenses and labour lines are matched on both UCHIWAKE_NO and
                // KARI_UCHIWAKE_NO. A header with no matches gets an empty list, and each header
                // scans the full lists.
                rec.UchiwakeDetail = wsRet.UchiwakeDetailList
                    .Where(A => A.UCHIWAKE_NO == udtInf.UCHIWAKE_NO && A.KARI_UCHIWAKE_NO == udtInf.KARI_UCHIWAKE_NO)
                    .ToList();

                foreach (UdtIOUchiwakeDetail detail in rec.UchiwakeDetail)
                {
                    // Each detail gets its required defaults with its parent header as context.
                    DataControl.SetDefaultUchiwakeDetailRequired(rec.UchiwakeInf, detail);
                }

                rec.UchiwakeKeihiInf = wsRet.UchiwakeKeihiList
                    .Where(A => A.UCHIWAKE_NO == udtInf.UCHIWAKE_NO && A.KARI_UCHIWAKE_NO == udtInf.KARI_UCHIWAKE_NO)
                    .ToList();

                rec.UchiwakeRomuInf = wsRet.UchiwakeRomuList
                    .Where(A => A.UCHIWAKE_NO == udtInf.UCHIWAKE_NO && A.KARI_UCHIWAKE_NO == udtInf.KARI_UCHIWAKE_NO)
                    .ToList();

                result.Add(rec);
            }

            return result;
        }

        #endregion
        
        #region 共通

        /// <summary>
        /// コピー可能かチェックする
        /// </summary>
        /// <returns>True:可能 False:不可</returns>
        private bool checkInsertAndOverWrite()
        {
            // When the control is disabled or not editable, the method returns false without
            // showing a message.
            if (!IsEnabled || !CanEdit)
            {
                return false;
            }

            GcSpreadGrid grd = spread;

            // Only the first selected range is checked. No selection, or a first range made of
            // whole rows, shows an error and refuses the copy.
            if (grd.SelectedRanges.Count == 0 ||
               grd.SelectedRanges[0].RangeType == CellRangeType.Row)
            {
                MessageBox.Show(Win, Message.EE010_010, Display.DLG_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
                return false;
            }

            return true;
        }
        #endregion
    }
}
