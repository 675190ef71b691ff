/*
 * Checks and applies edits made in the estimate spreadsheet cells. Before a breakdown kind is set
 * to Kin, it checks whether the unit locks the price. It rejects a 連動元 value that equals the
 * column's own 原契約区分 or that makes the 連動順 repeat. When the chosen 内訳 or 単価 kind is the Irregular
 * kind, it opens the formula dialog and writes the result back into the detail. It also allows 種別
 * or 科目 selection only on 摘要 or 経費 rows. Each method finds its column through
 * E010_MitsumoriCommon.GetColumnHeaderInfo and its row data through the Spread row Tag or
 * Panel.DataControl, and shows messages over Win.
 */
using System;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using GrapeCity.Windows.SpreadGrid;
using SYMETEC_COMMON_LIB.Utility;
using K_ESCOMPASS_CLIENT.Resource;
using K_ESCOMPASS_COMMON_LIB.DataObject;
using K_ESCOMPASS_COMMON_LIB.DataObject.DObject;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
using System.Reflection;
using SYMETEC_COMMON_LIB;
using K_ESCOMPASS_CLIENT.View;
using System.Windows.Controls.Primitives;
using SYMETEC_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_CLIENT.Utility;
using static SYMETEC_COMMON_LIB.Utility.CommonUtility;
using K_ESCOMPASS_CLIENT.Common;
using gc = GrapeCity.Windows.SpreadGrid;
using GrapeCity.Windows.SpreadGrid.Data;

namespace K_ESCOMPASS_CLIENT.Model
{
    /// <summary>
    /// イベント処理クラス(業者別見積)
    /// </summary>
    public partial class E010_GyoushabetsuControl
    {
        #region プロパティ
        #endregion

        #region 単位チェック
        /// <summary>
        /// 内訳SpreadControl値変更処理(編集確定タイミング)
        /// </summary>
        /// <param name="cellInf">セル</param>
        /// <param name="newVal">編集確定値</param>
        /// <returns></returns>
        private bool isChkForChangeUchiwakeKinKbnByTani(Cell cellInf, int? newVal)
        {
            //内訳データ行情報取得
            VmUchiwakeView vmUchiwake = Panel.Spread.Rows[cellInf.Position.Row].Tag as VmUchiwakeView;

            //数量・単価の区分変更の場合、契約単位が「4」「5」「12」「13」なら変更はできないようにする。
            if (newVal != (int)EKbnKinUchi.Kin)
                return true;

            //更新対象の原契約区分取得
            DObjMitsumoriColumnHeader columnHeader = E010_MitsumoriCommon.GetColumnHeaderInfo(cellInf.Position.ColumnName);
            // Each column header carries the 原契約区分 it edits, and that number indexes the row's
            // UchiwakeDetail list, so only the detail behind the edited column is checked. The
            // check runs only when the new value is Kin; any other value, including null, has
            // already returned true. With Kin, the edit is refused (false) when IsLockTankaByTani
            // reports that the detail's unit locks the price.
            UdtIOUchiwakeDetail uchiwakeDetail = vmUchiwake.UchiwakeDetail[(int)columnHeader.MototeiKbn];

            //更新原契約区分の契約単位チェック
            return !Panel.IsLockTankaByTani(uchiwakeDetail);
        }

        /// <summary>
        /// 明細SpreadControl値変更処理(編集確定タイミング)
        /// </summary>
        /// <param name="cellInf">セル</param>
        /// <param name="newVal">編集確定値</param>
        /// <returns></returns>
        private bool isChkForChangeMeisaiKinKbnByTani(Cell cellInf, int? newVal)
        {
            //明細データ行情報取得
            VmMeisaiView vmMeisai = Panel.Spread.Rows[cellInf.Position.Row].Tag as VmMeisaiView;

            //数量・単価の区分変更の場合、契約単位が「4」「5」「12」「13」なら変更はできないようにする。
            if (newVal != (int)EKbnKinUchi.Kin)
                return true;

            //更新対象の原契約区分取得
            DObjMitsumoriColumnHeader columnHeader = E010_MitsumoriCommon.GetColumnHeaderInfo(cellInf.Position.ColumnName);
            // Works the same way as the 内訳 check above, but on a VmMeisaiView row and its
            // MeisaiDetail list. With a value other than Kin it returns true at once. With Kin,
            // the edit is refused when the unit of the detail at the column's 原契約区分 locks the
            // price.
            UdtIOMeisaiDetail meisaiDetail = vmMeisai.MeisaiDetail[(int)columnHeader.MototeiKbn];

            //更新原契約区分の契約単位チェック
            return !Panel.IsLockTankaByTani(meisaiDetail);
        }
        #endregion

