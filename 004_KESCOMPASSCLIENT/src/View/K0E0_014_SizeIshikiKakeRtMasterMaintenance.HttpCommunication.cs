// Other version: members of K0E0_014 written against other products' frameworks (HttpCommunication with
// PostDataParam/JsonUtil, LogUtil/MessageUtil, the check and cache helpers ChkMS/IFAC/cacheList, DAO classes
// KLMstSizeIshikiKakeRtMasterMaintenanceDaoImpl*, KCntExcelIo/KCntMessageBox). The program's own versions do
// the job: asyncGetInitData (.MenuItemChangeLast.xaml.cs), GetMeishoTekiyoTreeData and execUpdate (.ExecUpdate.xaml.cs), readExcelData
// (.ReadExcelData.xaml.cs); GetMasterData, getTreeData, UpdateMasterData, ImportMasterDataMain, getMstSizeIshikiKakeRt and
// writeMstData (through the K0E0_MstSizeIshikiKakeRt service) are written in
// K0E0_014_SizeIshikiKakeRtMasterMaintenance.Members.cs. Out of the build.
using BRATEFEN.Common;
using GrapeCity.Windows.SpreadGrid;
using KCntExcelIo = K_ESCOMPASS_CLIENT.Util.KCntExcelIo;
using KCntMessageBox = SYMETEC_CLIENT_CUSTOM.Tool.KCntMessageBox;
using K_ESCOMPASS_CLIENT.Resource;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using Msg = K_ESCOMPASS_CLIENT.Const.MessageConstants.KE_CLASS.Const.Resource.Const.KE0000_INFO;
using MsgKey = K_ESCOMPASS_CLIENT.Const.MessageConstants.KE_CLASS.Const.Resource.Const.KE0000_INFO.ExtKeyName;
using MstDisplay = K_ESCOMPASS_CLIENT.Resource.MstDisplay;
using MstFiles = K_ESCOMPASS_CLIENT.Resource.MstFiles;
using SYMETEC_CLIENT_CUSTOM;
using SYMETEC_COMMON_LIB.DataObject.UserDataType;
using SYMETEC_COMMON_LIB.DataObject.ViewModel;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Data;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows;
using System;

