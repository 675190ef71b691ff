// Other version: members of K0B0_002 written against another product's framework (the K9 Retast API
// client, KESCOMPASSParameter master access, its repository and message manager, the web-service logic
// WsMstMainteSedaiKanriLogic, its Excel importer and controllers) and its data model (SedaiKanriNo,
// Shitenkeitou, ...). The program's own versions do the job: the loaders getMstSedaiKanri and
// getMstSedaiKanriDetail and the save updateData (.UpdateData.cs), the import importSedaiKanri (.ImportSedaiKanri.xaml.cs), the
// screen load appMain_Loaded (.AppMainLoaded.cs); GetMasterData, getShitenList, getHanyoName, getSedaiList, writeMstData,
// UpdateMasterData and ImportMasterDataMain are written against the program's services in
// K0B0_002_SedaiKanriMasterMaintenance.Members.cs. Out of the build.
using BRATEFEN.Utility;
using CMN = K_ESCOMPASS_COMMON_LIB.Common;
using GrapeCity.Windows.SpreadGrid.Editors;
using GrapeCity.Windows.SpreadGrid;
using JalvoRia.ExcelCreator;
using K_ESCOMPASS_CLIENT.Resource;
using K_ESCOMPASS_CLIENT.View;
using K_ESCOMPASS_CLIENT;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
using K_ESCOMPASS_COMMON_LIB.Utility;
using K_ESCOMPASS_COMMON_LIB;
using MessageBoxButton = System.Windows.MessageBoxButton;
using MessageBoxResult = System.Windows.MessageBoxResult;
using Newtonsoft.Json;
using SYMETEC_CLIENT_CUSTOM;
using SYMETEC_COMMON_LIB.DataObject.Base;
using SYMETEC_COMMON_LIB.DataObject.UserDataType;
using SYMETEC_COMMON_LIB.Utility;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using System.Windows.Automation.Peers;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media.Animation;
using System.Windows.Shapes;
using System.Windows;
using System;

