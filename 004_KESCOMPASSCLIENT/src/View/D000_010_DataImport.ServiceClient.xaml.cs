// Out of the build: setMeisaiGakushuMasterComboBoxAsync, getHasuKbnDetail, getBukenSeteiDataAsync and getBukenSetei (the program's are in .CheckTorikomisakiListBox; these use UdtServiceClient, K_ESCOMPASS_COMMON_LIB.ServiceModel queries, KY_CLIENT_LIB, Err).
// They repeat what the program's own pieces do: the program's getMeisaiGakushuKaishaRet (.GetHanyoNameList), GetKoshuKbnMst, GetIOBukenSetei and GetBukenSeteiConektMTRC (.GetKoshuKbnMst) do the job.
// Where a piece of the program declares a member of the same name, the member here has words added to its name.

namespace K_ESCOMPASS_CLIENT.View
{
    public partial class D000_010_DataImport
    {
        /// <summary>
        /// 目次工種画面の名称コンボボックスにデータを設定し、コンボボックスのインデックスを0にセットします
        /// </summary>
        /// <returns></returns>
        private async Task<bool> setMeisaiGakushuMasterComboBoxByServiceClientAsync()
        {
            // Stays false unless both combo boxes are filled.
            var retVal = default(bool);
            try
            {
                // The week facade is created and assigned before the master records are requested.
                var week = new BRATEFEN.DataAccess.WeekFacade(CommonConstant.Database.Compass);
                week.AssignWeekOfConstructionDay();
                // The service result's Value is enumerated. For each record whose
                // HYOJI_GAKUSHU_KBN is true, the name gets a prefix of the alias, or of TANGO when
                // the alias is null or empty. For example ARIASU "A", TANGO "T" and name "N" give
                // "(A)N", and with an empty alias they give "(T)N".
                var dt = (await new UdtServiceClient().CallMF1076001MeisaiGakushuMasterRecordAsync(K_ESCOMPASS_COMMON_LIB.ServiceModel.VmMF1076001MeisaiGakushuMasterRecord.Refine)).Value;
                foreach (var record in dt)
                {
                    if (record.HYOJI_GAKUSHU_KBN.Value)
                        record.SEIYAKUBI_GAKUSHU_MEISHO = string.Format(@"({0}){1}", !string.IsNullOrEmpty(record.ARIASU) ? record.ARIASU : record.TANGO, record.SEIYAKUBI_GAKUSHU_MEISHO);
                }
                detailedStudy.ItemsSource = dt;
                // Index 0 selects the first record, and it needs at least one row to select
                // anything.
                detailedStudy.SelectedIndex = 0;

                // A second service call gets the records for the mojininshiki box, and they are
                // formatted the same way.
                dt = (await new UdtServiceClient().CallMF1076001MeisaiGakushuMasterRecordAsync(K_ESCOMPASS_COMMON_LIB.ServiceModel.VmMF1076001MeisaiGakushuMasterRecord.Refine)).Value;
                foreach (var record in dt)
                {
                    if (record.HYOJI_GAKUSHU_KBN.Value)
                        record.SEIYAKUBI_GAKUSHU_MEISHO = string.Format(@"({0}){1}", !string.IsNullOrEmpty(record.ARIASU) ? record.ARIASU : record.TANGO, record.SEIYAKUBI_GAKUSHU_MEISHO);
                }
                mojininshiki.ItemsSource = dt;
                mojininshiki.SelectedIndex = 0;

                retVal = true;
            }
            catch (Exception e)
            {
                // Any exception is logged under a fixed class-name string and the method's name,
                // and the method returns false instead of throwing.
                new Err().Write("ED000_010_DataImport", MethodBase.GetCurrentMethod().Name, e);
                retVal = false;
            }

            return retVal;
        }

        /// <summary>
        /// VIEWに表示されている値から掛率区分を取得して返却します
        /// </summary>
        /// <returns>渡された施設ヘッダレコードから構築した掛率区分</returns>
        private async Task<IEnumerable<UdtMstHasuKbnDetail>> getHasuKbnDetailByServiceClient()
        {
            try
            {
                var today = DateTime.Today;

                // GroupJoin followed by SelectMany with DefaultIfEmpty is a left outer join of the
                // fraction-class master with the set rates on HASU_KBN. A master row with no rate
                // is kept with setKaki null. Both date checks include their end dates. A master
                // row valid today whose only rate expired yesterday is dropped entirely, not kept
                // without a rate. The results are ordered by HASU_KBN.
                var refineQuery =
                    K_ESCOMPASS_COMMON_LIB.ServiceModel.VmMF1071001HasuKbnMasterRecord.Refine
                    .GroupJoin(
                        K_ESCOMPASS_COMMON_LIB.ServiceModel.VmTR8501205SetteiKakeritsuRecord.Refine,
                        haku => haku.HASU_KBN,
                        set => set.HASU_KBN,
                        (haku, set) => new { haku, set = set.DefaultIfEmpty() })
                    .SelectMany(
                        z => z.set.DefaultIfEmpty(),
                        (param, param2) => new { haku = param.haku, setKaki = param2 })
                    .Where(z => z.haku.TEKIYO_ST <= today && z.haku.TEKIYO_ED >= today)
                    .Where(z => z.setKaki == null || (z.setKaki != null && z.setKaki.TEKIYO_ST <= today && z.setKaki.TEKIYO_ED >= today))
                    .Select(z => new { z.haku, set = z.setKaki })
                    .OrderBy(z => z.haku.HASU_KBN)
                    .AsEnumerable();
                // The component gets the table name, route code, a caption and the query. A null
                // KAKERITSU becomes a KakeRate of 0.
                var data = new K_ESCOMPASS_COMMON_LIB.ControllerComponents.CC1360002200HasuKbnMasterGetComponent().Get(
                    CommonConstant.TableName.MF1071001HasuKbnMaster,
                    CommonConstant.KeiroCode.MF1071001HasuKbnMaster,
                    "掛率（法人税）及び端数金額処理区分の表示",
                    refineQuery)
                    .Select(m => new UdtMstHasuKbnDetail { HASU_KBN = m.HASU_KBN, HASU_NAME = m.HASU_NAME, KakeRate = m.KAKERITSU != null ? m.KAKERITSU.Value : 0 })
                    .AsEnumerable();

                return data;
            }
            catch (Err.CompassException)
            {
                // A CompassException passes through unchanged. Any other exception is logged and
                // replaced by a CompassException with an empty message, so callers only ever
                // receive that type.
                throw;
            }
            catch (Exception ex)
            {
                new Err().Write(this.GetType().Name, MethodBase.GetCurrentMethod().Name, ex);

                throw new Err.CompassException(string.Empty);
            }
        }

