/*
 * Part of a window class that loads master data from web services and copies unit price rows into
 * a selected SEDAI_NO. Each fetch method sends one request through the shared EsHttpClient
 * instance and parses the returned status string into a service-specific enum. On FAILED or a null
 * payload it shows the master-fetch error dialog, closes the window and returns null or false, so
 * callers must check for that before going on. GetShuKaSaimokuTree calls getSedaiKanriDetailMaster
 * first to work out the SEDAI_NO for the current MstSedai, then stores the tree result in
 * shumokuKamokuTreeData. DataSet walks a copy list and, row by row, either updates the matching
 * display row through UpdateData or builds a new row for InsertData.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using K_ESCOMPASS_CLIENT.Common.Constant;
using K_ESCOMPASS_CLIENT.Resource;
using K_ESCOMPASS_CLIENT.Common.Utility;
using SYMETEC_CLIENT_CUSTOM;
using BRATEFEN.Utility;
using K_ESCOMPASS_COMMON_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// Ｅ０５０－０１０：年度単価マスタメンテ画面
    /// </summary>
    public partial class E050_010_TankaMasterMaintenance : E0E0_000_BaseE_MasterMaintenance
    {
        /// <summary>
        /// 年度管理データを取得する
        /// </summary>
        /// <returns>年度管理詳細リスト</returns>
        private async Task<IEnumerable<UdtMstSedaiKanriDetail>> getSedaiKanriDetailMaster()
        {
            //EsHttpClientインスタンス取得
            EsHttpClient http = EsHttpClient.Instance;

            // 通信開始
            HttpResponseMessage response = await http.SendRequestAsync(
                                          this
                                         , "K0B0_MstSedaiKanri.svc/GetMstSedaiKanriDetailList"
                                         );

            // The status string comes from the response. Enum.Parse throws ArgumentException for a
            // string that names no member of the enum, so only known statuses reach the FAILED
            // comparison.
            string status = ServiceUtility.GetStatus(response);

            // The payload is deserialized here for the null check and again at the return, so a
            // response passes only if its status is not FAILED and its body holds a list.
            if ((ServiceStatusConstant.K0B0_MST_SEDAI_KANRI)Enum.Parse(typeof(ServiceStatusConstant.K0B0_MST_SEDAI_KANRI), status)
                  == ServiceStatusConstant.K0B0_MST_SEDAI_KANRI.FAILED
                  || ServiceUtility.GetResponseObject<IEnumerable<UdtMstSedaiKanriDetail>>(response) == null)
            {
                MessageBox.Show(Message.EZ999_003
                              , Display.DLG_GET_MASTER_ERROR
                              , MessageBoxButton.OK
                              , MessageBoxImage.Error
                               );
                // The window is closed before null is returned. Callers such as
                // GetShuKaSaimokuTree treat null as "already reported" and stop without showing a
                // second message.
                this.Close();

                return null;
            }

            return ServiceUtility.GetResponseObject<IEnumerable<UdtMstSedaiKanriDetail>>(response);
        }

        /// <summary>
        /// 科目マスターを取得する
        /// </summary>
        /// <returns>科目マスター情報</returns>
        private async Task<IEnumerable<UdtMstKamoku>> getkamokuMaster()
        {
            //EsHttpClientインスタンス取得
            EsHttpClient http = EsHttpClient.Instance;

            // 引数に使用する系統Noと科目工種コードをセット
            WsMstShumokuKamokuSaimokuKey shumokuKamokuSaimokuKeyPrm = new WsMstShumokuKamokuSaimokuKey();
            // The key carries the SEDAI_NO held in shumokuKamokuSedaiNo, plus one parameter entry
            // whose three codes are all null.
            shumokuKamokuSaimokuKeyPrm.SEDAI_NO = this.shumokuKamokuSedaiNo;
            UdtShumokuKamokuSaimokuPrm shumokuKamokuSaimokuPrm = new UdtShumokuKamokuSaimokuPrm()
                                                                        {
                                                                            SHUMOKU_CD = null
                                                                          , KAMOKU_CD = null
                                                                          , SAIMOKU_CD = null
                                                                        };

            // The service takes a list of parameter entries, so the single entry is wrapped in a
            // one-element list.
            shumokuKamokuSaimokuKeyPrm.ShumokuKamokuSaimokuPrm = new List<UdtShumokuKamokuSaimokuPrm>() { shumokuKamokuSaimokuPrm };

            // 通信開始
            HttpResponseMessage response = await http.SendRequestAsync(this, "K0E0_MstShumokuKamokuSaimoku.svc/GetMstKamokuList", shumokuKamokuSaimokuKeyPrm);

            string status = ServiceUtility.GetStatus(response);

            // The status of the subject list call is parsed with the K0E0_GET_MST_SHUMOKU_LIST
            // enum. Any value other than FAILED, together with a non-null body, counts as success.
            if ((ServiceStatusConstant.K0E0_GET_MST_SHUMOKU_LIST)Enum.Parse(typeof(ServiceStatusConstant.K0E0_GET_MST_SHUMOKU_LIST), status)
                  == ServiceStatusConstant.K0E0_GET_MST_SHUMOKU_LIST.FAILED
                  || ServiceUtility.GetResponseObject<IEnumerable<UdtMstKamoku>>(response) == null)
            {
                MessageBox.Show(
                                Message.EZ999_003
                              , Display.DLG_GET_MASTER_ERROR
                              , MessageBoxButton.OK
                              , MessageBoxImage.Error
                               );
                // On failure the window is closed and null is returned, the same contract as
                // getSedaiKanriDetailMaster.
                this.Close();

                return null;
            }

            return ServiceUtility.GetResponseObject<IEnumerable<UdtMstKamoku>>(response);
        }

        /// <summary>
        /// 科目工種データを取得する
        /// </summary>
        /// <returns></returns>
        private async Task<bool> GetShuKaSaimokuTree()
        {
            // 接続を開始
            EsHttpClient http = EsHttpClient.Instance;
            // 編集モードの時に、事業ごとに設定されている年度を取得 start
            WsMstShumokuKamokuSaimokuKey shumokuKamokuSaimokuKey = new WsMstShumokuKamokuSaimokuKey();

            // The window mode decides whether the combo box is first moved to the SEDAI_NO of
            // MstSedai.
            WindowMode mode = this.myMode;
            if (mode == WindowMode.REFERENCE && this.MstSedai != null )
            {
                // The handler is detached while SelectedValue is set in code, so
                // sedaiList_SelectionChanged does not run for this change. It is attached again
                // right after.
                this.sedaiList.SelectionChanged -= sedaiList_SelectionChanged;
                this.sedaiList.SelectedValue = this.MstSedai.SEDAI_NO.Value;
                this.sedaiList.SelectionChanged += sedaiList_SelectionChanged; 
            }
            // A null result means the error dialog has already been shown and the window closed,
            // so the method just returns false.
            IEnumerable<UdtMstSedaiKanriDetail> sedaiKanriDetailList = await getSedaiKanriDetailMaster();
            if (sedaiKanriDetailList == null)
            {
                return false;
            }
            // Finds the first MASTER_KBN 18 detail whose COMPANY_CD and KANRI_SHUBETSU equal those
            // of MstSedai. Only its SEDAI_KANRI_NO is used below.
            var sedaiKanriNoList = sedaiKanriDetailList.Where(list => MstSedai.COMPANY_CD.Equals(list.COMPANY_CD) && MstSedai.KANRI_SHUBETSU.Equals(list.KANRI_SHUBETSU) && list.MASTER_KBN == 18).FirstOrDefault();
            // It stays null when no detail matches, and the tree request is then sent with a null
            // SEDAI_NO.
            int? sedaiNo = null;
            if (sedaiKanriNoList != null)
            {
                var dtSedaiData = sedaiKanriDetailList.Where(list => list.MASTER_KBN == 18 && list.SEDAI_KANRI_NO == sedaiKanriNoList.SEDAI_KANRI_NO).FirstOrDefault();
                if (dtSedaiData != null)
                {
                    sedaiNo = dtSedaiData.SEDAI_NO;
                }
            }
            // The SEDAI_NO found above becomes the key for the tree request.
            shumokuKamokuSaimokuKey.SEDAI_NO = sedaiNo;
            // 編集モードの時に、事業ごとに設定されている年度を取得 end
            // 戻り値(科目工種ツリー情報)
            UdtShumokuKamokuSaimokuPrm shumokuKamokuSaimokuPrm = new UdtShumokuKamokuSaimokuPrm() 
                                                                        {
                                                                            SHUMOKU_CD = null
                                                                          , KAMOKU_CD = null
                                                                          , SAIMOKU_CD = null
                                                                        };

            // As in getkamokuMaster, one all-null parameter entry is sent inside a list.
            shumokuKamokuSaimokuKey.ShumokuKamokuSaimokuPrm = new List<UdtShumokuKamokuSaimokuPrm>() { shumokuKamokuSaimokuPrm };

            // 通信開始
            HttpResponseMessage response = await http.SendRequestAsync(
                                                                      this
                                                                     , "E050_MstKenTankaMeisaiInf.svc/GetShuKaSaimokuTree", shumokuKamokuSaimokuKey
                                                                     );

            // The tree call's status is parsed with the K0E0_GET_SHUMOKU_KAMOKU_SAIMOKU_TREE enum.
            string status = ServiceUtility.GetStatus(response);

            // 科目工種情報取得結果
            if ((ServiceStatusConstant.K0E0_GET_SHUMOKU_KAMOKU_SAIMOKU_TREE)Enum.Parse(typeof(ServiceStatusConstant.K0E0_GET_SHUMOKU_KAMOKU_SAIMOKU_TREE), status)
                  == ServiceStatusConstant.K0E0_GET_SHUMOKU_KAMOKU_SAIMOKU_TREE.FAILED
                  || ServiceUtility.GetResponseObject<IEnumerable<UdtShumokuKamokuSaimokuTree>>(response) == null)
            {
                // 取得処理に失敗した場合
                System.Windows.MessageBox.Show(
                                              Message.EZ999_003
                                            , Display.DLG_GET_MASTER_ERROR
                                            , System.Windows.MessageBoxButton.OK
                                            , System.Windows.MessageBoxImage.Error
                                             );
                // The window closes on failure, and false tells the caller that
                // shumokuKamokuTreeData was not updated.
                this.Close();

                return false;
            }

            // 科目工種ツリー情報のプロパティセット
            shumokuKamokuTreeData = ServiceUtility.GetResponseObject<IEnumerable<UdtShumokuKamokuSaimokuTree>>(response);

            // True is returned only after shumokuKamokuTreeData has been replaced with the fetched
            // tree.
            return true;
        }

        /// <summary>
        /// Fetches the unit price rows for the SEDAI_NO now selected in sedaiList. The unboxing
        /// cast in the request needs SelectedValue to hold a boxed int.
        /// </summary>
        private async Task<IEnumerable<UdtMstKenTankaMeisaiInf>> GetData()
        {
            //EsHttpClientインスタンス取得
            EsHttpClient http = EsHttpClient.Instance;

            // 通信開始
            HttpResponseMessage response = await http.SendRequestAsync(this, "E050_MstKenTankaMeisaiInf.svc/GetMstKenTankaList", (int)this.sedaiList.SelectedValue);
            // The status is checked against the E050_GET_MST_KEN_TANKA_LIST enum in the same way
            // as the other fetches.
            string status = ServiceUtility.GetStatus(response);
            if ((ServiceStatusConstant.E050_GET_MST_KEN_TANKA_LIST)Enum.Parse(typeof(ServiceStatusConstant.E050_GET_MST_KEN_TANKA_LIST), status) == ServiceStatusConstant.E050_GET_MST_KEN_TANKA_LIST.FAILED
                  || ServiceUtility.GetResponseObject<IEnumerable<UdtMstKenTankaMeisaiInf>>(response) == null)
            {
                System.Windows.MessageBox.Show(Message.EZ999_003
                                             , Display.DLG_GET_MASTER_ERROR
                                             , System.Windows.MessageBoxButton.OK
                                             , System.Windows.MessageBoxImage.Error
                                              );
                // After the error dialog the window closes and null is returned, so callers must
                // not use the result without a null check.
                this.Close();
                return null;
            }

            // The payload is deserialized again here, giving the caller its own enumeration of the
            // rows.
            return ServiceUtility.GetResponseObject<IEnumerable<UdtMstKenTankaMeisaiInf>>(response);
        }

        /// <summary>
        /// コピーボタンイベント(年度名セットコンボボックスのデータをコピーする)
        /// </summary>
        /// <param name="dt">リスト(表示用リスト】</param>
        /// <param name="ct">リスト(コピー用リスト】</param>
        private async Task<bool> DataSet(IEnumerable<UdtMstKenTankaMeisaiInf> dt, IEnumerable<UdtMstKenTankaMeisaiInf> ct, int selectedSedai)
        {
            // 戻り値をセット
            bool returnFlag = false;

            //リストの変数セット重くなれば元に戻す
            IEnumerable<UdtMstKenTankaMeisaiInf> list = dt;
            // list and copyList refer to the same sequences passed in; no copy is made.
            IEnumerable<UdtMstKenTankaMeisaiInf> copyList = ct;

            // 検索データ表示
            foreach (UdtMstKenTankaMeisaiInf cnt in copyList)
            { 
                // Rows are matched on KEN_MEISAI_NO, and only the first match is used. The list is
                // searched again for each copy row, so a deferred query behind dt runs once per
                // copy row.
                var res = list.FirstOrDefault(ii => cnt.KEN_MEISAI_NO == ii.KEN_MEISAI_NO);

                // コピーボタンを押したときに選択の年度へ変更
                if (null != res)
                {
                    // The matched display row is changed in place. SEDAI_NO becomes selectedSedai
                    // and the other fields are taken from the copy row.
                    res.SEDAI_NO = selectedSedai;
                    res.SHINSA_KOUMOKU_NO = cnt.SHINSA_KOUMOKU_NO;
                    res.RYAKU_NAME = cnt.RYAKU_NAME;
                    res.SHINSA_KOUMOKU_NAME = cnt.SHINSA_KOUMOKU_NAME;
                    res.TANLYL5_KANRI_KBN1 = cnt.TANLYL5_KANRI_KBN1;
                    res.TANLYL5_KANRI_KBN2 = cnt.TANLYL5_KANRI_KBN2;
                    res.TANLYL5_KANRI_KBN3 = cnt.TANLYL5_KANRI_KBN3;
                    res.TANLYL5_KANRI_KBN4 = cnt.TANLYL5_KANRI_KBN4;
                    res.TANLYL5_KANRI_KBN5 = cnt.TANLYL5_KANRI_KBN5;
                    res.TANLYL6_KANRI_KBN1 = cnt.TANLYL6_KANRI_KBN1;
                    res.TANLYL6_KANRI_KBN2 = cnt.TANLYL6_KANRI_KBN2;
                    res.TANLYL6_KANRI_KBN3 = cnt.TANLYL6_KANRI_KBN3;
                    res.TANLYL6_KANRI_KBN4 = cnt.TANLYL6_KANRI_KBN4;
                    res.TANLYL6_KANRI_KBN5 = cnt.TANLYL6_KANRI_KBN5;
                    res.TANK_ARI_NASI_FLG = cnt.TANK_ARI_NASI_FLG;

                    // Audit fields, window control numbers and UpdateCount are also taken from the
                    // copy row, replacing the values the target row had.
                    res.CREATE_USER_ID = cnt.CREATE_USER_ID;
                    res.UPDATE_USER_ID = cnt.UPDATE_USER_ID;
                    res.CREATE_DATE = cnt.CREATE_DATE;
                    res.UPDATE_DATE = cnt.UPDATE_DATE;
                    res.CreatWindCtlNo = cnt.CreatWindCtlNo;
                    res.CreatDatetime = cnt.CreatDatetime;
                    res.UpdateWindCtlNo = cnt.UpdateWindCtlNo;
                    res.UpdateDatetime = cnt.UpdateDatetime;
                    res.UpdateCount = cnt.UpdateCount;

                    // returnFlag is overwritten on every pass, so the method returns the result of
                    // the last row only. For example, results true, false, true return true, and
                    // an empty copyList returns false.
                    returnFlag = await this.UpdateData(res);
                }
                else
                {
                  // 元データが空のときは表示用リストに入力
                    UdtMstKenTankaMeisaiInf tankaInf;
                    // The new row is built only for InsertData. It is not added to list here.
                    tankaInf = new UdtMstKenTankaMeisaiInf();

                    // KEN_MEISAI_NO is kept from the copy row, and SEDAI_NO is set to the selected
                    // value, just as in the update branch.
                    tankaInf.KEN_MEISAI_NO = cnt.KEN_MEISAI_NO;
                    tankaInf.SEDAI_NO = selectedSedai;
                    tankaInf.SHINSA_KOUMOKU_NO = cnt.SHINSA_KOUMOKU_NO;
                    tankaInf.RYAKU_NAME = cnt.RYAKU_NAME;
                    tankaInf.SHINSA_KOUMOKU_NAME = cnt.SHINSA_KOUMOKU_NAME;
                    tankaInf.TANLYL5_KANRI_KBN1 = cnt.TANLYL5_KANRI_KBN1;
                    tankaInf.TANLYL5_KANRI_KBN2 = cnt.TANLYL5_KANRI_KBN2;
                    tankaInf.TANLYL5_KANRI_KBN3 = cnt.TANLYL5_KANRI_KBN3;
                    tankaInf.TANLYL5_KANRI_KBN4 = cnt.TANLYL5_KANRI_KBN4;
                    tankaInf.TANLYL5_KANRI_KBN5 = cnt.TANLYL5_KANRI_KBN5;
                    tankaInf.TANLYL6_KANRI_KBN1 = cnt.TANLYL6_KANRI_KBN1;
                    tankaInf.TANLYL6_KANRI_KBN2 = cnt.TANLYL6_KANRI_KBN2;
                    tankaInf.TANLYL6_KANRI_KBN3 = cnt.TANLYL6_KANRI_KBN3;
                    tankaInf.TANLYL6_KANRI_KBN4 = cnt.TANLYL6_KANRI_KBN4;
                    tankaInf.TANLYL6_KANRI_KBN5 = cnt.TANLYL6_KANRI_KBN5;
                    tankaInf.TANK_ARI_NASI_FLG = cnt.TANK_ARI_NASI_FLG;
                    tankaInf.CREATE_USER_ID = cnt.CREATE_USER_ID;
                    tankaInf.UPDATE_USER_ID = cnt.UPDATE_USER_ID;
                    tankaInf.CREATE_DATE = cnt.CREATE_DATE;
                    tankaInf.UPDATE_DATE = cnt.UPDATE_DATE;
                    tankaInf.CreatWindCtlNo = cnt.CreatWindCtlNo;
                    tankaInf.CreatDatetime = cnt.CreatDatetime;
                    tankaInf.UpdateWindCtlNo = cnt.UpdateWindCtlNo;
                    tankaInf.UpdateDatetime = cnt.UpdateDatetime;
                    tankaInf.UpdateCount = cnt.UpdateCount;

                    // 年度単価新規登録
                    returnFlag = await this.InsertData(tankaInf);
                }
            }

            // The result is that of the last UpdateData or InsertData call, or false when nothing
            // was copied.
            return returnFlag;
        }
    }
}