        #region 集計方法タイプを[5:範囲指定]に変更時、部署指定ウィンドウを表示
        #endregion

        #region 連動順番チェック
        /// <summary>
        /// 連動順管理エラーチェック
        /// </summary>
        /// <param name="cell">セル範囲</param>
        /// <param name="colInf">操作対象となるセルの列情報</param>
        /// <param name="setCellVal">設定する列の値</param>
        /// <returns>true... 連動順番エラーでない
        ///          false...連動順番エラー</returns>
        private bool chkRendoJyunkan(Cell cell, DObjMitsumoriColumnInf colInf, object setCellVal)
        {
            //明細名称一覧の場合はひとつ前のセルオブジェクトを取得する
            VmSpreadViewBase vmBase = null;
            // In the 明細名称一覧 view the row model comes from the spreadMeisho grid rather than the
            // main Spread. The model is read only after the column switch, where its KanriRowState
            // decides whether the duplicate check runs.
            if (Panel.IsMeisaiIchiran)
            {
                vmBase = Panel.spreadMeisho.Rows[cell.Position.Row].Tag as VmSpreadViewBase;
            }
            else
            {
                vmBase = Panel.Spread.Rows[cell.Position.Row].Tag as VmSpreadViewBase;
            }

            // Only the twelve 連動元原契約区分 columns (記号, 名称, 摘要, 数量, 単位, 単価, for both 内訳 and 明細) are
            // checked. Any other column returns true without further work.
            switch (colInf.ColumnName)
            {
                case ColumnNmCollection.UCHIWAKE.UCHIWAKE_KIGO_RENDO_MOTO_TEI_KBN:
                case ColumnNmCollection.UCHIWAKE.UCHIWAKE_NM_RENDO_MOTO_TEI_KBN:
                case ColumnNmCollection.UCHIWAKE.UCHIWAKE_TEKI_RENDO_MOTO_TEI_KBN:
                case ColumnNmCollection.UCHIWAKE.UCHIWAKE_SU_RENDO_MOTO_TEI_KBN:
                case ColumnNmCollection.UCHIWAKE.UCHIWAKE_TANI_RENDO_MOTO_TEI_KBN:
                case ColumnNmCollection.UCHIWAKE.UCHIWAKE_TN_RENDO_MOTO_TEI_KBN:
                case ColumnNmCollection.MEISAI.MEISAI_KIGO_RENDO_MOTO_TEI_KBN:
                case ColumnNmCollection.MEISAI.MEISAI_NM_RENDO_MOTO_TEI_KBN:
                case ColumnNmCollection.MEISAI.MEISAI_TEKI_RENDO_MOTO_TEI_KBN:
                case ColumnNmCollection.MEISAI.MEISAI_SU_RENDO_MOTO_TEI_KBN:
                case ColumnNmCollection.MEISAI.MEISAI_TANI_RENDO_MOTO_TEI_KBN:
                case ColumnNmCollection.MEISAI.MEISAI_TN_RENDO_MOTO_TEI_KBN:
                    //セットする値が空なら連動順処理はしない
                    if (setCellVal == null)
                        return true;

                    //自身の原契約区分と同じ値は連動元に設定できない
                    DObjMitsumoriColumnHeader columnHeader = E010_MitsumoriCommon.GetColumnHeaderInfo(cell.Position.ColumnName);
                    // The value is unboxed as int?, so a boxed int is expected here. For example,
                    // a column whose header has MototeiKbn 2 and a new value of 2 shows IE010_017
                    // and returns false. A new value of 3 goes on to the 連動順 check.
                    if (columnHeader.MototeiKbn == (int?)setCellVal)
                    {
                        MessageBox.Show(Win, Resource.Message.IE010_017, Resource.Display.DLG_MESSAGE, MessageBoxButton.OK, MessageBoxImage.Asterisk);
                        return false;
                    }

                    break;

                default:
                    return true;
            }

            //明細名称は連動順を保持しない
            if (vmBase.KanriRowState is "N")
            {
                // Rows whose KanriRowState is "N" skip the duplicate 連動順 check and accept the
                // value.
                return true;
            }

            //連動順が重複してしまう場合はエラー
            if (!Panel.DataControl.IsRendoJunkan(cell.Position.Row, cell.Position.ColumnName, (int)setCellVal))
            {
                //「連動順が重複する値を設定できません」
                MessageBox.Show(Win, Resource.Message.IE010_018, Resource.Display.DLG_MESSAGE, MessageBoxButton.OK, MessageBoxImage.Asterisk);
                // IsRendoJunkan is given the row, the column name and the new 連動元 value. When it
                // returns false, the duplicate message IE010_018 is shown before the edit is
                // refused.
                return false;
            }

            // Reached only when the value differs from the column's own 原契約区分 and no duplicate 連動順
            // was found.
            return true;
        }
        #endregion