namespace K_ESCOMPASS_CLIENT.View
{
    public partial class K0B0_002_SedaiKanriMasterMaintenance
    {
        /// <summary>
        /// マスタから一覧を更新
        /// </summary>
        public async override void GetMasterData()
        {
            // 世代管理の取得
            this.mstSedaiKanriList =
                await Task.Run(() => this.getSedaiKanriMaster());
            // 世代管理明細の取得
            this.mstSedaiKanriDetailList =
                await Task.Run(() => this.getSedaiKanriDetailMaster());

            // 支店一覧を取得
            if (!await Task.Run(() => this.getShitenList()))
            {
                // A failed branch lookup ends the load here, so the master-division and generation
                // steps never run; getShitenList has already shown its own error dialog on both of
                // its false paths.
                return;
            }

            // マスタ区分一覧を取得
            if (!await Task.Run(() => this.getHanyoName()))
            {
                // getHanyoName returns false only when its second query does not yield exactly
                // three entries, and it shows no message, so the load stops silently and
                // getSedaiList does not attach details to the headers just read.
                return;
            }

            // 世代一覧を取得
            if (!await Task.Run(() => this.getSedaiList()))
            {
                // Last step of the load; returning here or falling through ends the method the
                // same way, since nothing follows it.
                return;
            }
        }
        /// <summary>
        /// 支店一覧を取得
        /// </summary>
        /// <returns></returns>
        private async Task<bool> getShitenList()
        {
            // 処理種別設定
            K9RetastApi.ReqModel.Request.RequestK9TblItemDef reqK9TblItemDef =
                new K9RetastApi.ReqModel.Request.RequestK9TblItemDef();
            // 取得
            reqK9TblItemDef.SyoriSyubetu = CMN.GetValue.ConstData.RetastApi.SyoriSyubetu.MstSedaiKanriMaintenance.GetData;

            // API連携
            this.retapi = new
                K_ESCOMPASS_CLIENT.AtlasWebReference.BusinessClient
                .ClsRetastApiClient_K9(this.ModelSQL);
            // init is called on the freshly built client before GetRetAsync, so each call of this
            // method sends its request through a new client created from this.ModelSQL.
            this.retapi.init();
            // リクエスト送信
            K_ESCOMPASS_CLIENT.AtlasWebReference.WebAP_K9Api_Response response =
                await this.retapi.GetRetAsync(reqK9TblItemDef);
            // A null response is handled apart from an error reply because there is no Error_Core
            // to read a result code from.
            if (response == null)
            {
                // The method runs inside Task.Run, so the dialog is marshalled to the UI thread
                // through the Dispatcher.
                this.Dispatcher.Invoke(() =>
                {
                    // エラーダイアログ表示
                    ClsMessageBox.ShowAPIErrorMessageBoxDialog();
                });
                // False makes GetMasterData stop before the master-division and generation lists
                // are built.
                return false;
            }
            // レスポンスを取得
            K9RetastApi.ResModel.K0B0_002.ResK9TblItemDef result =
                response.BodyToObj
                <K9RetastApi.ResModel.K0B0_002.ResK9TblItemDef>();

            // response失敗時
            if (!response.IsResultSuccess())
            {
                // The reply arrived but carries a failure result; the dialog is again shown on the
                // UI thread.
                this.Dispatcher.Invoke(() =>
                {
                    // The first argument is MST_MSG_0182 as the message text; the second is
                    // MST_MSG_0185 with response.Error_Core.ResultCode substituted by
                    // string.Format.
                    ClsMessageBox.ShowMessageBox
                    (
                        // データ取得時にエラーが発生しました。\n
                        K_ESCOMPASS_CLIENT.Resource.MstMSG.MST_MSG_0182,
                        // CODE:%1
                        string.Format
                        (
                            K_ESCOMPASS_CLIENT.Resource.MstMSG.MST_MSG_0185,
                            response.Error_Core.ResultCode
                        )
                    );
                });
                // False here also stops GetMasterData, and shitenCellType keeps whatever value it
                // held before.
                return false;
            }
            // 支店リストを作成
            this.shitenCellType = new ComboBoxCellType
            {
                ItemsSource = result.RetItemDef
                    .Where(l => l.コード == _11_KAMOKU_CD_SHITEN)
            };
            // The branch combo box now holds the RetItemDef entries whose コード equals
            // _11_KAMOKU_CD_SHITEN; the Where is deferred, so the filter runs whenever the cell
            // type enumerates its ItemsSource.
            return true;
        }
        /// <summary>
        /// マスタ区分一覧を取得
        /// </summary>
        /// <returns></returns>
        private async Task<bool> getHanyoName()
        {
            // ■アクセスデータ
            SYMETEC_COMMON_LIB.Common.NameParameter nameParam =
            new SYMETEC_COMMON_LIB.Common.NameParameter();

            // 世代管理対象外の現行流用マスタ区分(マスタ区分＝１９)を取得
            nameParam.UdtSearchCondition.Add(new UdtSearchCondition
            {
                PropertyName = SYMETEC_COMMON_LIB.Common
                               .GetValue.GlobalConst.UdtItemName.主キー番号1,
                Condition1 = ConditionValue.Equal,
                Value1 = MASTER_KBN_EXCEPT_19,
                Value2 = 0,
                OwnerKbn = GetValue.OwnerKbn.Nothing,
            });
            // 世代管理対象（マスタ区分＝２０）かつ世代対象（「対象外」以外）を取得
            nameParam.UdtSearchCondition.Add(new UdtSearchCondition
            {
                PropertyName = SYMETEC_COMMON_LIB.Common
                               .GetValue.GlobalConst.UdtItemName.主キー番号1,
                Condition1 = ConditionValue.Equal,
                Value1 = MASTER_KBN_EXCEPT_20,
                Value2 = 0,
                OwnerKbn = GetValue.OwnerKbn.Nothing,
            });

            // 取込マスタ区分は
            UdtHanyoNameRet[] masterKbnArray = null;
            // まずは206の条件で
            this.masterKbnList = GetMasterKbnList(nameParam);
            // The first query carries two conditions on key number 1, MASTER_KBN_EXCEPT_19 and
            // MASTER_KBN_EXCEPT_20; the result is copied to an array so that its length can be
            // tested and entries taken by index. With exactly three entries, the list becomes
            // entry 1's ObdebexChildPanel.HanyoNameInfo.
            masterKbnArray = this.masterKbnList.ToArray();
            // 0200が受取れた
            if (masterKbnArray.Length == 3)
            {
                // 0200は206相当を流用
                this.masterKbnList = masterKbnArray[1].ObdebexChildPanel.HanyoNameInfo;
            }
            // 0200が受取れていない
            else
            {
                // 取得相当しないが0200が取れていない場合は
                // 世代対象外のマスタ区分を0200として世代を配慮しない
                nameParam.UdtSearchCondition.Add(new UdtSearchCondition
                {
                    PropertyName = SYMETEC_COMMON_LIB.Common
                                   .GetValue.GlobalConst.UdtItemName.主キー番号1,
                    Condition1 = ConditionValue.Equal,
                    Value1 = "206",
                    Value2 = 0,
                    OwnerKbn = GetValue.OwnerKbn.Nothing,
                });
                // The "206" condition is appended to the same nameParam, so this second query
                // carries all three conditions rather than only the new one.
                this.masterKbnList = GetMasterKbnList(nameParam);
                // The second result replaces the first; only its length and its entry at index 2
                // are used below.
                masterKbnArray = this.masterKbnList.ToArray();

                // データがなければ終了
                if (masterKbnArray.Length != 3)
                {
                    // Any count other than three ends the step with false and no message, leaving
                    // masterKbnCellType and mitsumorikiKbnCellType as they were.
                    return false;
                }
                // 0200は206で206にfor検索条件を付与
                this.masterKbnList = masterKbnArray[2].Parent.HanyoNameInfo;
            }

            // マスタ区分セルタイプ作成
            this.masterKbnCellType = new ComboBoxCellType
            {
                ItemsSource = masterKbnList
                .Select(i => new
                {
                    Kbn = int.Parse(i.ChildPanel.HanyoNameInfo2.MasterKbn).ToString(),
                    Name = string.Format("{0} {1}",
                        int.Parse(i.ChildPanel.HanyoNameInfo2.MasterKbn),
                        i.ChildPanel.HanyoNameInfo2.MasterKbnNm),
                }),
                SelectedValuePath = "Kbn",
                DisplayMemberPath = "Name",
                EditorValueType = typeof(System.Int32),
            };
            // 見積基区分の取得
            this.mitsumorikiKbnCellType = new ComboBoxCellType
            {
                ItemsSource = this.getMiGetMitsumorikigyoKbn(),
                ValueType = typeof(string),
                DisplayMemberPath = "DisplayMember",
                SelectedValuePath = "ValueMember",
            };
            // Both cell types are set by now. In the master-division combo, Kbn is MasterKbn
            // parsed to an int and turned back into a string, so "019" becomes "19" and the
            // display name "19 " followed by MasterKbnNm; a non-numeric MasterKbn makes int.Parse
            // throw.
            return true;
        }
        /// <summary>
        /// 世代一覧を取得
        /// </summary>
        /// <returns></returns>
        private async Task<bool> getSedaiList()
        {
            // 世代管理マスタ分ループ
            foreach (var sedaiKanri in this.mstSedaiKanriList)
            {
                // 世代明細マスタ分ループ
                foreach (var sedaiDetail in this.mstSedaiKanriDetailList)
                {
                    // 世代が一致しない場合は
                    if (sedaiKanri.SedaiKanriNo !=
                        sedaiDetail.SedaiKanriNo)
                    {
                        // 次の明細へ
                        continue;
                    }
                    // 支店指定保留なら
                    if (string.IsNullOrEmpty(sedaiDetail.Shiten))
                    {
                        // 支店体系の検索値と世代管理の支店体系が一致するなら
                        if (sedaiKanri.Shitenkeitou.HasValue &&
                             sedaiKanri.Shitenkeitou.Value.ToString() ==
                             GetValue.SHITEN_TAIKE_SEARCH_VALUE)
                        {
                            // 保留する場合は空をセットする
                            sedaiDetail.Shiten = string.Empty;
                        }
                        else
                        {
                            // 自支店をセット
                            sedaiDetail.Shiten = K_ESCOMPASS_CLIENT.Platform.ClsMyPcInfo.ShitenCode;
                        }
                    }

                    // 該当の世代を世代管理に格納
                    if (sedaiKanri.SedaiInfoList == null)
                    {
                        // A blank Shiten on the detail has already been filled: left empty when
                        // the header's Shitenkeitou, as a string, equals
                        // SHITEN_TAIKE_SEARCH_VALUE, otherwise set to this PC's branch code. The
                        // first matching detail creates the header's list.
                        sedaiKanri.SedaiInfoList =
                            new List<UdtMstSedaiKanriDetail>() { sedaiDetail };
                    }
                    else
                    {
                        // Later matches are appended, so each header's SedaiInfoList keeps its
                        // details in the order of mstSedaiKanriDetailList; a detail whose
                        // SedaiKanriNo matches no header is attached nowhere, and its Shiten is
                        // left untouched.
                        sedaiKanri.SedaiInfoList.Add(sedaiDetail);
                    }
                }
            }

            // すべての世代一覧に形成
            this.allSedaiList = this.mstSedaiKanriDetailList
            .Select(l => new UdtSedaiRet
            {
                SedaiKanriNo = l.SedaiKanriNo,
                SedaiNo = l.SedaiNo,
                SedaiNm = l.SedaiNm,
                SedaiKanriNm = l.SedaiKanriNm,
                SedaiYukoKikanFrom = l.SedaiYukoKikanFrom,
                SedaiYukoKikanTo = l.SedaiYukoKikanTo,
                Shiten = l.Shiten,
                InsertDateTime = l.InsertDateTime,
                InsertCD = l.InsertCD,
                InsertProgram = l.InsertProgram,
                UpdateDateTime = l.UpdateDateTime,
                UpdateCD = l.UpdateCD,
                UpdateProgram = l.UpdateProgram,
            });
            // allSedaiList is a deferred Select over every detail, including those attached to no
            // header, so its Shiten values are read when it is enumerated and include those filled
            // in by the loop above.
            return true;
        }
        /// <summary>
        /// 世代管理マスタから一覧を更新
        /// </summary>
        /// <returns></returns>
        private async Task<IEnumerable<UdtMstSedaiKanri>> getSedaiKanriMaster()
        {
            // ■アクセスデータ
            K_ESCOMPASS_COMMON_LIB.Common.KESCOMPASSParameter kescomPassParam =
                new K_ESCOMPASS_COMMON_LIB.Common.KESCOMPASSParameter();

            // 取得条件 世代管理
            kescomPassParam.AccessEnum =
                AccessEnum.SelectByC1;

            // DB取得
            var sedaiKanriList =
                await this.getManagerInstance().
                KessInfoAccessSelect<UdtMstSedaiKanri, KESCOMPASSParameter>
                (kescomPassParam);
            // 正局アクセス
            kescomPassParam.IsSeikyokuAccess = true;
            // 主コネクションで接続
            kescomPassParam.IsMainConnection = true;
            // 正局アクセス時の枝番号を主枝として登録する
            kescomPassParam.IsSeikyokuEdaNo = true;
            // DB取得
            var sedaiKanriListSeikyoku =
                await this.getManagerInstance().
                KessInfoAccessSelect<UdtMstSedaiKanri, KESCOMPASSParameter>
                (kescomPassParam);
            // 支局の取得を想定して、
            // 主コネクションで接続している場合は必ず
            // 正局アクセスを行った後に、
            // 現在表示枝での再度アクセス
            kescomPassParam.IsSeikyokuAccess = false;
            // 主コネクション解除
            kescomPassParam.IsMainConnection = false;
            // 現在の枝に切り替える
            kescomPassParam.IsSeikyokuEdaNo = false;

            // nullチェック
            if (sedaiKanriList == null)
            {
                // A null result becomes an empty list so that Concat and the grouping below still
                // work when one of the two reads returns nothing.
                sedaiKanriList = new List<UdtMstSedaiKanri>();
            }
            // nullチェック
            if (sedaiKanriListSeikyoku == null)
            {
                // The same applies to the second read, taken with IsSeikyokuAccess,
                // IsMainConnection and IsSeikyokuEdaNo set.
                sedaiKanriListSeikyoku = new List<UdtMstSedaiKanri>();
            }

            // 支局と正局の取得結果を結合
            var newSedaiKanriList =
                sedaiKanriList.Concat(sedaiKanriListSeikyoku);

            // 次期利用の枝番で重複を落とす
            // カスタム支店対応
            var returnSedaiKanriList = (from g
                                  in newSedaiKanriList
                                        group g
                                       by new
                                       {
                                           // Rows are grouped by SedaiKanriNo, and in each group
                                           // the row with the highest Shitenkeitou wins, with null
                                           // counted as 0. With the same number read once with
                                           // Shitenkeitou null and once with 2, the row with 2 is
                                           // kept; on a tie, the stable sort keeps the row from
                                           // the first read, which comes first in the Concat.
                                           g.SedaiKanriNo
                                       }
                                 into gList
                                        select gList.OrderByDescending(c => c.Shitenkeitou
                                    == null ? 0 : c.Shitenkeitou.Value)
                                             .FirstOrDefault());
            // 世代管理を返還
            return returnSedaiKanriList;
        }
        /// <summary>
        /// 世代管理明細から一覧を更新
        /// </summary>
        /// <returns></returns>
        private async Task<IEnumerable<UdtMstSedaiKanriDetail>> getSedaiKanriDetailMaster()
        {
            // ■アクセスデータ
            K_ESCOMPASS_COMMON_LIB.Common.KESCOMPASSParameter kescomPassParam =
                new K_ESCOMPASS_COMMON_LIB.Common.KESCOMPASSParameter();

            // 取得条件 世代管理明細
            kescomPassParam.AccessEnum =
                AccessEnum.SelectByC1;

            // DB取得
            var sedaiKanriList =
                await this.
                getManagerInstance().
                KessInfoAccessSelect<UdtMstSedaiKanriDetail, KESCOMPASSParameter>
                (kescomPassParam);

            // 正局アクセス
            kescomPassParam.IsSeikyokuAccess = true;
            // DB取得
            var sedaiKanriListSeikyoku =
                await this.getManagerInstance().
                KessInfoAccessSelect<UdtMstSedaiKanriDetail, KESCOMPASSParameter>
                (kescomPassParam);
            // 支局の取得を想定して、
            // 正局アクセスを行った後に、
            // 現在表示枝での再度アクセス
            kescomPassParam.IsSeikyokuAccess = false;

            // nullチェック
            if (sedaiKanriList == null)
            {
                // A null result becomes an empty list so that the Concat below has two sequences
                // to join.
                sedaiKanriList = new List<UdtMstSedaiKanriDetail>();
            }
            // nullチェック
            if (sedaiKanriListSeikyoku == null)
            {
                // Same for the read made with IsSeikyokuAccess set; unlike the header loader, this
                // read changes no connection or branch-number flags.
                sedaiKanriListSeikyoku = new List<UdtMstSedaiKanriDetail>();
            }

            // 支局と正局の取得結果を結合
            var newSedaiKanriList =
                sedaiKanriList.Concat(sedaiKanriListSeikyoku);

            // 次期利用の枝番で重複を落とす
            var returnSedaiKanriList = (from g
                                        in newSedaiKanriList
                                        group g
                                       by new
                                       {
                                           // Details are unique per SedaiKanriNo and SedaiNo pair,
                                           // and the row with the lowest EdaNo wins. For EdaNo 0
                                           // and 1 the row with 0 is kept; on equal EdaNo the row
                                           // from the first read stays, because OrderBy is stable.
                                           g.SedaiKanriNo,
                                           g.SedaiNo
                                       }
                                 into gList
                                        select gList.OrderBy
                                         (c => c.EdaNo).FirstOrDefault());
            // 世代管理明細を返還
            return returnSedaiKanriList;
        }

