// Out of the build: K0E0_016_RomuTankaBMasterMaintenance members of other versions that repeat the program's own.
// With INI settings, MstRomuTankaB.GetFromCond* and Get_ShimekiribiOli, GetMasterData repeats GetMasterData
// (.GetMasterData.xaml.cs); getShumokuList/getKamokuList repeat getMstShumoku/getMstKamoku
// (.UpdateMasterData) and getMstRomuTankaB repeats getMstData (.UpdateMasterData, K0E0_MstRomuTankaB.svc/GetMstRomuTankaBList), which
// GetMasterData calls. With KESCOMPASSMstMtService, UpdateMasterData and writeMstData repeat UpdateMasterData
// (.UpdateMasterData) and writeMstData (.ImportExcelData). getMstSedaiKanriDetailList (EsHttpClient.Communicate) repeats the one
// in .ImportExcelData that GetMasterData calls.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using GrapeCity.Windows.SpreadGrid;
using GrapeCity.Windows.SpreadGrid.Editors;
using SYMETEC_COMMON_LIB.DataObject.UserDataType;
using SYMETEC_COMMON_LIB.DataObject.ViewModel;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_CLIENT.Utility;
using System.Data;
using JalvoRia.ExcelCreator;
using GrapeCity.Windows.SpreadGrid.Data;
using BRATEFEN._01_ObserverBase.ExServiceBase;
using K_ESCOMPASS_CLIENT.Properties;
using K_ESCOMPASS_CLIENT.Resource;
using K_ESCOMPASS_COMMON_LIB.DataObject;
using SYMETEC_COMMON_LIB.Function;
using SYMETEC_COMMON_LIB.Utility;
using SYMETEC_COMMON_LIB.DataObject.Base;
using BRATEFEN.DataObject;
using BRATEFEN.DataObject.ViewModelBase;
using System.Net.Http;
using Infragistics.Windows.Calculations;
using K_ESCOMPASS_CLIENT.Common.DataConvert;
using K_ESCOMPASS_CLIENT.Common.Library;
using K_ESCOMPASS_CLIENT.Common.Utility;
using K_ESCOMPASS_COMMON_LIB.Common.Const;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
using SYMETEC_COMMON_LIB.General;
using Newtonsoft.Json;
using System.IO;
using System.Text;
using ExcelCreator;
using BRATEFEN.Constant;
using BRATEFEN.Control;
using BRATEFEN.Utility;
using SYMETEC_COMMON_LIB.Constant;
using SYMETEC_COMMON_LIB.DataObject.SystemDataType;
using K_ESCOMPASS_COMMON_LIB.Constant;

