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
using KMCCL = K_ESCOMPASS_CLIENT_LIB;
using WS = K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
using KMCPVM = K_ESCOMPASS_CLIENT.ConvertionMethod.ConvertToViewModel;
using KMCPUDT = K_ESCOMPASS_CLIENT.ConvertionMethod.ConvertIUDToUDT;
using KMCCM = K_ESCOMPASS_COMMON_LIB.Common_Model;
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
            IEnumerable<UDT.UdtWriteMitsumoriRet> writeMitsumoriRet;
            using (Library.MessageArea.Locker locker = new Library.MessageArea.Locker())
            {
                locker.Add("見積情報を保存しています...");
                writeMitsumoriRet = await this.ViewModel.WriteMitsumoriData(WsWriteMitsumoriPrm: await this.UpdateMeisaiInfoKyouryokuGyousha(info));
            }
            return writeMitsumoriRet;
        }
        private async Task<WS.WsWriteMitsumoriPrm> UpdateMeisaiInfoKyouryokuGyousha(WS.WsWriteMitsumoriPrm info)
        {
            // The detail list is rebuilt from the input lists only when the contractor control has
            // no ItemsSource; otherwise info is returned unchanged.
            if (this.skKyouryokuGyousha.ItemsSource == null)
            {
                IEnumerable<UDT.UdtIOMeisaiDetail> udtIOMeisaiDetails = this.ViewModel.WsMeisaiInfoDetail.MeisaiDetailListInput.ToArray();
                IEnumerable<UDT.UdtIOMeisaiDetailKyouryoku> udtKy = this.ViewModel.WsMeisaiInfoDetail.MeisaiDetailKyouryokuListInput.ToArray();
                udtIOMeisaiDetails = await KMCPVM.ConvertUIDListToUDTList(udtIOMeisaiDetails, udtKy.ToArray());
                info.MeisaiDetailList = udtIOMeisaiDetails.ToArray();
            }
            return info;
        }
        private async Task<List<UDT.UdtIOMeisaiDetail>> GetMeisaiDetailOriginalSuryo(WS.WsWriteMitsumoriPrm info)
        {
            List<UDT.UdtIOMeisaiDetail> originalList = new List<UDT.UdtIOMeisaiDetail>();
            // Rows whose MEISAI_DETAIL_NO is zero or negative mark groups that must be swapped for
            // their stored rows; when there are none, the list is returned as is.
            List<UDT.UdtIOMeisaiDetail> udtList = info.MeisaiDetailList.Where(detail => detail.MEISAI_DETAIL_NO <= 0).ToList();
            if (udtList.Count == 0)
            {
                return info.MeisaiDetailList.ToList();
            }
            foreach (var group in udtList.ToList())
            {
                // For each detail group with a non-positive MEISAI_DETAIL_NO, the rows are rebuilt
                // from the undo/redo DB copy of the same MEISAI_NO; only rows with a positive
                // detail number are kept from that copy.
                KMCCM.BkMeisaiCommon meisaiDetailOld = meisaiUndoRedo.dbMeisaiDb.ViewModelList.ToArray()
                .FirstOrDefault(obj => ((UDT.UdtIOMeisaiDetail)obj.UDT_IO_MEISAI_DETAIL).MEISAI_NO == group.MEISAI_NO);
                List<UDT.UdtIOMeisaiDetail> udtDetailGoup = await KMCPUDT.ConvertViewModelToUdt(meisaiDetailOld);
                originalList.AddRange(udtDetailGoup.Where(detail => detail.MEISAI_DETAIL_NO > 0));
                var deleteList = udtList.FirstOrDefault(obj => obj.MEISAI_NO == group.MEISAI_NO);
                // Every row of this MEISAI_NO is dropped from the outgoing list so the restored
                // rows are not duplicated when the rest is appended below.
                info.MeisaiDetailList = info.MeisaiDetailList.Where(
                        obj => obj.MEISAI_NO != group.MEISAI_NO).ToArray();
                udtList.Remove(deleteList);
            }
            // Rows of untouched groups follow the restored rows, so the result lists restored
            // groups first.
            originalList.AddRange(info.MeisaiDetailList);
            return originalList;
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
            using (Library.MessageArea.Locker messageLocker = new Library.MessageArea.Locker())
            {
                messageLocker.Add("明細情報を保存しています...");

                if (this.ViewModel != null && this.ViewModel.WsMeisaiInfoDetail != null)
                {
                    // Nothing is written for a new entry or when the spread holds no rows, yet the
                    // method still returns true.
                    if (!this.ViewModel.WsMeisaiInfoDetail.MeisaiInfMeisaiInput.exKeyData.IsNewFlg &&
                        this.meisaiUndoRedo.spreadMeisaiDb.Count > 0)
                    {
                        WS.WsWriteMeisaiPrm prm = new WS.WsWriteMeisaiPrm();

                        // First() throws when the DB copy holds no entry for the current
                        // MEISAI_NO, so that entry must exist before saving.
                        UDT.UdtIOMeisaiInf writeMeisaiInf = (from obj
                                                             in this.meisaiUndoRedo.dbMeisaiDb.ViewModelList.ToArray()
                                                             where ((UDT.UdtIOMeisaiInf)obj.UDT_IO_MEISAI_INF).MEISAI_NO
                                                             == this.ViewModel.WsMeisaiInfoDetail.MeisaiNo
                                                             select ((UDT.UdtIOMeisaiInf)obj.UDT_IO_MEISAI_INF)).First();
                        prm.MeisaiInf = new UDT.UdtIOMeisaiInf();
                        prm.MeisaiInf.VERSION_NO = writeMeisaiInf.VERSION_NO;
                        prm.MeisaiInf.MEISAI_NO = writeMeisaiInf.MEISAI_NO;
                        prm.MeisaiInf.PIC_NO = writeMeisaiInf.PIC_NO;

                        // The contractor merge runs before the original-quantity restore, because
                        // the restore works on the merged MeisaiDetailList.
                        List<UDT.UdtIOMeisaiDetail> dbUdtLis = await this.GetMeisaiDetailOriginalSuryo(
                            await this.UpdateMeisaiInfoKyouryokuGyousha(ViewModel.WsMeisaiInfoDetail.MeisaiInfMeisaiInput));

                        // The attribute class is always sent as 0, whatever the stored row holds.
                        prm.MeisaiInf.MEISAI_ZOKUSEI_KBN = 0;
                        prm.MeisaiInf.ZAN_SURYO =
                            this.ViewModel.WsMeisaiInfoDetail.MeisaiInfMeisaiInput.MeisaiZanSuryo;
                        prm.MeisaiInf.REF_VERSION_NO =
                            this.ViewModel.WsMeisaiInfoDetail.MeisaiInfMeisaiInput.RefVersionNo;
                        prm.MeisaiInf.UPDATE_CD = this.ViewModel.WsMeisaiInfoDetail.MeisaiInfMeisaiInput.UpdateCd;

                        prm.MeisaiDetailList = dbUdtLis.ToArray();

                        WS.WsWriteMeisaiRet getRet = await this.ViewModel.WriteMeisaiData(prm);
                    }
                }

                // IsMeisaiNew is refreshed even when no write took place.
                if (this.ViewModel.WsMeisaiInfoDetail != null)
                {
                    this.ViewModel.IsMeisaiNew = this.ViewModel.WsMeisaiInfoDetail.MeisaiInfMeisaiInput.exKeyData.IsNewFlg;
                }

                return true;
            }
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
            CAN_MOVE_UCHIWAKE_MEISAI retVal;
            using (Library.MessageArea.Locker messageLocker = new Library.MessageArea.Locker())
            {
                // A level-0 node is itself the breakdown; a deeper node is judged by its parent.
                long? uchiwakeNoOld = oldTree.TreeData.Level == 0 ? oldTree.TreeData.UCHIWAKE_NO : oldTree.TreeData.PARENT_NO;

                CAN_MOVE_UCHIWAKE_MEISAI coUp = await this.getCanMoveUchiwakeDataAsync(oldTree.TreeData.Level == 0
                    ? oldTree.TreeData.UCHIWAKE_NO : oldTree.TreeData.PARENT_NO);
                // The old breakdown's hierarchy class is set to 4 while the target is checked and
                // then put back to 3, so the check sees the source as temporarily moved away.
                await this.changeKaisoKbnAsync(uchiwakeNoOld, 4);

                CAN_MOVE_UCHIWAKE_MEISAI coAfter = await this.getCanMoveUchiwakeDataAsync(udtTree.TreeData.Level == 0 ? udtTree.TreeData.UCHIWAKE_NO : udtTree.TreeData.PARENT_NO);
                await this.changeKaisoKbnAsync(uchiwakeNoOld, 3);

                // A failure on the source wins over the target result; the target result is
                // returned only when the source is OK.
                retVal = coUp != CAN_MOVE_UCHIWAKE_MEISAI.OK ? coUp : coAfter;

                // Only on success are the child hierarchy classes switched: the old child goes
                // back to 3 and the new child becomes 4. A null number is passed for level-0
                // nodes.
                if (retVal == CAN_MOVE_UCHIWAKE_MEISAI.OK)
                {
                    long? uchiwakeNoOldChild = oldTree.TreeData.Level == 0 ? (long?)null : oldTree.TreeData.UCHIWAKE_NO;
                    await this.changeKaisoKbnAsync(uchiwakeNoOldChild, 3);

                    long? uchiwakeNoChild = udtTree.TreeData.Level == 0 ? (long?)null : udtTree.TreeData.UCHIWAKE_NO;
                    await this.changeKaisoKbnAsync(uchiwakeNoChild, 4);
                }
            }
            return retVal;
        }

        private async Task<CAN_MOVE_UCHIWAKE_MEISAI> getCanMoveUchiwakeDataAsync(long? uchiwakeNo)
        {
            CAN_MOVE_UCHIWAKE_MEISAI retVal;
            if (this.ViewModel != null)
            {
                WS.WsKei2InfAndDetailRet wsDat = await this.ViewModel.inputSpread.GetUchiwakeInfAndDetailByUchiwakeNo(uchiwakeNo);
                retVal = this.judgeCanMoveUchiwake(wsDat.UchiwakeInf, wsDat.UchiwakeDetailList);
            }
            else
            {
                return CAN_MOVE_UCHIWAKE_MEISAI.NG;
            }
            // The result is already known; Task.Run only wraps it, and a missing ViewModel gives
            // NG.
            return await Task.Run(() => retVal);
        }
        private CAN_MOVE_UCHIWAKE_MEISAI judgeCanMoveUchiwake(UDT.UdtIOUchiwakeInf udtInf, IEnumerable<UDT.UdtIOUchiwakeDetail> detailList)
        {
            // Breakdowns with a nonzero attribute class or the consumption-tax flag cannot be
            // picked.
            if (udtInf.UCHIWAKE_ZOKUSEI_KBN != 0 || udtInf.SHOHIZEI_FLG == true)
            {
                return CAN_MOVE_UCHIWAKE_MEISAI.NOT_SELECT;
            }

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
            CAN_MOVE_UCHIWAKE_MEISAI retVal;

            if (this.ViewModel != null)
            {
                WS.WsMeisaiInfAndDetailRet wsDat = await this.ViewModel.inputSpread.GetMeisaiInfAndDetailByMeisaiNoReadOnly(prm.MeisaiNo);
                retVal = this.judgeCanMoveMeisai(wsDat);
            }
            else
            {
                return CAN_MOVE_UCHIWAKE_MEISAI.NG;
            }
            return await Task.Run(() => retVal);
        }

        private CAN_MOVE_UCHIWAKE_MEISAI judgeCanMoveOyaUchiwake(UDT.UdtIOUchiwakeInf udtInf)
        {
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
            if (oyaMeisai.MEISAI_ZOKUSEI_KBN != 0)
            {
                return CAN_MOVE_UCHIWAKE_MEISAI.NOT_SELECT;
            }

            int TokubetuDetailCnt = wsDat.OyaMeisaiDetailList
                .Where(A => A.MEISAI_KIN_UCHI_KBN == 6).Count();
            // An empty detail list makes both all-rows counts match 0, so such an entry is
            // NOT_SELECT.
            if (TokubetuDetailCnt == wsDat.OyaMeisaiDetailList.Count())
            {
                return CAN_MOVE_UCHIWAKE_MEISAI.NOT_SELECT;
            }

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
            using (Library.MessageArea.Locker messageLocker = new Library.MessageArea.Locker())
            {
                WS.WsBukkenUchiwakeMeisaiInfo1 wsDat = await this.ViewModel.inputSpread.GetBukkenUchiwakeMeisaiInfo1(udtTree.TreeData.BUKKEN_NO);
                WS.WsMeisaiInfAndDetailRet wsMeisaiDat = await this.ViewModel.inputSpread.GetMeisaiInfAndDetailByMeisaiNo(udtTree.TreeData.MEISAI_NO, false);

                UDT.UdtIOUchiwakeInf inf = wsDat.UchiwakeInfList.Where(A => A.UCHIWAKE_NO == udtTree.TreeData.UCHIWAKE_NO).FirstOrDefault();
                IEnumerable<UDT.UdtIOUchiwakeInf> childInfList = wsDat.UchiwakeInfList.Where(A => A.PARENT_NO == udtTree.TreeData.UCHIWAKE_NO);
                IEnumerable<UDT.UdtIOMeisaiInf> meisaiInfList = wsMeisaiDat.OyaMeisaiInfList.Where(A => A.PARENT_NO == udtTree.TreeData.UCHIWAKE_NO);
                // A parent-breakdown state of 4, or error class 2, blocks children before any
                // other check.
                if (udtTree.TreeData.ParentUchiwakeSenjo == 4 || (udtTree.TreeData.IS_ERROR == true && udtTree.TreeData.ERROR_KBN == 2))
                {
                    return false;
                }
                UDT.UdtIOMeisaiDetail foundBukenMeisaiDetail = wsMeisaiDat.OyaMeisaiDetailList.ToArray()
                    .FirstOrDefault(x => x.MEISAI_KIN_UCHI_KBN == 14 && x.UCHIWAKE_NO == udtTree.TreeData.UCHIWAKE_NO);
                // With no breakdown row and no class-14 detail, the answer is based on the number
                // of entries under the node: one gives false, two or more give null, none gives
                // true.
                if (inf == null && foundBukenMeisaiDetail == null)
                {
                    if (meisaiInfList.Count() == 1)
                    {
                        return false;
                    }
                    else if (meisaiInfList.Count() >= 2)
                    {
                        return null;
                    }
                    return true;
                }
                if (udtTree.TreeData.Level == 0)
                {
                    int tokubetuListCnt = wsDat.UchiwakeDetailList.Where(A => 
                        A.UCHIWAKE_NO == udtTree.TreeData.UCHIWAKE_NO &&  A.UCHIWAKE_KIN_UCHI_KBN == 6).ToArray().Count();
                    int tokubetu2ListCnt = wsDat.UchiwakeDetailList.Where(A => 
                        A.UCHIWAKE_NO == udtTree.TreeData.UCHIWAKE_NO && A.UCHIWAKE_KIN_UCHI_KBN == 15).ToArray().Count();
                    // Only at level 0 does a related or tax breakdown with class-6 or class-15
                    // detail rows refuse children.
                    if (inf != null && (inf.KANKEIGIRI_FLG == true || inf.SHOHIZEI_FLG == true) && 
                        tokubetuListCnt + tokubetu2ListCnt > 0)
                    {
                        return false;
                    }
                }
                if (foundBukenMeisaiDetail != null)
                {
                    return false;
                }
                if (childInfList.Count() == 1)
                {
                    return false;
                }
                else if (childInfList.Count() >= 2)
                {
                    return null;
                }
                return true;
            }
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
            return ServiceUtility.GetStatus(response) == K_ESCOMPASS_COMMON_LIB.Constant.ServiceStatusConstant.E010_CHANGE_KAISO_KBN.SUCCESS.ToString();
        }

    }
}