        /// <summary>
        /// マスタデータ更新処理
        /// </summary>
        /// <returns>bool 実行結果</returns>
        public async override Task<bool> UpdateMasterData()
        {
            //チェック処理
            VmMstSedaiKanri mstData = new VmMstSedaiKanri();
            // The checks and the save below all work on the edited rows held in this.updateData.
            mstData.MstSedaiKanriList = this.updateData;

            //シーケンスを設定する
            this.setDispNo();

            //削除データ以外で、同じ世代管理番号が無いかをチェックする
            var check = this.primaryCheck(mstData.MstSedaiKanriList.Where(t => t.DELETE_FLG == false));
            // primaryCheck receives only headers whose DELETE_FLG is false, so a deleted row and a
            // live row may share a number. A non-null result is a duplicate, and its ToString goes
            // into the message.
            if (check != null)
            {
                //エラーメッセージ表示[世代管理番号が重複]
                showErrorMsg(Message.MSGError[MessageManager.E00001]
                , Message.MESSAGE_TEXT_SEDAI_KANRI_NO, check.ToString());
                // Nothing has been written yet, so returning false leaves the stored master
                // unchanged.
                return false;
            }

            //世代管理名の重複チェック
            var checkSedaiKanriNm = this.sedaiKanriNameCheck(mstData.MstSedaiKanriList.Where(t => t.DELETE_FLG == false));
            // sedaiKanriNameCheck also ignores deleted headers and returns null when all names
            // differ, otherwise the name to report.
            if (checkSedaiKanriNm != null)
            {
                //エラーメッセージ表示[世代管理名が重複]
                showErrorMsg(Message.MSGError[MessageManager.E00001]
                    , Message.MESSAGE_TEXT_SEDAI_KANRI_NM, checkSedaiKanriNm);
                // Stops before the save, as with a duplicate number.
                return false;
            }

            //明細について、同じ物が無いかをチェックする
            var checkMst = this.primaryCheck(mstData.MstSedaiKanriList.SelectMany(i => i.MstSedaiKanriSedaiList).Where(t => t.DELETE_FLG == false));
            // Details are flattened across every header and filtered only by their own DELETE_FLG,
            // so live details under a deleted header still take part in the duplicate check.
            if (checkMst != null)
            {
                //エラーメッセージ表示[世代管理番号と明細区分の重複]
                showErrorMsg(Message.MSGError[MessageManager.E00001]
                    , Message.MESSAGE_TEXT_SEDAI_KANRI_NO_AND_SEDAI_MEISAI, checkMst.ToString());
                // Stops before the save, as with the checks above.
                return false;
            }

            // details is passed by reference to checkDetails; this method reads only the bool that
            // call returns.
            List<string> details = new List<string>();
            // Unlike the duplicate check, checkDetails gets one detail list per header instead of
            // one flattened sequence.
            bool isValid = this.checkDetails(mstData.MstSedaiKanriList.Select(i => i.MstSedaiKanriSedaiList), ref details);
            // A false result from checkDetails stops the save before deleteNonDelDateRow and the
            // repository call run.
            if (!isValid)
            {
                // No message is shown at this point, in contrast to the three checks above.
                return false;
            }

            //世代管理情報取得テーブルに削除日時の記載がない行を削除し
            //更新対象データの中にあるかどうか
            this.deleteNonDelDateRow(mstData.MstSedaiKanriList);

            // Only when App.Current.SystemType is 1 is the list passed through
            // SetUpdateUserToArrary, and its result replaces the list that is saved.
            if (App.Current.SystemType == 1)
            {
                // The returned list replaces mstData.MstSedaiKanriList, so the repository call
                // below receives it rather than the list set from updateData.
                mstData.MstSedaiKanriList = CommonUtility.SetUpdateUserToArrary(mstData.MstSedaiKanriList);
            }

            // The repository update runs on a worker thread; its outcome is not inspected, so the
            // method reports success unless it throws.
            await Task.Run(() =>
            {
                //世代管理マスタ更新処理呼出し
                base.repository.MstSedaiKanriTableUpd(mstData);
            });

            // GetMemento is applied to the data just saved, and its list becomes the new
            // updateData.
            VmMstSedaiKanri mstDataMemento = this.GetMemento(mstData);
            // Later calls therefore start from the list returned by GetMemento(mstData).
            this.updateData = mstDataMemento.MstSedaiKanriList;

            // True is reached only after every check has passed and the repository call has
            // returned.
            return true;
        }

