/*
 * Appends a new row to one of the four material grids. Each method builds a fresh row object with
 * UPD_CNT 0 and DEL_FLG "0", takes KOBETU_KBN from the screen condition and, for the lower three
 * grids, key codes from the currently selected row. It then appends the row to the grid's bound
 * list, rebuilds that grid, moves the active cell to the new last row, and sets the row's lock
 * state through the matching siDi method. A detail addition also rebuilds the application and
 * price grids. Every method returns true when it completes.
 */
#region using
using System;
using System.Windows;
using GrapeCity.Windows.SpreadGrid;
using K_ESCOMPASS_CLIENT.Resource;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_CLIENT.View;
#endregion

namespace K_ESCOMPASS_CLIENT.View
{
    public partial class K0E0_031_BuzaiMasterMaintenance : K000_BaseMasterMaintenance
    {
        #region 資材名称
        #region 行追加
        /// <summary>
        /// 「資材名称」スプレッドのデータ登録
        /// </summary>
        private bool addBuzaiMeishoRow()
        {
            // KOBETU_KBN comes from the screen's search condition, so a new name row always
            // belongs to the currently displayed 固別区分.
            string kobetuKubun = this.GetKobetuKubun();
            //各変数に追加する「資材名称」スプレッドの各列情報を慣性する

            //各列情報を指定し、UdtBuzaiMeishoインスタンスを作成
            UdtMstBuzaiMeisho mstBuzaiMeishoAdd = new UdtMstBuzaiMeisho();
            mstBuzaiMeishoAdd.KBN = "9";//区分
            mstBuzaiMeishoAdd.KOBETU_KBN = kobetuKubun;//固別区分
            mstBuzaiMeishoAdd.UPD_CNT = 0; //更新回数
            mstBuzaiMeishoAdd.DEL_FLG = "0";//削除フラグ

            //行追加
            this.boundMeishoList.Add(mstBuzaiMeishoAdd);
            //「資材名称」スプレッド行の再設定
            this.setBuzaiMeishoSpread();
            //追加した行にセルポインタを移動
            this.panel.spdBuzaiMeisho.ActiveSheet.SetActiveCell(boundMeishoList.Count - 1, 0, false);
            //「資材名称」スプレッドの行の有効無効を設定する
            this.siDiBuzaiMeisho(mstBuzaiMeishoAdd);
            // There is no false path here; an exception is the only way not to return true.
            return true;
        }

        /// <summary>
        /// 「資材基本」スプレッドの行追加を行う処理
        /// </summary>
        private bool addBuzaiDetailRow()
        {
            // The new detail row inherits its MEISHO_CD from the selected detail row, so a detail
            // row must be selected before this runs.
            string kobetuKubun = this.GetKobetuKubun();
            //カーソルの位置から「選択中の行数」「選択中の列数」「「資材略称(工法)」の値」を取得し、
            //行追加時に使用しようする値を変数に代入。
            int rowindex = this.panel.spdBuzaiDetail.ActiveSheet.ActiveRowIndex;
            int colIndex = this.panel.spdBuzaiDetail.ActiveSheet.ActiveColumnIndex;
            UdtMstBuzaiDetail activeBuzaiDetail = this.panel.spdBuzaiDetail.SelectedItem as UdtMstBuzaiDetail;
            string motoMeishoCd = activeBuzaiDetail.MEISHO_CD;

            //各変数に追加する「資材基本」スプレッドの各列情報を慣性する

            //各列情報を指定し、UdtBuzaiDetailインスタンスを作成
            UdtMstBuzaiDetail mstBuzaiDetailAdd = new UdtMstBuzaiDetail();
            mstBuzaiDetailAdd.KOBETU_KBN = kobetuKubun;//固別区分
            mstBuzaiDetailAdd.MEISHO_CD = motoMeishoCd;//管理コード
            // A new detail starts with both the original and the current TEKIYO_CD set to "0", so
            // it does not yet point at a saved application code.
            mstBuzaiDetailAdd.TEKIYO_CD_ORG = "0";//変更前適用コード
            mstBuzaiDetailAdd.TEKIYO_CD = "0";//工法・略称コード
            mstBuzaiDetailAdd.UPD_CNT = 0; //更新回数
            mstBuzaiDetailAdd.DEL_FLG = "0";//削除フラグ

            //行追加
            this.boundBuzaiDetailList.Add(mstBuzaiDetailAdd);
            //「資材基本」スプレッド行の再設定
            this.setBuzaiDetailSpread();
            //追加した行にセルポインタを移動
            this.panel.spdBuzaiDetail.ActiveSheet.SetActiveCell(boundBuzaiDetailList.Count - 1, 0, false);
            //資材適用スプレッドへ切り替え
            this.setBuzaiTekiyoSpread();
            //資材単価スプレッドへ切り替え
            this.setBuzaiTankaSpread();
            //「資材基本」スプレッドの行の有効無効をtrue(有効)とする
            this.siDiBuzaiDetail(mstBuzaiDetailAdd);
            // The application and price grids are rebuilt after the cell pointer has moved to the
            // new row, and only then is the row's lock state set.
            return true;
        }