namespace K_ESCOMPASS_CLIENT.View
{
    public partial class K0E0_016_RomuTankaBMasterMaintenance
    {
        /// <summary>
        /// Initialized
        /// </summary>
        public override async void GetMasterData()
        {
            //INIファイルより世代を取得
            decimal? wkSedai = this.INIData.GetValue("USERSETTINGS", Constants.INI_KEY_UI_LOCAL_BJ_SEDAI);
            // The INI value takes priority. Only when it is null is the generation read from the
            // project record for bukenNO.
            if (wkSedai == null)
            {
                //設定されていない場合は現工事の世代番号の使用
                var param = new UdtMstPj_Buken();
                // KenmastListSearch fills param by reference. OUTPUT_SEDAI can still be null,
                // which the next check handles.
                KenmastListSearch(bukenNO, ref param);
                wkSedai = param.OUTPUT_SEDAI;
            }

            //世代番号を取得できなかった場合何もしない
            if (wkSedai == null)
            {
                // Without a generation the method returns before any list is fetched or the spread
                // is bound.
                return;
            }
            //世代番号
            this.sedaiNO = (int)wkSedai;

            // 全般共通設定より端数処理の取得
            decimal? KEISHO_2_KENSETSU_KYOTSU = INIData.GetValue(Constants.INI_SECTION_USER_SETTINGS, Constants.INI_KEY_UI_GEN_KAHEN_KEISHO_2_KENSETSU_KYOTSU);
            // Convert.ToInt32 turns a missing setting into 0 and rounds a decimal to the nearest
            // even integer. For example, 2.5 becomes 2 and 3.5 becomes 4.
            HASU_SHORI_TAISHO = Convert.ToInt32(KEISHO_2_KENSETSU_KYOTSU);

            //工目種目選択リストを取得
            shumokuKamokuList = await getKamokuShumokuList((int)wkSedai);

            // 絞り込み中の工目リストを取得
            shiborikomiKamokuList = await getKamokuList(sedaiNO);

            // TreeView用データの作成
            if (await getTreeData())
            {
                // ツリービューの作成
                maikingTree();
            }

            // The master rows are fetched whether or not getTreeData succeeded, and
            // getMstRomuTankaB reads its account codes from shumokuKamokuTreeData.
            mstRomuTankaBList = await getMstRomuTankaB();

            if (mstRomuTankaBList != null && mstRomuTankaBList.Any())
            {
                // Rows whose GYOSHU_CD is neither NONE_CD nor blank count here. Any one such row
                // switches the spread to show the trade column; otherwise ShowGyoshu is left as it
                // was.
                var existsGyoshu = mstRomuTankaBList
                                    .Where(row => row.GYOSHU_CD != Constants.NONE_CD
                                               && !string.IsNullOrWhiteSpace(row.GYOSHU_CD));
                if (existsGyoshu != null && existsGyoshu.Any())
                {
                    masterSpread.ShowGyoshu = ShowGyoshu.Yes;
                }
                // The construction code and name are taken from the first row only. An empty or
                // null list sets both to empty strings.
                KOJ_CD = mstRomuTankaBList.First().KOJ_CD;
                KOJ_NM = mstRomuTankaBList.First().KOJ_NM;
            }
            else
            {
                KOJ_CD = "";
                KOJ_NM = "";
            }

            // データスプレッドの設定
            this.masterSpread.ItemsSource = this.mstRomuTankaBList;

            // A NONE_CD code is shown as a blank field.
            if (this.kojNmCd.Text == Constants.NONE_CD)
            {
                this.kojNmCd.Text = string.Empty;
            }
        }

        /// <summary>
        /// 工目種目選択リストの作成
        /// </summary>
        /// <param name="sedaiNo"></param>
        private async Task<IEnumerable<UdtMstShumoku>> getShumokuList(int? sedaiNo)
        {
            List<UdtShumokuKamokuSaimokuTree> ssTreeData = null;
            IEnumerable<UdtMstShumoku> shumokuList;
            // The closing-date tree is used only when sdTreeView exists and yields at least one
            // row; otherwise the list comes from the service.
            if (sdTreeView != null) ssTreeData = Get_ShimekiribiOli(this.sdTreeView);
            if (ssTreeData != null && ssTreeData.Count > 0)
            {
                // 締切日起動の場合
                shumokuList = ssTreeData.Select(p => CreateKamokuList(p.Clone()));
            }
            else
            {
                // A null generation becomes 0 before the cast, so the service is asked for
                // generation 0.
                sedaiNo = sedaiNo ?? 0;
                // 工事に設定されている工目世代の工目種目一覧(全件)を取得して、取得した工目、種目を種目リストに保存する
                shumokuList = await MstRomuTankaB.GetFromCondKamokuShumokuShimekiribi(this, null, (int)sedaiNo);

            }
            // Copying into a new List evaluates the lazy Select once, at this point.
            return new List<UdtMstShumoku>(shumokuList);
        }

        /// <summary>
        /// 工目種目選択リストの作成
        /// </summary>
        /// <param name="sedaiNo"></param>
        private async Task<IEnumerable<UdtMstKamoku>> getKamokuList(int? sedaiNo)
        {
            List<UdtShumokuKamokuSaimokuTree> ssTreeData = null;
            IEnumerable<UdtMstKamoku> kamokuList;
            if (sdTreeView != null) ssTreeData = Get_ShimekiribiOli(this.sdTreeView);
            if (ssTreeData != null && ssTreeData.Count > 0)
            {
                // 締切日起動の場合
                kamokuList = ssTreeData.Select(p => CreateKamokuList(p.Clone()));
            }
            else
            {
                sedaiNo = sedaiNo ?? 0;
                // 工事に設定されている工目世代の工目種目一覧(全件)を取得して、取得した工目、種目を種目リストに保存する
                kamokuList = await MstRomuTankaB.GetFromCondKamokuShumokuShimekiribi(this, null, (int)sedaiNo);

            }
            // The sequence is returned as it is. When it comes from the tree, it stays a lazy
            // Select that calls CreateKamokuList again on each enumeration.
            return kamokuList;
        }