        /// <summary>
        /// マスタ書き込み処理(更新と削除)
        /// </summary>
        /// <param name="updateDataList">更新リスト</param>
        /// <returns>true:追加・更新・削除失敗なし,false:追加・更新・削除失敗あり</returns>
        private async Task<Boolean> writeMstData(WsMstMainteSedaiKanri updateDataList)
        {
            // updRslt is assigned on both branches before it is read.
            UdtWebServiceResult updRslt;
            //---データベースの世代管理マスタの更新、結果を受け取る---
            if (form.IsWindow)
            {
                // In window mode the logic is built with this.form, and the awaited Update also
                // receives the ProcessCommLib instance and this.ToString().
                updRslt = await new WsMstMainteSedaiKanriLogic(this.form).Update(updateDataList, KESCOMPASS_CLIENT_LIB.BaseClass.ProcessCommLib.ProcessCommLib.GetInstance(), this.ToString());
            }
            else
            {
                // Otherwise the parameterless logic's Update is called without await.
                updRslt = new WsMstMainteSedaiKanriLogic().Update(updateDataList);
            }
            //---処理エラーの場合---
            if (!updRslt.code.Equals(UdtWebServiceResult.CodeType.Success))
            {
                // Any code other than Success counts as failure; the caller gets only false, with
                // no message from here.
                return false;
            }

            // True only when the code equals UdtWebServiceResult.CodeType.Success.
            return true;
        }

