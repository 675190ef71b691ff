using K_ESCOMPASS_CLIENT.Common;
using K_ESCOMPASS_CLIENT.Common.Utility;
using K_ESCOMPASS_COMMON_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
using BRATEFEN.Utility;
using K_ESCOMPASS_CLIENT.Resource;
using GrapeCity.Windows.SpreadGrid;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// K0E0_021_IshikiSeigyoBMasterMaintenance.xaml の相互作用ロジック
    /// </summary>
    public partial class K0E0_021_IshikiSeigyoBMasterMaintenance : K0E0_000_BaseE_MasterMaintenance
    {
        
        /// <summary>
        /// シートデータ取得
        /// </summary>
        public override async void GetMasterData()
        {
            // This is async void, so anything rethrown from here cannot be awaited by the caller
            // and goes to the dispatcher's unhandled-exception path instead.
            try
            {
                //シートのフォーカスを解除
                masterSpread.Focus();

                //取込用リストをクリア
                this.importMstIshikiSeigyoBList.Clear();

                //世代一覧取得
                IEnumerable<UdtMstSedaiKanriDetail> sedaiKanriList = await this.getMstSedaiKanriDetailList();

                //世代情報取得
                if (sedaiKanriList.Count() >= 1)
                {
                    // 設計部is降順の先頭行の世代Noを取得
                    sedaiNO = sedaiKanriList.Where(x => x.HAIFU_BU_FLAG == ItemConstant.MINUS_ONE).FirstOrDefault().SEDAI_NO;
                }
                else
                {
                    // An empty generation list means no dropdowns or rows can be loaded, so the
                    // screen is closed before any lookup is requested.
                    System.Windows.MessageBox.Show(Message.EZ999_003, Display.DLG_GET_MASTER_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
                    // Close is followed by return so nothing below runs on a closed window.
                    this.Close();
                    return;
                }

                // データ変更ありの場合のみ、シートデータを再取得する
                if (dataChangeFlag)
                {
                    //設計部IS降順の先頭行の世代Noを取得
                    var highGenerationNo = sedaiKanriList.Where(x => x.HAIFU_BU_FLAG == ItemConstant.MINUS_ONE).FirstOrDefault().SEDAI_NO;

                    //種目データ取得
                    this.shumokuCombo.ItemsSource = await this.GetMstShumokuList(highGenerationNo);

                    // 科目データを取得する
                    this.shiborikomiKamokuList = await this.GetMstKamokuList(highGenerationNo);

                    // 科目データを取得する
                    // 絞り込み用のデータを作成する為のため、科目データを再取得する
                    this.kamokuCombo.ItemsSource = this.shiborikomiKamokuList;

                    //細目データ取得
                    this.shiborikomiSaimokuList = await this.GetMstSaimokuList(highGenerationNo);

                    // 細目データを取得する
                    // 絞り込み用のデータを作成する為のため、細目データを再取得する
                    this.saimokuCombo.ItemsSource = this.shiborikomiSaimokuList;

                }

                // マスタ取得
                mstIshikiSeigyoBList = await this.GetMstIshikiSeigyoBListWsCall();

                // データ変更ありの場合のみ、更新ツリー状態を取得する。
                if (dataChangeFlag)
                {
                    // マスタを更新しているならマスタ更新ツリー状態を更新する
                    await this.getMasterMainteTree();
                }

                // 絞り込み用のマスタを作成する
                this.shiborikomiMstData();

                //基礎テーブルの種目名を取得するため、コンボボックスのアイテム情報を更新する
                ((CellTypeBase)this.shumokuCombo).UpdateProperties();

                // マスタ再取得フラグ設定
                this.refreshMasterFlg();

                // データ変更フラグをリセット
                dataChangeFlag = false;

            }
            catch
            {
                // Rethrown unchanged; the catch adds no handling of its own.
                throw;
            }
        }
    }
}