        #region 計算方式表記入力
        /// <summary>
        /// 内訳項目に対する計算式入力処理
        /// </summary>
        /// <param name="cell">セル範囲</param>
        /// <param name="colInf">操作対象となるセルの列情報</param>
        /// <param name="setCellVal">設定する列の値</param>
        /// <returns>true... 計算方式設定が変更された場合
        ///          false... それ以外</returns>
        private bool inputCalc(Cell cell, DObjMitsumoriColumnInf colInf, object setCellVal)
        {
            //ターゲット選定
            DObjMitsumoriColumnHeader columnHeader = E010_MitsumoriCommon.GetColumnHeaderInfo(cell.Position.ColumnName);

            //可変部分名称データ情報取得(数量・単価の数値)
            UdtHanyoNameRet hanyoRet = null;
            // Exactly one of the switch cases below fills these locals. targetObj holds the detail
            // object (内訳 or 明細). The three name strings hold property names on it, so the dialog
            // handling after the switch can read and write either detail type the same way through
            // reflection.
            VmUchiwakeView uchiViewRow = null;
            UdtIOUchiwakeDetail uchiDetail = null;
            VmMeisaiView meiViewRow = null;
            UdtIOMeisaiDetail meiDetail = null;
            object targetObj = null;
            string outFormulaName = null;
            string outValueName = null;
            bool isTanka = false;
            string uchiKbnName = null;

            // Each case first finds the 汎用名称 record for the new value. Only a record whose
            // HANYO_MEISHO_KBN is Irregular leads on to the dialog; any other record returns true,
            // and the cell value is applied without a formula.
            switch (colInf.ColumnName)
            {
                case ColumnNmCollection.UCHIWAKE.UCHIWAKE_SU_UCHI_KBN:
                case ColumnNmCollection.UCHIWAKE.UCHIWAKE_SU_UCHI_KBN_NM:
                    //名称区分(内訳形態)の区分名または区分値で汎用名称を取得する
                    if (colInf.ColumnName == ColumnNmCollection.UCHIWAKE.UCHIWAKE_SU_UCHI_KBN_NM)
                    {
                        // The *_NM column carries the display name, so the string overload is
                        // used; the 区分 column carries the number, so the int? overload is used.
                        // The same split is repeated in every case.
                        hanyoRet = E010_MitsumoriCommon.GetHanyoNameRecord(MitsumoriInitData.HanyoNameList,
                            (int)ECommonHanyoMeisyouKbn.UchiwakeKeitai, (string)setCellVal);
                    }
                    else
                    {
                        hanyoRet = E010_MitsumoriCommon.GetHanyoNameRecord(MitsumoriInitData.HanyoNameList,
                            (int)ECommonHanyoMeisyouKbn.UchiwakeKeitai, (int?)setCellVal);
                    }

                    //共通「名称可変部分区分」
                    if (hanyoRet.HANYO_MEISHO_KBN != (int)ECommonHanyoMeisyouGettenKbn.Irregular)
                    {
                        //可変部分ではないので抜ける
                        return true;
                    }

                    //「内訳」
                    uchiViewRow = Panel.DataControl.GetUchiwakeViewMainRow(cell.Position.Row, true);
                    //対象となる詳細情報
                    uchiDetail = uchiViewRow.UchiwakeDetail[(int)columnHeader.MototeiKbn];
                    //すでに編集している値を表示するためオブジェクトを格納
                    targetObj = uchiDetail;
                    // GetPropertyName turns the lambda into the property's name string. These
                    // strings are later passed to GetProperty to read the current formula and to
                    // store the formula, the value and the 区分.
                    outFormulaName = CommonUtility.GetPropertyName(() => uchiDetail.UCHIWAKE_SU_KEISANSHIKI);
                    outValueName = CommonUtility.GetPropertyName(() => uchiDetail.UCHIWAKE_SU);
                    uchiKbnName = CommonUtility.GetPropertyName(() => uchiDetail.UCHIWAKE_SU_UCHI_KBN);
                    break;

                case ColumnNmCollection.UCHIWAKE.UCHIWAKE_KIN_UCHI_KBN:
                case ColumnNmCollection.UCHIWAKE.UCHIWAKE_KIN_UCHI_KBN_NM:
                    //値が未設定なら処理しない
                    if (setCellVal == null || string.IsNullOrEmpty(setCellVal.ToString()))
                    {
                        // For the 単価内訳区分 columns, a null value or one whose text is empty returns
                        // true before any lookup, so clearing the cell never opens the dialog.
                        return true;
                    }

                    //単価内訳区分の区分値または区分名で汎用名称を取得する
                    if (colInf.ColumnName == ColumnNmCollection.UCHIWAKE.UCHIWAKE_KIN_UCHI_KBN)
                    {
                        hanyoRet = E010_MitsumoriCommon.GetHanyoNameRecord(MitsumoriInitData.HanyoNameList,
                            (int)ECommonHanyoMeisyouKbn.UchiwakeTankaUchiKbn, (int?)setCellVal);
                    }
                    else
                    {
                        hanyoRet = E010_MitsumoriCommon.GetHanyoNameRecord(MitsumoriInitData.HanyoNameList,
                            (int)ECommonHanyoMeisyouKbn.UchiwakeTankaUchiKbn, (string)setCellVal);
                    }

                    //単価可変部分区分ではないので抜ける
                    if (hanyoRet.HANYO_MEISHO_KBN != (int)ECommonHanyoMeisyoTankaGettenKbn.Irregular)
                    {
                        return true;
                    }

                    //「内訳」
                    uchiViewRow = Panel.DataControl.GetUchiwakeViewMainRow(cell.Position.Row, true);
                    //対象となる詳細情報
                    uchiDetail = uchiViewRow.UchiwakeDetail[(int)columnHeader.MototeiKbn];
                    //すでに編集している値を表示するためオブジェクトを格納
                    targetObj = uchiDetail;
                    outFormulaName = CommonUtility.GetPropertyName(() => uchiDetail.UCHIWAKE_TN_KEISANSHIKI);
                    outValueName = CommonUtility.GetPropertyName(() => uchiDetail.UCHIWAKE_TN);
                    uchiKbnName = CommonUtility.GetPropertyName(() => uchiDetail.UCHIWAKE_KIN_UCHI_KBN);
                    // isTanka makes the dialog open with the 単価 type checked instead of 数量.
                    isTanka = true;
                    break;

                case ColumnNmCollection.MEISAI.MEISAI_SU_UCHI_KBN:
                case ColumnNmCollection.MEISAI.MEISAI_SU_UCHI_KBN_NM:
                    //名称区分(明細形態)の区分名または区分値で汎用名称を取得する
                    if (colInf.ColumnName == ColumnNmCollection.MEISAI.MEISAI_SU_UCHI_KBN_NM)
                    {
                        hanyoRet = E010_MitsumoriCommon.GetHanyoNameRecord(MitsumoriInitData.HanyoNameList,
                            (int)ECommonHanyoMeisyouKbn.MeisaiKeitai, (string)setCellVal);
                    }
                    else
                    {
                        hanyoRet = E010_MitsumoriCommon.GetHanyoNameRecord(MitsumoriInitData.HanyoNameList,
                            (int)ECommonHanyoMeisyouKbn.MeisaiKeitai, (int?)setCellVal);
                    }

                    //共通「名称可変部分区分」
                    if (hanyoRet.HANYO_MEISHO_KBN != (int)ECommonHanyoMeisyouGettenKbn.Irregular)
                    {
                        //可変部分ではないので抜ける
                        return true;
                    }

                    //「明細」
                    meiViewRow = Panel.DataControl.GetMeisaiViewMainRow(cell.Position.Row, true);
                    //対象となる詳細情報
                    meiDetail = meiViewRow.MeisaiDetail[(int)columnHeader.MototeiKbn];
                    //すでに編集している値を表示するためオブジェクトを格納
                    targetObj = meiDetail;
                    outFormulaName = CommonUtility.GetPropertyName(() => meiDetail.MEISAI_SU_KEISANSHIKI);
                    outValueName = CommonUtility.GetPropertyName(() => meiDetail.MEISAI_SU);
                    uchiKbnName = CommonUtility.GetPropertyName(() => meiDetail.MEISAI_SU_UCHI_KBN);
                    break;

                case ColumnNmCollection.MEISAI.MEISAI_KIN_UCHI_KBN:
                case ColumnNmCollection.MEISAI.MEISAI_KIN_UCHI_KBN_NM:
                    if (colInf.ColumnName == ColumnNmCollection.MEISAI.MEISAI_KIN_UCHI_KBN_NM)
                    {
                        hanyoRet = E010_MitsumoriCommon.GetHanyoNameRecord(MitsumoriInitData.HanyoNameList,
                            (int)ECommonHanyoMeisyouKbn.MeisaiTankaKeitai, (string)setCellVal);
                    }
                    else
                    {
                        hanyoRet = E010_MitsumoriCommon.GetHanyoNameRecord(MitsumoriInitData.HanyoNameList,
                            (int)ECommonHanyoMeisyouKbn.MeisaiTankaKeitai, (int?)setCellVal);
                    }

                    //単価可変部分区分
                    if (hanyoRet.HANYO_MEISHO_KBN != (int)ECommonHanyoMeisyoTankaGettenKbn.Irregular)
                    {
                        //可変部分ではないので抜ける
                        return true;
                    }

                    //「明細」
                    meiViewRow = Panel.DataControl.GetMeisaiViewMainRow(cell.Position.Row, true);
                    //明細書の場合はターゲット(元底区分)は親の値を使う
                    int mototeiKbn = columnHeader.MototeiKbn.Value;
                    // In the REIHYO_MEISAISHO view with an UpperMototeiKbn set, a row whose
                    // KanriRowEdaban is 0 takes its detail from the parent's 原契約区分. For example, a
                    // header MototeiKbn of 1 with UpperMototeiKbn 3 on an 枝番 0 row selects
                    // MeisaiDetail[3]. A row Tag that is not a VmSpreadViewBase returns false and
                    // opens no dialog.
                    if (Panel.ViewModel.ViewType == (int)EMitsumoriViewKbn.REIHYO_MEISAISHO && Panel.UpperMototeiKbn != null)
                    {
                        var vmMeisai = Panel.Spread.Rows[cell.Position.Row].Tag as VmSpreadViewBase;
                        if (vmMeisai == null)
                            return false;
                        //枝番が0の行のとき
                        if (vmMeisai.KanriRowEdaban == 0)
                        {
                            mototeiKbn = (int)Panel.UpperMototeiKbn;
                        }
                    }

                    //「明細」
                    meiDetail = meiViewRow.MeisaiDetail[mototeiKbn];
                    //すでに編集している値を表示するためオブジェクトを格納
                    targetObj = meiDetail;
                    outFormulaName = CommonUtility.GetPropertyName(() => meiDetail.MEISAI_TN_KEISANSHIKI);
                    outValueName = CommonUtility.GetPropertyName(() => meiDetail.MEISAI_TN);
                    uchiKbnName = CommonUtility.GetPropertyName(() => meiDetail.MEISAI_KIN_UCHI_KBN);
                    isTanka = true;
                    break;

                default:
                    return true;
            }

            //可変部分入力値計算式ウィンドウ生成
            E010_150_InputFormula winFormula = new E010_150_InputFormula(Panel);
            winFormula.Owner = Win;
            winFormula.Panel = Panel;

            //数量・単価を表示
            if (isTanka)
                winFormula.TypeTanka.IsChecked = true;
            else
                winFormula.TypeSuryo.IsChecked = true;

            //計算式
            string beforeFomula = targetObj.GetType().GetProperty(outFormulaName).GetValue(targetObj) as string;

            //可変部分入力値計算式ウィンドウ表示
            bool? ret = winFormula.ShowDialog(beforeFomula, true);
            // ShowDialog returns bool?, so both false and null count as a cancel. Nothing in the
            // model is changed then, and false is returned.
            if (ret != true)
            {
                //戻るボタン・編集せずに閉じるボタンが押下されたら、モデルに返却値を格納せず抜ける。
                return false;
            }

            // The 区分 property is filled with the 汎用名称 record's HANYO_MEISHO_KBN only when it is
            // still null. A value already stored there is kept.
            if (targetObj.GetType().GetProperty(uchiKbnName).GetValue(targetObj) == null)
            {
                //対象の区分が空であれば汎用名称の区分を設定
                targetObj.GetType().GetProperty(uchiKbnName).SetValue(targetObj, hanyoRet.HANYO_MEISHO_KBN);
            }

            //モデルに返却値を格納する。
            targetObj.GetType().GetProperty(outFormulaName).SetValue(targetObj, winFormula.ReturnFormula);
            // The formula text and the value computed from it are written into the same detail
            // that the current formula was read from.
            targetObj.GetType().GetProperty(outValueName).SetValue(targetObj, winFormula.ReturnValue);

            //入力値と計算式をCustomInputに保存しておく
            switch (colInf.ColumnName)
            {
                // The returned formula is also stored in the row's CustomInput, indexed by the
                // column's MototeiKbn. 数量 columns call SetSuryoKeisanshiki and 単価 columns call
                // SetTankaKeisanshiki.
                case ColumnNmCollection.UCHIWAKE.UCHIWAKE_SU_UCHI_KBN:
                case ColumnNmCollection.UCHIWAKE.UCHIWAKE_SU_UCHI_KBN_NM:
                    uchiViewRow.CustomInput[(int)columnHeader.MototeiKbn].SetSuryoKeisanshiki(winFormula.ReturnFormula);
                    break;
                case ColumnNmCollection.UCHIWAKE.UCHIWAKE_KIN_UCHI_KBN:
                case ColumnNmCollection.UCHIWAKE.UCHIWAKE_KIN_UCHI_KBN_NM:
                    uchiViewRow.CustomInput[(int)columnHeader.MototeiKbn].SetTankaKeisanshiki(winFormula.ReturnFormula);
                    break;
                case ColumnNmCollection.MEISAI.MEISAI_SU_UCHI_KBN:
                case ColumnNmCollection.MEISAI.MEISAI_SU_UCHI_KBN_NM:
                    meiViewRow.CustomInput[(int)columnHeader.MototeiKbn].SetSuryoKeisanshiki(winFormula.ReturnFormula);
                    break;
                case ColumnNmCollection.MEISAI.MEISAI_KIN_UCHI_KBN:
                case ColumnNmCollection.MEISAI.MEISAI_KIN_UCHI_KBN_NM:
                    meiViewRow.CustomInput[(int)columnHeader.MototeiKbn].SetTankaKeisanshiki(winFormula.ReturnFormula);
                    break;
            }

            // Returned after the formula is saved. Along with the early exits for values that are
            // not Irregular, true is returned in every path except a cancelled dialog or a 明細書 row
            // with no usable Tag.
            return true;
        }
        #endregion