        /// <summary>
        /// 「資材適用」スプレッドの行追加を行う処理
        /// </summary>
        private bool addBuzaiTekiyoRow()
        {
            // As with details, the selected application row supplies MEISHO_CD, so a row must be
            // selected.
            string kobetuKubun = this.GetKobetuKubun();
            //カーソルの位置から「選択中の行数」「選択中の列数」「「資材略称(工法)」の値」を取得し、
            //行追加時に使用しようする値を変数に代入。
            int rowindex = this.panel.spdBuzaiTekiyo.ActiveSheet.ActiveRowIndex;
            int colIndex = this.panel.spdBuzaiTekiyo.ActiveSheet.ActiveColumnIndex;
            UdtMstBuzaiTekiyo activeBuzaiTekiyo = this.panel.spdBuzaiTekiyo.SelectedItem as UdtMstBuzaiTekiyo;
            string motoMeishoCd = activeBuzaiTekiyo.MEISHO_CD;
            string tekiyoKbn = activeBuzaiTekiyo.TEKIYO_CD;

            //各変数に追加する「資材適用」スプレッドの各列情報を慣性する

            //各列情報を指定し、UdtBuzaiTekiyoインスタンスを作成
            UdtMstBuzaiTekiyo mstBuzaiTekiyoAdd = new UdtMstBuzaiTekiyo();
            mstBuzaiTekiyoAdd.KOBETU_KBN = kobetuKubun;//固別区分
            mstBuzaiTekiyoAdd.MEISHO_CD = motoMeishoCd;//管理コード
            // Unlike price rows, a new application row copies only MEISHO_CD. TEKIYO_CD, the three
            // combo codes and BUZAI_KIND_CD all start at "0".
            mstBuzaiTekiyoAdd.TEKIYO_CD = "0";//工法・略称コード
            mstBuzaiTekiyoAdd.KOUJI_KBN_COMBO = "0";//構工区分
            mstBuzaiTekiyoAdd.KIKAKU_KBN_COMBO = "0";//規格区分
            mstBuzaiTekiyoAdd.SHINSHUKU_KBN_COMBO = "0";//伸・縮区分
            mstBuzaiTekiyoAdd.BUZAI_KIND_CD = "0";//資材種類
            mstBuzaiTekiyoAdd.UPD_CNT = 0; //更新回数
            mstBuzaiTekiyoAdd.DEL_FLG = "0";//削除フラグ

            //行追加
            this.boundTekiyoList.Add(mstBuzaiTekiyoAdd);
            //「資材適用」スプレッド行の再設定
            this.setBuzaiTekiyoSpread();
            //追加した行にセルポインタを移動
            this.panel.spdBuzaiTekiyo.ActiveSheet.SetActiveCell(boundTekiyoList.Count - 1, 0, false);
            //「資材適用」スプレッドの行の有効無効をtrue(有効)とする
            this.siDiBuzaiTekiyo(mstBuzaiTekiyoAdd);
            // This method does not rebuild the price grid, unlike the detail addition.
            return true;
        }