        /// <summary>
        /// 一括インポート処理
        /// </summary>
        /// <returns></returns>
        public override async Task<bool> ImportMasterDataMain()
        {
            // The import list is reset on every call before the try, so an early failure leaves it
            // empty rather than holding rows from a previous import.
            this.importSedaiKanriDetailList = new List<UdtMstSedaiKanriDetail>();
            // CException is handled by its ErrID; any other exception falls to the general handler
            // with a fixed code.
            try
            {
                //初回の場合
                if (this.importDt == 0)
                {
                    // 既存の制番管理マスタリストを取得
                    this.mstSedaiKanriList =
                        await this.ComController.GetDataAsync<IEnumerable<UdtMstSedaiKanri>,
                            object>(
                           PgmController.PGID_K0B0_002, //PGID
                           EnumKESCommonService.K0B0_002_SelMstSedaiKanri); //サービス区分

                    // 制番管理マスタ明細リストを取得
                    this.mstSedaiKanriDetailList =
                    await this.ComController.GetDataAsync<IEnumerable<UdtMstSedaiKanriDetail>,
                    object>(
                       PgmController.PGID_K0B0_002, //PGID
                       EnumKESCommonService.K0B0_002_SelMstSedaiKanriDetail); //サービス区分

                    // 制番管理マスタ編集用Viewmodelに格納
                    this.mstSedaiKanriEdit = new VmMstSedaiKanri
                    {
                        MstSedaiKanriList = new List<UdtMstSedaiKanri>(this.mstSedaiKanriList),
                        MstSedaiKanriDetailList = new List<UdtMstSedaiKanriDetail>(this.mstSedaiKanriDetailList),
                    };

                }

                //代表者名を取得
                this.repNm = await mainWindow.GetRepNmAsync();

                #region エクセルファイルアップロード
                //エクセルファイルアップロード
                bool importResult = false;  //一括インポート
                                            //エクセルインポート処理
                await Task.Run(() =>
                {
                    //制番管理マスタ
                    importResult = excelImporter.Import(0);
                });

                //不要なエクセルを削除
                this.DeleteImportExcel();

                //エクセルインポート失敗時
                if (!importResult) return false;
                #endregion

                //エクセルの取込直後に、制番管理マスタインポートリストから該当ﾚｺｰﾄﾞを読込む
                List<UdtMstSedaiKanriDetailImport> wkImportSedaiKanriDetailListImport;
                // When importDt is 0 the imported rows are read back through the
                // K0B0_002_SelMstSedaiKanriDetailImport service, after the master lists were
                // reloaded above; otherwise they are read from sheet 0 of the workbook, 30 rows.
                // DeleteImportExcel has already run by this point, even when the import failed.
                if (this.importDt == 0)
                {
                    //制番管理マスタインポートリストから該当ﾚｺｰﾄﾞを読込む
                    wkImportSedaiKanriDetailListImport =
                       await this.ComController.GetDataAsync<List<UdtMstSedaiKanriDetailImport>>(
                       PgmController.PGID_K0B0_002, //PGID
                       EnumKESCommonService.K0B0_002_SelMstSedaiKanriDetailImport, //サービス区分
                       true);
                }
                else
                {
                    //制番管理マスタインポートリストから該当ﾚｺｰﾄﾞを読込む
                    wkImportSedaiKanriDetailListImport =
                        await excelImporter.Import<List<UdtMstSedaiKanriDetailImport>>(
                            0, //使用シート番号(0オリジン)
                            30); //行数
                }
                //制番管理マスタインポートリストから該当ﾚｺｰﾄﾞを読込む
                setImportSedaiKanriDetailList(wkImportSedaiKanriDetailListImport);

                //エクセルファイル削除
                if (!this.ImportDelete()) return false;
            }
            catch (CException ex)
            {
                // For this ErrID the dialog names the file MstFiles.FILE_MST_SEDAI_KANRI with
                // ".xlsx" appended, and ImportDelete is not called.
                if (ex.ErrID == "IK9900003")
                {
                    // CWI00001 is formatted with that file name and shown with an OK button and
                    // the error icon.
                    KMessageDisp.Disp(
                       MessageBoxButton.OK, string.Format(MstMessage.CWI00001, MstFiles.FILE_MST_SEDAI_KANRI + ".xlsx"),
                       Display.DLG_CAPTION_ERR, ex.ErrID,
                       MessageBoxImage.Error, MessageBoxResult.OK);
                }
                else
                {
                    // Other CException IDs show ex.Message, then try ImportDelete; the method
                    // returns false whether or not that delete succeeds.
                    KMessageDisp.Disp(
                                      MessageBoxButton.OK, ex.Message,
                                      Display.DLG_CAPTION_ERR, ex.ErrID,
                                      MessageBoxImage.Error, MessageBoxResult.OK);

                    //エクセルファイル削除
                    if (!this.ImportDelete()) return false;
                }
                // Every CException path ends in false.
                return false;
            }
            catch (Exception ex)
            {
                // Unexpected exceptions show ex.Message under the fixed ID "IK0B0_002-010"; no
                // ImportDelete is attempted here.
                KMessageDisp.Disp(
                                  MessageBoxButton.OK, ex.Message,
                                  Display.DLG_CAPTION_ERR, "IK0B0_002-010",
                                  MessageBoxImage.Error, MessageBoxResult.OK);
                // False here also covers failures thrown by the Excel import itself.
                return false;
            }

            // True only after the rows have been set and ImportDelete has succeeded.
            return true;
        }

    }
}