        #region 種別区分入力表示時のパラメータ判定
        /// <summary>
        /// 種別区分入力表示時のパラメータ判定
        /// </summary>
        /// <param name="cell">セル</param>
        /// <returns>true... 表示可能
        ///          false：表示禁止</returns>
        private bool isOkSelectShubetsuKbn(Cell cell)
        {
            //ターゲット選定
            DObjMitsumoriColumnHeader columnHeader = E010_MitsumoriCommon.GetColumnHeaderInfo(cell.Position.ColumnName);
            // The column header's TableName decides which row model is looked up. Tables other
            // than 内訳 and 明細 fall through to false.
            switch (columnHeader.TableName)
            {
                case ColumnNmCollection.TABLE.UdtIOUchiwakeInf: //内訳
                    //「摘要」専用フィールド
                    VmUchiwakeView uchiViewRow = Panel.DataControl.GetUchiwakeViewByRowNo(cell.Position.Row);
                    // 種別 selection is allowed only on a 内訳 row whose UCHIWAKE_ZOKUSEI_KBN is
                    // Tekiyou.
                    if (uchiViewRow.UchiwakeKihon.UCHIWAKE_ZOKUSEI_KBN == (int)EUchiwakeZokuseiKbn.Tekiyou)
                        return true;
                    else
                        return false;

                case ColumnNmCollection.TABLE.UdtIOMeisaiInf:   //明細
                    //「摘要」専用フィールド
                    VmMeisaiView meiViewRow = Panel.DataControl.GetMeisaiViewByRowNo(cell.Position.Row);
                    // Same rule for 明細: only a row whose MEISAI_ZOKUSEI_KBN is Tekiyou allows 種別
                    // selection.
                    if (meiViewRow.MeisaiKihon.MEISAI_ZOKUSEI_KBN == (int)EMeisaiZokuseiKbn.Tekiyou)
                        return true;
                    else
                        return false;
            }

            //「内訳」「明細」以外は表示禁止
            return false;
        }