namespace K_ESCOMPASS_CLIENT.View
{
    public partial class K0E0_014_SizeIshikiKakeRtMasterMaintenance
    {
        /// <summary>
        /// マスタデータ取得
        /// </summary>
        public async override void GetMasterData()
        {
            // Any exception in the loading chain is logged and shown as a system error. Because
            // the method is async void, a caller would have no task through which to observe the
            // exception.
            try
            {
                //選択件数の取得
                this.selectedCnt = masterSpread.SelectedCells.Count();

                //初期表示の再呼び出し
                await getSystemVar();

                // The short-circuiting || fixes the order: tree, then material descriptions, then
                // master data. The first false or null skips the remaining fetches, and the two
                // fields are assigned as each call returns.
                if (
                    //ツリー構造データの取得
                    !await getTreeData() ||
                    //資材摘要情報取得
                    (shiborikomiTekiyoInfoList = await getBuzaiTekiyoInfoList()) == null ||
                    //マスタデータの取得
                    (mstSizeIshikiKakeRtList = await getMstSizeIshikiKakeRt()) == null
                   )
                {
                    // Close is reached only after a failed fetch, and the return keeps maikingTree
                    // from running on incomplete data.
                    Close();
                    return;
                }

                //表示用ツリー構造作成
                maikingTree();
            }
            catch (Exception ex)
            {
                //エラーログ出力
                LogUtil.Error(ex);
                //エラーメッセージ表示
                MessageUtil.ShowError(MessageUtil.MSG_SYSTEM_ERROR, LogUtil.GetMethodName());
            }

        }
        /// <summary>
        /// 検索条件によって部材名称・情報ツリーデータを取得する
        /// </summary>
        /// <returns>true or false</returns>
        public async override Task<bool> getTreeData()
        {
            HttpResult result;
            PostDataParam<GetMeishoTekiyoTreeParam> param;
            HttpCommunication comm;
            GetMeishoTekiyoTreeResult data;

            result = null;
            param = null;
            comm = null;

            String requestUri = @"api/query";
            try
            {
                //データ取得
                data = new GetMeishoTekiyoTreeResult();

                // Both product-code bounds are null and the kana flag is false, so the request
                // carries no code range.
                var getParam = new GetMeishoTekiyoTreeParam(pSekkeiHinbanCdFrom: null,
                                                            pSekkeiHinbanCdTo: null,
                                                            pSymetecKanaMeisho: false);

                // The request envelope combines the condition with the system id, the data kind
                // constant, and this screen's proId and mode.
                param = new PostDataParam<GetMeishoTekiyoTreeParam>(getParam, SampleCd.SYSTEM_ID,DataKbn.GET_MEISHO_TEKIYO_TREE,
                                                       proId, mode);

                comm = new HttpCommunication();

                // Post returns an HttpResult rather than a Task, so the calling thread waits here
                // for the response.
                result = comm.Post(requestUri, param);

                // An unsuccessful response returns false without a dialog; only an exception shows
                // the system error message.
                if (!result.IsSuccess)
                {
                    return false;
                }

                // The response body is deserialised, and only its MasterData part is kept, in
                // meishoTekiyoTreeData.
                data = JsonUtil.DeserializeFromJson<GetMeishoTekiyoTreeResult>(result.Content);

                meishoTekiyoTreeData = data.MasterData;
                
            }
            catch (Exception e)
            {
                LogUtil.Error(e);
                //エラー内容をメッセージ表示
                MessageUtil.MessageShow(MessageUtil.MessageKind.ERROR, MessageUtil.MSG_SYSTEM_ERROR, LogUtil.GetMethodName());
                return false;
            }

            // True is returned only after meishoTekiyoTreeData has been assigned.
            return true;
        }
        /// <summary>
        /// マスタデータを取得する(サイズ式けRT読込)
        /// </summary>
        /// <returns></returns>
        private async Task<IEnumerable<UdtMstSizeIshikiKakeRt>> getMstSizeIshikiKakeRt()
        {
            HttpResult result = null;
            PostDataParam<GetMstSizeIshikiKakeRtParam> param = null;
            HttpCommunication comm = null;
            GetMstSizeIshikiKakeRtResult data = null;

            String requestUri = @"api/master";

            try
            {
                // The parameter object is created with its default constructor, and no values are
                // set on it.
                var getParam = new GetMstSizeIshikiKakeRtParam();

                param = new PostDataParam<GetMstSizeIshikiKakeRtParam>(getParam, SampleCd.SYSTEM_ID, DataKbn.GET_MST_SIZE_ISHIKI_KAKE_RT,
                                                                       proId, mode);

                comm = new HttpCommunication();

                result = comm.Post(requestUri, param);

                if (!result.IsSuccess)
                {
                    // An unsuccessful response yields null, and GetMasterData treats null as a
                    // failure and closes the screen.
                    return null;
                }

                data = JsonUtil.DeserializeFromJson<GetMstSizeIshikiKakeRtResult>(result.Content);

            }
            catch (Exception e)
            {
                //エラーログ出力
                LogUtil.Error(e);
                //エラー内容をメッセージ表示
                MessageUtil.ShowError(MessageUtil.MSG_SYSTEM_ERROR, LogUtil.GetMethodName());
            }

            // Only the MasterData part of the deserialised response is handed back.
            return data.MasterData;
        }