        /// <summary>
        /// 「資材単価」スプレッドの行追加を行う処理
        /// </summary>
        private bool addBuzaiTankaRow()
        {
            // A price row copies almost every key from the selected price row, so the user gets a
            // new line pre-filled with the same classification.
            string kobetuKubun = this.GetKobetuKubun();
            //カーソルの位置から「選択中の行数」「選択中の列数」「「資材単価」選択情報
            //行追加時に使用するための値を変数に代入。
            int rowindex = this.panel.spdBuzaiTanka.ActiveSheet.ActiveRowIndex;
            int colIndex = this.panel.spdBuzaiTanka.ActiveSheet.ActiveColumnIndex;
            // The selected price row supplies every value below, so a price row must be selected.
            UdtMstBuzaiTanka activeBuzaiTanka = this.panel.spdBuzaiTanka.SelectedItem as UdtMstBuzaiTanka;
            string motoMeishoCd = activeBuzaiTanka.MEISHO_CD;
            string motoTekiyoKbn = activeBuzaiTanka.TEKIYO_CD;
            string kojKbn = activeBuzaiTanka.KOUJI_KBN_COMBO;
            string huKbn = activeBuzaiTanka.BUZAI_KIND_CD;
            string kikakuKbn = activeBuzaiTanka.KIKAKU_KBN_COMBO;
            string shinshuKbn = activeBuzaiTanka.SHINSHUKU_KBN_COMBO;
            string dtlKbn = activeBuzaiTanka.BUZAI_DETAIL_KBN_COMBO;
            string noKbn = activeBuzaiTanka.BUZAI_NO_COMBO;
            string subKbn = activeBuzaiTanka.BUZAI_SUBNO_COMBO;
            string ymdKbn = activeBuzaiTanka.HATUBAI_YMD_COMBO;
            string tntKbn = activeBuzaiTanka.HATUBAI_TNT_COMBO;
            // The cast needs the selected row's HATUBAI_YMD to hold a value. That date is copied
            // unchanged to the new row.
            DateTime hatubaiYmdd = (DateTime)activeBuzaiTanka.HATUBAI_YMD;
            //各変数に追加する「資材単価」スプレッドの各列情報を慣性する

            //各列情報を指定し、UdtBuzaiTankaインスタンスを作成
            UdtMstBuzaiTanka mstBuzaiTankaAdd = new UdtMstBuzaiTanka();
            mstBuzaiTankaAdd.KOBETU_KBN = kobetuKubun;
            mstBuzaiTankaAdd.MEISHO_CD = motoMeishoCd;
            mstBuzaiTankaAdd.TEKIYO_CD = motoTekiyoKbn;
            mstBuzaiTankaAdd.KOUJI_KBN_COMBO = kojKbn;
            mstBuzaiTankaAdd.BUZAI_KIND_CD = huKbn;
            mstBuzaiTankaAdd.KIKAKU_KBN_COMBO = kikakuKbn;
            mstBuzaiTankaAdd.SHINSHUKU_KBN_COMBO = shinshuKbn;
            mstBuzaiTankaAdd.BUZAI_DETAIL_KBN_COMBO = dtlKbn;
            mstBuzaiTankaAdd.BUZAI_NO_COMBO = noKbn;
            mstBuzaiTankaAdd.BUZAI_SUBNO_COMBO = subKbn;
            // Only TANKA_INDEX, UPD_CNT and DEL_FLG are reset. All classification and date fields
            // are copies.
            mstBuzaiTankaAdd.TANKA_INDEX = 0;
            mstBuzaiTankaAdd.HATUBAI_YMD_COMBO = ymdKbn;
            mstBuzaiTankaAdd.HATUBAI_YMD = hatubaiYmdd;
            mstBuzaiTankaAdd.HATUBAI_TNT_COMBO = tntKbn;
            mstBuzaiTankaAdd.UPD_CNT = 0; //更新回数
            mstBuzaiTankaAdd.DEL_FLG = "0";//削除フラグ

            //行追加
            this.boundTankaList.Add(mstBuzaiTankaAdd);
            //「資材単価」スプレッド行の再設定
            this.setBuzaiTankaSpread();
            //追加した行にセルポインタを移動
            this.panel.spdBuzaiTanka.ActiveSheet.SetActiveCell(boundTankaList.Count - 1, 0, false);

            // Derives TANKA_TANI_KBN from the KOBETU_KBN and BUZAI_KIND_CD set above, so it must
            // run after they are assigned. It does nothing if either key is empty.
            this.setBuzaiTankaTaniKbn(mstBuzaiTankaAdd);

            //「資材単価」スプレッドの行の有効無効をtrue(有効)とする
            this.siDiBuzaiTanka(mstBuzaiTankaAdd);
            return true;
        }
        #endregion
        #endregion
    }
}
