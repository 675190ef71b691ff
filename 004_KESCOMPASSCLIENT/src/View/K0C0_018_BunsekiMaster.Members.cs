using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Media;
using K_ESCOMPASS_CLIENT.Model;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using SYMETEC_COMMON_LIB.DataObject.UserDataType;
using SYMETEC_COMMON_LIB.Utility;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// [K0C0_018] 分析マスタ：コンストラクタ、取得・保存の入口（保存は .CheckCellValue の updateMstData）、分析マスタの読込（プログラムの分析サービス）、取込の列見出し
    /// </summary>
    public partial class K0C0_018_BunsekiMaster
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="_mstKey">マスタキー</param>
        /// <param name="bukenNo">物件番号</param>
        /// <param name="_mode">画面モード</param>
        /// <param name="bukenMstFlg">物件マスタ判定フラグ</param>
        public K0C0_018_BunsekiMaster(int? _mstKey, int? bukenNo, WindowMode _mode, bool bukenMstFlg)
            : base(_mstKey, _mode, bukenMstFlg)
        {
            this.bukenNo = bukenNo;
            this.referenceColor = new SolidColorBrush((Color)new ColorConverter().ConvertFrom(LOCK_COL_COLOR));
            // The combo columns keep these instances; GetMasterData and setHanyoNmList fill them in place.
            this.syosaiKeiNm = new ObservableCollection<UdtHanyoNameRet>();
            this.syosaiBunDaiKbn = new ObservableCollection<UdtHanyoNameRet>();
            this.syosaiBunSyoKbn = new ObservableCollection<UdtHanyoNameRet>();
            this.mstBunseki = new List<UdtBunsekiMst>();
            this.mstBunsekiEdit = new ObservableCollection<UdtBunsekiMst>();
            this.setWindow();
            // The base constructor's settingSpreadField call returned at the flag; the columns
            // are built here, once the lists are set.
            this.setSetColumnFlg(true);
            this.settingSpreadField();
        }

        /// <summary>
        /// マスタデータ取得
        /// </summary>
        public override async void GetMasterData()
        {
            await this.OnCreated();
        }

        /// <summary>
        /// マスタデータ更新（取込のメッセージなし）：.CheckCellValue の UpdateMasterData / updateMstData
        /// （G090_BunsekiBukenHikakuhyoOut.svc/WriteMstBunsekiParam）で書き込む
        /// </summary>
        public override async Task<bool> UpdateMasterData()
        {
            return await this.UpdateMasterData(null);
        }

        /// <summary>
        /// 分析マスタ（追加条件パラメーター）を読み込む（K0C0_018_BunsekiMaster.GetMasterData.xaml.cs の GetMasterData と同じ読込。
        /// 基底の void GetMasterData と戻り値だけが違うため、同じクラスには並べられない）
        /// </summary>
        /// <returns>取得成功:true</returns>
        async Task<bool> getBunsekiGaiyoMasterData()
        {
            IEnumerable<UdtBunsekiMst> list = await G090_Bunseki.readtBunsekiGaiyoMaster();
            if (list == null)
            {
                MessageBox.Show(Resource.Message.EZ999_003, Resource.Display.DLG_GET_MASTER_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
                return false;
            }
            this.mstBunseki = list.ToList();
            return true;
        }

        /// <summary>
        /// マスタデータ取得処理（読み直して一覧に表示）
        /// </summary>
        private async Task<bool> procGetMasterData()
        {
            return await this.OnCreated();
        }

        /// <summary>
        /// 一覧の列見出し（列位置 → 見出し）
        /// </summary>
        private Dictionary<int, string> GetColumnsHeaderText()
        {
            return Enumerable.Range(0, this.masterSpread.ColumnCount).ToDictionary(i => i, i => Convert.ToString(this.masterSpread.Columns[i].Header));
        }
    }
}