        /// <summary>
        /// Main表示用マスタデータ取得
        /// </summary>
        /// <returns></returns>
        private async Task<IEnumerable<UdtMstRomuTankaB>> getMstRomuTankaB()
        {
            // The account codes are taken from the tree data and split into groups by
            // getPagerCdList. Each group is fetched separately and the results are appended, so
            // the method returns an empty list rather than null.
            var result = new List<UdtMstRomuTankaB>();
            var treeKamokuList = shumokuKamokuTreeData.Select(p => CreateKamokuList(p));
            var useKamokuList = treeKamokuList.Select(p => p.KAMOKU_CD).ToList();
            List<short?> kamokuPager = getPagerCdList(useKamokuList);

            foreach (var pgrCdList in kamokuPager)
            {
                // Each group's request is awaited before the next one starts, so the fetches run
                // one at a time. A null or empty group result is skipped.
                var innerResult = await MstRomuTankaB.GetFromCond(this, pgrCdList, sedaiNO.Value);

                if (innerResult != null && innerResult.Any())
                {
                    result.AddRange(innerResult);
                }
            }

            return result;
        }

        /// <summary>
        /// マスタ登録
        /// </summary>
        /// <returns>true：登録成功/false：登録失敗</returns>
        public async override Task<bool> UpdateMasterData()
        {
            //マスタに反映するリストを取得
            IEnumerable<UdtMstRomuTankaB> updateDataList = this.makingUpdateData();

            // No check or confirmation happens here; the edited rows go straight to writeMstData.
            return await this.writeMstData(updateDataList);
        }

        /// <summary>
        /// マスタ書き込み処理
        /// </summary>
        /// <returns></returns>
        private async Task<bool> writeMstData(IEnumerable<UdtMstRomuTankaB> updateDataList)
        {
            // ローディング開始
            this.IsBusyLoaded();

            // The task is created cold and runs only after Start schedules it on the current
            // TaskScheduler.
            Task<bool> task = new Task<bool>(() =>
            {
                // The using block disposes the service on the worker once the write call has
                // returned its boolean.
                using (var smgr = new KESCOMPASSMstMtService())
                {
                    // 書込み実行
                    return smgr.KESCOMPASS_RomuTankaBMaster(
                                updateDataList
                                , this.LOGIN_INFO.LoginUserInfomation
                                , this.LOGIN_INFO.BukkenInfomation
                                , (int)eDataModeKbn.Destructive);
                }
            });

            task.Start();

            // The service's boolean becomes this method's result.
            return await task;
        }

		/// <summary>
		///     世代管理情報取得
		/// </summary>
		/// <returns>IEnumerable<UdtMstSedaiKanriDetail>世代管理マスタ一覧</returns>
		private async Task<IEnumerable<UdtMstSedaiKanriDetail>> getMstSedaiKanriDetailList()
		{
			/* 世代管理マスタ Select情報作成 Start */
			var result = await new EsHttpClient().Communicate(SYMETEC_COMMON_LIB.Common.Const.CommunicationConstants.GetMstSedaiKanriDetailList, "") as HttpResponseMessage;
			// The whole response body is read as a string before it is deserialised.
			string resultValue = await result.Content.ReadAsStringAsync();
			// The JSON body is deserialised as a sequence of generation management detail rows.
			IEnumerable<UdtMstSedaiKanriDetail> selectedMstSedaiKanriDetailList = JsonConvert.DeserializeObject<IEnumerable<UdtMstSedaiKanriDetail>>(resultValue);
			/* 世代管理マスタ Select情報作成 End */
			return selectedMstSedaiKanriDetailList;
		}
    }
}