        /// <summary>
        /// データ登録
        /// </summary>
        public async override Task<bool> UpdateMasterData()
        {
            #region 未入力チェック

            // A non-null return from primaryCheck stops the save. Its dimension and weight values
            // are joined with hyphens into the error text.
            var checkResult = primaryCheck(mstSizeIshikiKakeRtEdit);

            if (checkResult != null)
            {
                // The message combines two key strings with two hyphen-joined groups. For example,
                // SUNPO values 100, 200 and 50 give "100-200-50". A null decimal prints as an
                // empty string, so 100, null and 50 give "100--50".
                var errString = this.ChkMS("KE0001W",
                    new string[] { "E894200101", "E894200201",(checkResult.SUNPO_1.ToString() + "-" + checkResult.SUNPO_2.ToString() + "-" + checkResult.SUNPO_3.ToString()),
                    (checkResult.JURYO.ToString() + "-" + checkResult.KOKEI.ToString() + "-" + checkResult.SHUCHO.ToString()) });
                KCntMessageBox.Error(IFAC.ToLc(Msg.Gid.Value, MsgKey.NOT_NULL), errString);
                return false;
            }

            // 必須項目チェック
            if (checkKeyKomoku() > 0)
            {
                // Any count above zero from checkKeyKomoku blocks the save, and the message names
                // all four key items.
                var errString = this.ChkMS("KE0001W",
                    new string[] { "E894200101", "E894200201", "E894200301", "E894200401" });
                KCntMessageBox.Error(IFAC.ToLc(Msg.Gid.Value, MsgKey.NOT_NULL), errString);
                return false;
            }

            #endregion

            // Any answer other than Yes returns false before the caches and lists are cleared, so
            // declining leaves them as they were.
            if (KCntMessageBox.YesNo(IFAC.ToLc(Msg.Gid.Value, MsgKey.CONFIRM_UPDATE)) !=
                KCntMessageBox.DialogResult.Yes)
            {
                return false;
            }

            // キャッシュ用リストクリア
            cacheList.Clear();

            // 削除用チェックリストクリア
            deleteCheckList.Clear();

            #region データ編集

            // 更新データ作成
            var updateDataList = makingUpdateData();

            #endregion

            #region 全体ボタン非活性化

            // The tab is disabled so nothing can be started while the write runs. The finally
            // block re-enables it on success, on failure and on an exception.
            tab.IsEnabled = false;

            #endregion

            bool result;

            try
            {
                // An exception from writeMstData is absorbed here and reported as false; the
                // finally block runs before either return.
                result = await writeMstData(updateDataList);
            }
            catch (Exception)
            {
                return false;
            }
            finally
            {
                tab.IsEnabled = true;
            }

            return result;
        }
        /// <summary>
        /// The write runs on a worker thread. If the limit check fails, nothing is written.
        /// Otherwise rows keyed by deleteCacheMultiKeys are deleted first, and the update with
        /// cacheMultiKeys and the new list follows.
        /// </summary>
        private async Task<bool> writeMstData(IEnumerable<UdtMstSizeIshikiKakeRt> updateDataList)
        {
            var result = await Task.Run(() =>
            {
                var test2 = new KLMstSizeIshikiKakeRtMasterMaintenanceDaoImpl();

                KLMstSizeIshikiKakeRtMasterMaintenanceDaoImpl20 writeUnit2 = new KLMstSizeIshikiKakeRtMasterMaintenanceDaoImpl20();

                //制限数超えるかチェックするクラス
                KLMstSizeIshikiKakeRtMasterMaintenanceDaoImpl40 checkRecoderLimit = new KLMstSizeIshikiKakeRtMasterMaintenanceDaoImpl40()
                {
                    updateDataList = updateDataList,
                };

                //UPDATE数が上限超えるかのチェックをし結果を返す
                bool ret = checkRecoderLimit.checkLimitReached();

                //UPDATE数が上限超えているのならfalseを返して終了()
                if (!ret)
                    return false;

                //DELETE (1) 
                test2.deleteAllList(deleteCacheMultiKeys);

                // True is returned whenever the delete and the update both return without
                // throwing; their own outcomes are not examined.
                writeUnit2.updateAssys(cacheMultiKeys, updateDataList);
                
                return true;
            });

            return result;
        }
        /// <summary>
        /// マスタインポート
        /// </summary>
        public async override Task<bool> ImportMasterDataMain()
        {
            // getExemptView sets up exemptView, which is closed after every sheet row has been
            // added.
            getExemptView();

            //データ取得
            DataTable dt = KCntExcelIo.getDataTable(dlg.FileName, MstFiles.SHEET_MST_SIZE_ISHIKI_KAKE_RT);

            //何もなければ処理しない
            if (dt.Rows.Count == 0)
            {
                // An empty sheet shows an error and returns false without adding any row.
                KCntMessageBox.Error(IFAC.ToLc(Msg.Gid.Value, MsgKey.NULL_MST_DATA),
                    this.CnvLc( "セグメント別システム計画連環率マスタ"));
                return false;
            }


            //データセット
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                // Each sheet row becomes a new record flagged "I" and is appended after the rows
                // already in mstSizeIshikiKakeRtEdit.
                var newSegment = new UdtMstSizeIshikiKakeRt();
                //フラグ「I」登録
                newSegment.UPDATE_CD = "I";

                #region 4200専用

                // The generation and the name and description codes come from the current list and
                // tree selections, not from the sheet. Every imported row therefore shares them,
                // and a null tree code is left unset.
                newSegment.SEDAI_NO = (int)sedaiList.SelectedValue;
                var tree = (VmTree<UdtMeishoTekiyoTree>)masterTree.SelectedItem;
                if (tree.Tree.MEISHO_CD != null)
                {
                    newSegment.MEISHO_CD = tree.Tree.MEISHO_CD;
                }
                if (tree.Tree.TEKIYO_CD != null)
                {
                    newSegment.TEKIYO_CD = tree.Tree.TEKIYO_CD;
                }
                // Columns 3 to 8 map to the three dimensions, weight, diameter and length. An
                // empty cell gives null, and any other value goes through Convert.ToDecimal, so
                // "12.5" gives 12.5. Columns 0 to 2 are not read.
                newSegment.SUNPO_1 = !dt.Rows[i][3].ToString().Equals(String.Empty)? Convert.ToDecimal(dt.Rows[i][3]):new Decimal?();
                newSegment.SUNPO_2 = !dt.Rows[i][4].ToString().Equals(String.Empty) ? Convert.ToDecimal(dt.Rows[i][4]) : new Decimal?();
                newSegment.SUNPO_3 = !dt.Rows[i][5].ToString().Equals(String.Empty) ? Convert.ToDecimal(dt.Rows[i][5]) : new Decimal?();
                newSegment.JURYO = !dt.Rows[i][6].ToString().Equals(String.Empty) ? Convert.ToDecimal(dt.Rows[i][6]) : new Decimal?();
                newSegment.KOKEI = !dt.Rows[i][7].ToString().Equals(String.Empty) ? Convert.ToDecimal(dt.Rows[i][7]) : new Decimal?();
                newSegment.SHUCHO = !dt.Rows[i][8].ToString().Equals(String.Empty) ? Convert.ToDecimal(dt.Rows[i][8]) : new Decimal?();
                // An empty cell in column 9 or 10 stays an empty string. Any other value is
                // left-padded with zeros to the configured length; with a length of 4, "12" would
                // become "0012".
                newSegment.ISHIKI_MEISHO_CD = dt.Rows[i][9].ToString().Equals(String.Empty)
                    ? dt.Rows[i][9].ToString()
                    : dt.Rows[i][9].ToString().PadLeft(KCstMstCheckLength.LENGTH_MEISHO_CD, '0');
                newSegment.ISHIKI_TEKIYO_CD = dt.Rows[i][10].ToString().Equals(String.Empty)
                    ? dt.Rows[i][10].ToString()
                    : dt.Rows[i][10].ToString().PadLeft(KCstMstCheckLength.LENGTH_TEKIYO_CD, '0');
                // The two rate columns, 11 and 12, follow the same empty-to-null rule as the
                // dimension columns.
                newSegment.MOTO_ISHIKI_KAKE_RT = !dt.Rows[i][11].ToString().Equals(String.Empty) ? Convert.ToDecimal(dt.Rows[i][11]) : new Decimal?();
                newSegment.TEI_ISHIKI_KAKE_RT = !dt.Rows[i][12].ToString().Equals(String.Empty) ? Convert.ToDecimal(dt.Rows[i][12]) : new Decimal?();

                #endregion

                // The handler is attached before Add, so later edits to imported rows reach
                // mstSizeIshikiKakeRt_PropertyChanged like edits to any other row.
                newSegment.PropertyChanged += mstSizeIshikiKakeRt_PropertyChanged;

                //新規行の最下行に行挿入
                mstSizeIshikiKakeRtEdit.Add(newSegment);
            }

            exemptView.Close();
            //処理終了
            return true;
        }

    }
}