        /// <summary>
        /// 掛率区分マスタから掛率を取得して、掛率区分のオブジェクトに掛率をセットします
        /// </summary>
        /// <returns></returns>
        private async Task<UdtIOBukenSetei> getBukenSeteiDataByServiceClientAsync()
        {
            UdtIOBukenSetei retVal = null;

            try
            {
                // Only the first record is used, and FirstOrDefault gives null when there are
                // none.
                var kczDataObj = (await new UdtServiceClient().CallF1112004KanrenCodezaiNoObjNoRecordAsync(K_ESCOMPASS_COMMON_LIB.ServiceModel.VmF1112003Botai.Refine)).Value.FirstOrDefault();

                if (kczDataObj == null)
                {
                    // No rows is not treated as an exception: a zero-row status is written and
                    // null is returned, so callers must check for null.
                    var err = new Err();
                    err.Status = Err.StatusCD.DATABASE_ZERO_ROW;
                    err.Method = MethodBase.GetCurrentMethod().Name;
                    err.Class = this.GetType().Name;
                    err.Write();

                    return null;
                }

                retVal = new UdtIOBukenSetei
                {
                    GAKUSHU_KAIHI_NO_TANI = kczDataObj.GAKUSHU_KAIHI_NO_TANI,
                    KOJI_STRecord = kczDataObj.KOJI_ST,
                    GAKUSHU_KAIHI_NO = kczDataObj.GAKUSHU_KAIHI_NO,
                    HYOJI_GAKUSHU_KBN = kczDataObj.HYOJI_GAKUSHU_KBN,
                    SYUKEIKANRISAKI_HYOJINIHON = kczDataObj.SYUKEIKANRISAKI_HYOJINIHON == "1" ? true : false,
                    SYUKEIKANRISAKI_NO = kczDataObj.SYUKEIKANRISAKI_NO,
                    SYUKEIKANRISAKI_MEISHO = kczDataObj.SYUKEIKANRISAKI_MEISHO,
                    SETEI_KAKERITSU = kczDataObj.SETEI_KAKERITSU,
                    SETEI_KAKERITSU_GAKUSHU_KBN = kczDataObj.SETEI_KAKERITSU_GAKUSHU_KBN,
                    KOJI_ED = kczDataObj.KOJI_ED,
                    KYOTSU_GAKUSHU_KBN = kczDataObj.KYOTSU_GAKUSHU_KBN
                };
            }
            catch (Err.CompassException)
            {
                // Same pattern as above: a CompassException is rethrown as is, and anything else
                // is recorded through setErr and replaced with an empty-message CompassException.
                throw;
            }
            catch (Exception e)
            {
                var err = new Err();
                err.setErr(e, this.GetType().Name, MethodBase.GetCurrentMethod().Name);
                throw new Err.CompassException(string.Empty);
            }

            return retVal;
        }

        /// <summary>
        /// 掛率区分マスタから掛率を取得して、掛率区分のオブジェクトに掛率をセットします
        /// </summary>
        /// <returns></returns>
        private async Task<VmBukenSetei> getBukenSeteiByServiceClient()
        {
            try
            {
                var setKakeritsu = new KY_CLIENT_LIB.UserCollection.BukenSetei();

                // Projects only the class and rate columns and keeps the first row, or null when
                // the master is empty.
                var mstKakeritsu = (await new UdtServiceClient().CallMF1071001KakeritsuKbnMasterRecordAsync(K_ESCOMPASS_COMMON_LIB.ServiceModel.VmMF1071001KakeritsuKbnMasterRecord.Refine)).Value
                    .Select(m => new { m.KAKERITSU_HASHU_KBN, m.KAKERITSU })
                    .FirstOrDefault();

                // An empty master writes a zero-row status and returns null instead of throwing.
                if (mstKakeritsu == null)
                {
                    var err = new Err();
                    err.Status = Err.StatusCD.DATABASE_ZERO_ROW;
                    err.Method = MethodBase.GetCurrentMethod().Name;
                    err.Class = this.GetType().Name;
                    err.Write();

                    return null;
                }

                // A null rate becomes 0, so a row with no KAKERITSU passes 0 to ResultBukenSetei,
                // while a rate of 85 passes 85.
                int _kakeRate = mstKakeritsu.KAKERITSU != null ? mstKakeritsu.KAKERITSU.Value : 0;
                return setKakeritsu.ResultBukenSetei(_kakeRate);
            }
            catch (Err.CompassException)
            {
                throw;
            }
            catch (Exception e)
            {
                // Other exceptions are recorded through setErr and rethrown as a CompassException
                // with an empty message.
                var err = new Err();
                err.setErr(e, this.GetType().Name, MethodBase.GetCurrentMethod().Name);
                throw new Err.CompassException(string.Empty);
            }
        }

    }
}