        /// <summary>
        /// 科目区分入力表示時のパラメータ判定
        /// </summary>
        /// <param name="cell">セル</param>
        /// <returns>true... 表示可能
        ///          false：表示禁止</returns>
        private bool isOkSelectKeiKbn(Cell cell)
        {
            //ターゲット選定
            DObjMitsumoriColumnHeader columnHeader = E010_MitsumoriCommon.GetColumnHeaderInfo(cell.Position.ColumnName);
            // Built the same way as the 種別 check above, but it tests for the Keihi attribute
            // instead of Tekiyou.
            switch (columnHeader.TableName)
            {
                case ColumnNmCollection.TABLE.UdtIOUchiwakeInf: //内訳
                    //「経費」専用フィールド
                    VmUchiwakeView uchiViewRow = Panel.DataControl.GetUchiwakeViewByRowNo(cell.Position.Row);
                    // 科目 selection is allowed only on a 内訳 row whose UCHIWAKE_ZOKUSEI_KBN is
                    // Keihi.
                    if (uchiViewRow.UchiwakeKihon.UCHIWAKE_ZOKUSEI_KBN == (int)EUchiwakeZokuseiKbn.Keihi)
                        return true;
                    else
                        return false;

                case ColumnNmCollection.TABLE.UdtIOMeisaiInf:   //明細
                    //「経費」専用フィールド
                    VmMeisaiView meiViewRow = Panel.DataControl.GetMeisaiViewByRowNo(cell.Position.Row);
                    // Only a 明細 row whose MEISAI_ZOKUSEI_KBN is Keihi allows 科目 selection; every
                    // other attribute returns false.
                    if (meiViewRow.MeisaiKihon.MEISAI_ZOKUSEI_KBN == (int)EMeisaiZokuseiKbn.Keihi)
                        return true;
                    else
                        return false;
            }

            //「内訳」「明細」以外は表示禁止
            return false;
        }
        #endregion

    }
}
