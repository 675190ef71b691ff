/*
 * Wraps the estimate panel's server calls and holds the move-eligibility rules for breakdowns and
 * details. Direct calls use EsHttpClient.Instance.SendRequestAsync with this.Win and a
 * ServiceConstant endpoint, then read the response with ServiceUtility.GetStatus or
 * GetResponseObject. The other methods forward to panel methods that make the call. The judge
 * methods check data that has already been fetched, with no server round trip, and return OK,
 * NOT_SELECT, KANKEIGIRI or NG. Clearing UPDATE_CD on rows and property settings marks them
 * unchanged for the next save.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Controls;
using BRATEFEN.Utility;
using K_ESCOMPASS_CLIENT.Common.Utility;
using K_ESCOMPASS_CLIENT_LIB.Constant;
using VM = K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using UDT = K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using WS = K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
using KMCPVM = K_ESCOMPASS_CLIENT.ConvertionMethod.ConvertToViewModel;
namespace K_ESCOMPASS_CLIENT.View
{
    public partial class E010_MitsumoriPanel : UserControl, INotifyPropertyChanged
    {
        private async Task<WS.WsMeisaiInitRet> getMeisaiInitDataReplaceAsync(WS.WsMeisaiInitReplacePrm wsPrm)
        {
            // 明細情報を取得しています...
            return await this.GetMeisaiInitDataReplace(wsPrm);
        }

        public async Task<IEnumerable<UDT.UdtWriteMitsumoriRet>> WriteMitsumoriDataAsync(WS.WsWriteMitsumoriPrm info)
        {
            // 見積情報を保存しています...
            var response = await EsHttpClient.Instance.SendRequestAsync(this.Win, ServiceConstant.E010_MITSUMORI_WRITE_DATA, info);
            // The status text is parsed into the write-status enum; text naming no member makes
            // Enum.Parse throw, and any member other than Normal yields null instead of a result
            // list.
            if ((K_ESCOMPASS_COMMON_LIB.Constant.ServiceStatusConstant.E010_WRITE_MITSUMORI_DATA)Enum.Parse(typeof(K_ESCOMPASS_COMMON_LIB.Constant.ServiceStatusConstant.E010_WRITE_MITSUMORI_DATA), ServiceUtility.GetStatus(response))
                != K_ESCOMPASS_COMMON_LIB.Constant.ServiceStatusConstant.E010_WRITE_MITSUMORI_DATA.Normal)
            {
                return null;
            }
            // Only a Normal status reaches here, so the response body is read only after a
            // successful write.
            return ServiceUtility.GetResponseObject<IEnumerable<UDT.UdtWriteMitsumoriRet>>(response);
        }
        private async Task<WS.WsWriteMitsumoriPrm> UpdateMeisaiInfoKyouryokuGyousha(WS.WsWriteMitsumoriPrm info)
        {
            // The detail list is rebuilt from the input lists only when the contractor control has
            // no ItemsSource; otherwise info is returned unchanged.
            if (this.gyoushabetsuSpread.ItemsSource == null)
            {
                // Both input lists are copied to arrays before conversion, and the converted list
                // replaces MeisaiDetailList on the same info object that is returned.
                IEnumerable<UDT.UdtIOMeisaiDetail> udtIOMeisaiDetails = this.ViewModel.WsMeisaiInfoDetail.MeisaiDetailListInput.ToArray();
                IEnumerable<UDT.UdtIOMeisaiDetailKyouryoku> udtKy = this.ViewModel.WsMeisaiInfoDetail.MeisaiDetailKyouryokuListInput.ToArray();
                udtIOMeisaiDetails = await KMCPVM.ConvertUIDListToUDTList(udtIOMeisaiDetails, udtKy.ToArray());
                info.MeisaiDetailList = udtIOMeisaiDetails.ToArray();
            }
            return info;
        }
        private async Task<List<UDT.UdtIOMeisaiDetail>> GetMeisaiDetailOriginalSuryo(WS.WsWriteMitsumoriPrm info)
        {
            // 業者別明細の元数量を取得する（取得できないときはnull）
            var response = await EsHttpClient.Instance.SendRequestAsync(this.Win, ServiceConstant.E010_MITSUMORI_GET_GYOUSHABETSU_MEISAI_DATA_DETAIL_ORIGINAL_SU, info);
            var originalList = ServiceUtility.GetResponseObject<IEnumerable<UDT.UdtIOMeisaiDetail>>(response);
            // Copying into a List gives the caller a modifiable list; a missing response body
            // gives null.
            return originalList == null ? null : originalList.ToList();
        }

        public void clearMeisaiUpdateFlg()
        {
            foreach (var meisai in this.meisaiUndoRedo.spreadMeisaiDb)
            {
                // Clearing UPDATE_CD on every spread row marks all rows as unchanged for the next
                // save.
                meisai.UPDATE_CD = string.Empty;
            }
        }

        public async Task<bool> WriteMeisaiDataAsync()
        {
            // 明細情報を保存しています...
            return await this.WriteMeisaiAllDataAsync();
        }

        private async Task<bool> copyMitsumoriDataAsync(WS.WsCopyUchiwakeMeisai info)
        {
            // 見積情報を複写しています...
            var response = await EsHttpClient.Instance.SendRequestAsync(this.Win, ServiceConstant.E010_MITSUMORI_COPY_UCHIWAKE_MEISAI_DATA, info);
            WS.WsCopyMitsumoriRet setRet = ServiceUtility.GetResponseObject<WS.WsCopyMitsumoriRet>(response);
            return true;
        }

        public async Task<CAN_MOVE_UCHIWAKE_MEISAI> CanMoveUchiwakeTree(UDT.UdtReadBeshiOyaTreeRet udtTree, UDT.UdtReadBeshiOyaTreeRet oldTree)
        {
            // A failure on the source wins over the target result; the target result is
            // returned only when the source is OK. No previous breakdown means only the target
            // is checked.
            if (oldTree != null)
            {
                // For example, a move from breakdown 10 to 20 checks 10 first; if 10 is
                // KANKEIGIRI, that is returned and 20 is never checked.
                CAN_MOVE_UCHIWAKE_MEISAI coUp = await this.canMoveUchiwakeAsync(oldTree.UCHIWAKE_NO);
                if (coUp != CAN_MOVE_UCHIWAKE_MEISAI.OK)
                {
                    return coUp;
                }
            }
            // udtTree must not be null; its UCHIWAKE_NO may be null and is passed on as it is.
            return await this.canMoveUchiwakeAsync(udtTree.UCHIWAKE_NO);
        }

        private async Task<CAN_MOVE_UCHIWAKE_MEISAI> getCanMoveUchiwakeDataAsync(long? uchiwakeNo)
        {
            return await this.canMoveUchiwakeAsync(uchiwakeNo);
        }
        private CAN_MOVE_UCHIWAKE_MEISAI judgeCanMoveUchiwake(UDT.UdtIOUchiwakeInf udtInf, IEnumerable<UDT.UdtIOUchiwakeDetail> detailList)
        {
            // Breakdowns with a nonzero attribute class or the consumption-tax flag cannot be
            // picked.
            if (udtInf.UCHIWAKE_ZOKUSEI_KBN != 0 || udtInf.SHOHIZEI_FLG == true)
            {
                return CAN_MOVE_UCHIWAKE_MEISAI.NOT_SELECT;
            }

            // detailList must not be null, and it is enumerated once here and again for Count. For
            // example, three rows all with class 6 give 3 == 3 and KANKEIGIRI; replacing one with
            // class 1 gives 2 != 3 and OK.
            int kankeigiriCnt = detailList.Where(A => A.UCHIWAKE_KIN_UCHI_KBN == 6).Count();
            // When every detail row has amount class 6, the breakdown is reported as KANKEIGIRI.
            // An empty detail list also matches, because 0 equals 0.
            if (kankeigiriCnt == detailList.Count())
            {
                return CAN_MOVE_UCHIWAKE_MEISAI.KANKEIGIRI;
            }

            return CAN_MOVE_UCHIWAKE_MEISAI.OK;
        }

        public async Task<CAN_MOVE_UCHIWAKE_MEISAI> CanMoveMeisai(UDT.UdtMeisaiSearchRet prm)
        {
            return await this.canMoveMeisaiAsync(prm);
        }

        private CAN_MOVE_UCHIWAKE_MEISAI judgeCanMoveOyaUchiwake(UDT.UdtIOUchiwakeInf udtInf)
        {
            // A parent breakdown is checked only for its attribute class; unlike
            // judgeCanMoveUchiwake, the tax flag and detail rows are not considered.
            if (udtInf.UCHIWAKE_ZOKUSEI_KBN != 0)
            {
                return CAN_MOVE_UCHIWAKE_MEISAI.NOT_SELECT;
            }

            return CAN_MOVE_UCHIWAKE_MEISAI.OK;
        }
        private CAN_MOVE_UCHIWAKE_MEISAI judgeCanMoveMeisai(WS.WsMeisaiInfAndDetailRet wsDat)
        {
            // DefaultIfEmpty(null).First() returns null for an empty parent list, which is
            // reported as NG.
            UDT.UdtIOMeisaiInf oyaMeisai = (from a in wsDat.OyaMeisaiInfList
                                            select a).DefaultIfEmpty(null).First();
            if (oyaMeisai == null)
            {
                return CAN_MOVE_UCHIWAKE_MEISAI.NG;
            }
            // A nonzero attribute class excludes the parent before any detail row is counted.
            if (oyaMeisai.MEISAI_ZOKUSEI_KBN != 0)
            {
                return CAN_MOVE_UCHIWAKE_MEISAI.NOT_SELECT;
            }

            // For example, detail classes 6 and 6 give 2 == 2 and NOT_SELECT; classes 6 and 3 give
            // 1 != 2, and the checks go on.
            int TokubetuDetailCnt = wsDat.OyaMeisaiDetailList
                .Where(A => A.MEISAI_KIN_UCHI_KBN == 6).Count();
            // An empty detail list makes both all-rows counts match 0, so such an entry is
            // NOT_SELECT.
            if (TokubetuDetailCnt == wsDat.OyaMeisaiDetailList.Count())
            {
                return CAN_MOVE_UCHIWAKE_MEISAI.NOT_SELECT;
            }

            // The all-rows test is repeated for KANKEIGIRI_FLG; one row whose flag is not true is
            // enough to pass.
            int kankeigiriCnt = wsDat.OyaMeisaiDetailList
                .Where(A => A.KANKEIGIRI_FLG == true).Count();
            if (kankeigiriCnt == wsDat.OyaMeisaiDetailList.Count())
            {
                return CAN_MOVE_UCHIWAKE_MEISAI.NOT_SELECT;
            }

            // A combined-material parent may always be moved once the checks above pass.
            if (oyaMeisai.KUMIAWASE_BUZAI_FLG == true)
            {
                return CAN_MOVE_UCHIWAKE_MEISAI.OK;
            }

            // Otherwise at least one detail row must have amount class 3, 10, 11, 12, 13 or 14;
            // the named constants only supply the values 10, 11 and 14.
            int detailShohizeiCnt = wsDat.OyaMeisaiDetailList
                .Where(A => A.MEISAI_KIN_UCHI_KBN == 3
                || A.MEISAI_KIN_UCHI_KBN == ELLEZA_COL_SAGAKU_NUMBER
                || A.MEISAI_KIN_UCHI_KBN == WARIKAKE_SHORI_KBN_ZENNOMEX_SURYO
                || A.MEISAI_KIN_UCHI_KBN == 12
                || A.MEISAI_KIN_UCHI_KBN == 13
                || A.MEISAI_KIN_UCHI_KBN == ELLEZA_COL_COLOR_2_NUMBER).Count();

            // For example, detail classes 1 and 3 give a count of 1 and OK; classes 1 and 2 give 0
            // and NOT_SELECT.
            if (detailShohizeiCnt == 0)
            {
                return CAN_MOVE_UCHIWAKE_MEISAI.NOT_SELECT;
            }

            return CAN_MOVE_UCHIWAKE_MEISAI.OK;
        }

        /// <summary>
        /// Returns true when the node may take children, false when it may not, and null when two
        /// or more children already exist and the caller must decide.
        /// </summary>
        public async Task<bool?> CanHaveChildren(UDT.UdtReadBeshiOyaTreeRet udtTree)
        {
            return await this.CanHaveChildrenAsync(udtTree);
        }

        public async Task<bool> SetHaitaAsync(long? uchiwakeNo, long? olduchiwakeNo, bool treeMove = false)
        {
            // ツリー配置を更新しています...
            // On a tree move, no MEISAI_NO is sent, so only the breakdown numbers are locked.
            return await this.CheckHaitaInfoAsync(uchiwakeNo, olduchiwakeNo, treeMove);
        }
        public async Task<bool> DelBukenHaitaAsync()
        {
            // 物件情報を削除しています...
            return await this.DelHaitaInfoAsync();
        }
        public async Task<bool> AddUchiwakeHaitaAsync(IEnumerable<UDT.UdtKeyBukenUchiwakePrm> info)
        {
            // 内訳情報を追加しています...
            return await this.AddHaitaAsync(info);
        }

        public async Task<bool> DelUchiwakeHaitaAsync(IEnumerable<UDT.UdtKeyBukenUchiwakePrm> info)
        {
            // 内訳情報を削除しています...
            return await this.DelHaitaAsync(info);
        }
        private async Task<IEnumerable<UDT.UdtUchiwakemeisaiKaiJugde>> checkMitsumoriKai(IEnumerable<UDT.UdtUchiwakemeisaiKaiJugde> info)
        {
            IEnumerable<UDT.UdtUchiwakemeisaiKaiJugde> checkKaiRet = await this.CheckUchiwakeMeisaiKaiAsync(info);
            return checkKaiRet;
        }

        private async Task<bool> suryoMinus(WS.WsSuryoMinusPrm info)
        {
            // 数量を増減しています...
            var response = await EsHttpClient.Instance.SendRequestAsync(this.Win, ServiceConstant.E010_MITSUMORI_SURYO_MINUS, info);
            // Unlike WriteMitsumoriDataAsync, no status is checked; the result is the bool read
            // from the response body.
            return ServiceUtility.GetResponseObject<bool>(response);
        }

        private async Task<bool> covertDataTo20(VM.VmConvertTo20Inf info)
        {
            // 数量を増減しています...
            var response = await EsHttpClient.Instance.SendRequestAsync(this.Win, ServiceConstant.E010_MITSUMORI_CONVERT_DATA_TO_20, info);
            return ServiceUtility.GetResponseObject<bool>(response);
        }

        private async Task<bool> covertDataTo32(VM.VmConvertTo32Inf info)
        {
            // 数量を増減しています...
            var response = await EsHttpClient.Instance.SendRequestAsync(this.Win, ServiceConstant.E010_MITSUMORI_CONVERT_DATA_TO_32, info);
            return ServiceUtility.GetResponseObject<bool>(response);
        }
        private async Task<bool> cutSpace(VM.VmCutSpaceInf info)
        {
            // 数量を増減しています...
            var response = await EsHttpClient.Instance.SendRequestAsync(this.Win, ServiceConstant.E010_MITSUMORI_CUT_SPACE, info);
            return ServiceUtility.GetResponseObject<bool>(response);
        }
        private async Task<WS.WsBukenSeteiData> getBukenSeteiDataAsync()
        {
            // 物件初期設定情報を取得しています...
            return await this.GetBukenSeteiData();
        }
        private void clearBukenUpdateCd(UDT.UdtIOBukenSetei bknSetei, IEnumerable<UDT.UdtIOBukenSeteiDetail> bknDetailList)
        {
            if (bknSetei != null)
            {
                // Header and detail list are null-checked separately, so either can be cleared
                // without the other.
                bknSetei.UPDATE_CD = null;
            }
            if (bknDetailList != null)
            {
                foreach (UDT.UdtIOBukenSeteiDetail d in bknDetailList)
                {
                    d.UPDATE_CD = null;
                }
            }
        }
        private async Task<bool> meisaiAddUp(WS.WsMeisaiAddUp prm)
        {
            // 明細情報を加減しています...
            return await this.MeisaiAddUp(prm);
        }

        private async Task<bool?> changeKaisoKbnAsync(long? uchiwakeNo, int? kaisoKbn)
        {
            var response = await EsHttpClient.Instance.SendRequestAsync(this.Win, ServiceConstant.E010_MITSUMORI_CHANGE_KAISO_KBN, new WS.WsChangeKaisoKbnPrm { UchiwakeNo = uchiwakeNo, KaisoKbn = kaisoKbn });
            // Success means the status text equals the enum member name SUCCESS. Any other status,
            // including a missing one, gives false, so null is never returned even though the type
            // allows it.
            return ServiceUtility.GetStatus(response) == K_ESCOMPASS_COMMON_LIB.Constant.ServiceStatusConstant.E010_CHANGE_KAISO_KBN.SUCCESS.ToString();
        }

    }
}
