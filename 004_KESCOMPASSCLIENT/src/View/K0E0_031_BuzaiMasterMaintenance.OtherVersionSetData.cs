/*
 * Helper routines for the material master grids and their filter combo boxes. The siDi methods set
 * a row's lock state through GcSpreadGridUtil.SetLockedRow, passing false for name rows and true
 * for the other three grids. Each tab has three combo builders: one returns a one-item prompt
 * list, one fills several combos from StaticDataManager lists for a 構工区分 with different second
 * arguments and selects their first item, and one binds the material kind list.
 * setBuzaiTankaTaniKbn derives a price row's unit kind. setBuzaiMeishoDialog loads matching name
 * rows into the reference dialog, scrolls it and puts it into display mode.
 */
#region using
using System.Data;
using GrapeCity.Windows.SpreadGrid;
using System;
using System.Collections.Generic;
using K_ESCOMPASS_CLIENT.Resource;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using Util = K_ESCOMPASS_CLIENT.UtilExt.GcSpreadGridUtil;
#endregion

namespace K_ESCOMPASS_CLIENT.View
{
    public partial class K0E0_031_BuzaiMasterMaintenance : K000_BaseMasterMaintenance
    {
        #region 資材名称

        /// <summary>
        /// 「資材名称」スプレッドの行の有効無効を設定する
        /// </summary>
        /// <param name="mstBuzaiMeishoRow">資材名称の行情報</param>
        public void siDiBuzaiMeisho(UdtMstBuzaiMeisho mstBuzaiMeishoRow)
        {
            //「資材名称」スプレッドの行の有効無効を設定する
            Util.SetLockedRow(this.panel.spdBuzaiMeisho.Sheets[0], mstBuzaiMeishoRow, false);
        }
        #endregion

        #region 資材基本
        /// <summary>
        /// 「資材基本」スプレッドの行の有効無効を設定する
        /// </summary>
        /// <param name="mstBuzaiDetailRow">資材基本の行情報</param>
        public void siDiBuzaiDetail(UdtMstBuzaiDetail mstBuzaiDetailRow)
        {
            //「資材基本」スプレッドの行の有効無効をtrue(有効)とする
            Util.SetLockedRow(this.panel.spdBuzaiDetail.Sheets[0], mstBuzaiDetailRow, true);
        }
        #endregion

        #region 資材適用
        /// <summary>
        /// 「資材適用」スプレッドの行の有効無効を設定する
        /// </summary>
        /// <param name="mstBuzaiTekiyo">資材適用の行情報</param>
        public void siDiBuzaiTekiyo(UdtMstBuzaiTekiyo mstBuzaiTekiyo)
        {
            //「資材適用」スプレッドの行の有効無効をtrue(有効)とする
            Util.SetLockedRow(this.panel.spdBuzaiTekiyo.Sheets[0], mstBuzaiTekiyo, true);
        }
        #endregion

        #region 資材単価
        /// <summary>
        /// 「資材単価」スプレッドの行の有効無効を設定する
        /// </summary>
        /// <param name="mstBuzaiTanka">資材単価の行情報</param>
        public void siDiBuzaiTanka(UdtMstBuzaiTanka mstBuzaiTanka)
        {
            //「資材単価」スプレッドの行の有効無効をtrue(有効)とする
            Util.SetLockedRow(this.panel.spdBuzaiTanka.Sheets[0], mstBuzaiTanka, true);
        }
        #endregion

        #region スプレッドのデータ登録
        #endregion

        #region コンボボックスデータ設定
        #region 資材名称

        /// <summary>
        /// 資材名称コンボボックスに設定するデータリストの作成(構工区分未選択)
        /// </summary>
        /// <returns>処理結果</returns>
        private ValueNameList mstKoumokuList()
        {
            // Returns a single prompt entry whose value is null, for use before a 構工区分 has been
            // chosen.
            ValueNameList koumokuList = new ValueNameList();
            koumokuList = new ValueNameList();
            koumokuList.Add(new ValueNameData("構工区分を選択してください。", null));
            return koumokuList;
        }

        /// <summary>
        /// 資材名称コンボボックスに設定するデータを作成(構工区分に一致するデータを取得)
        /// </summary>
        /// <param name="koumokuKubun">構工区分</param>
        private void mstKoumokuList(string koumokuKubun)
        {
            //各コンボボックスへ設定する値の設定
            this.buzaiMeishoKojKbn.ItemsSource = StaticDataManager.GetInstance().CreateKoumokuKubunList(koumokuKubun, String.Empty);
            // Both combos use the same 構工区分 with a different second argument: empty feeds 工事区分 and
            // "1" feeds 規格区分.
            this.buzaiMeishoKikakuKbn.ItemsSource = StaticDataManager.GetInstance().CreateKoumokuKubunList(koumokuKubun, "1");
            // These combos display the "Value" member and select by "Name". The material kind
            // combos below do the reverse, displaying "Name" and selecting by "Value".
            this.buzaiMeishoKojKbn.DisplayMemberPath = "Value";
            this.buzaiMeishoKojKbn.SelectedValuePath = "Name";
            this.buzaiMeishoKikakuKbn.DisplayMemberPath = "Value";
            this.buzaiMeishoKikakuKbn.SelectedValuePath = "Name";

            //項目コンボボックスの最初の1件目を選択状態に設定
            if (this.buzaiMeishoKojKbn.Items.Count > 0)
            {
                this.buzaiMeishoKojKbn.SelectedIndex = 0;
            }
            if (this.buzaiMeishoKikakuKbn.Items.Count > 0)
            {
                this.buzaiMeishoKikakuKbn.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// 資材名称コンボボックスに設定するデータを作成
        /// </summary>
        private void mstBuzaiKindList()
        {
            // The kind list comes from CreateValueNameList for ADMIN_COM_MASTER and BUZAI_KIND_CD
            // with true. All four tabs bind this same list to their own kind combo.
            this.panel.buzaiMeishoBuzaiKbn.ItemsSource = StaticDataManager.GetInstance().CreateValueNameList("ADMIN_COM_MASTER", "BUZAI_KIND_CD", true);
            this.panel.buzaiMeishoBuzaiKbn.DisplayMemberPath = "Name";
            this.panel.buzaiMeishoBuzaiKbn.SelectedValuePath = "Value";
        }
        #endregion
        #region 資材基本
        /// <summary>
        /// 資材基本コンボボックスに設定するデータリストの作成(構工区分未選択)
        /// </summary>
        /// <returns>処理結果</returns>
        private ValueNameList mstrKoumokuList()
        {
            // Unlike mstKoumokuList, this writes to the field koumokuList, which is shared with
            // the application and price versions. Each call replaces it, so the field holds the
            // prompt list of whichever builder ran last.
            koumokuList = new ValueNameList();
            koumokuList.Add(new ValueNameData("構工区分を選択してください。", null));
            return koumokuList;
        }

        /// <summary>
        /// 資材基本コンボボックスに設定するデータを作成(構工区分に一致するデータを取得)
        /// </summary>
        /// <param name="koumokuKubun">構工区分</param>
        private void mstrKoumokuList(string koumokuKubun)
        {
            //各コンボボックスへ設定する値の設定

            this.buzaiSiyKojKbn.ItemsSource = StaticDataManager.GetInstance().CreateKoumokuKubunList(koumokuKubun, String.Empty);
            // The detail tab fills five combos: an empty second argument and "1" to "4", one per
            // combo in the order written.
            this.buzaiSiyKikakuKbn.ItemsSource = StaticDataManager.GetInstance().CreateKoumokuKubunList(koumokuKubun, "1");
            this.buzaiSiyShshKbn.ItemsSource = StaticDataManager.GetInstance().CreateKoumokuKubunList(koumokuKubun, "2");
            this.buzaiSiyShinshuKbn.ItemsSource = StaticDataManager.GetInstance().CreateKoumokuKubunList(koumokuKubun, "3");
            this.buzaiSiyHanKbn.ItemsSource = StaticDataManager.GetInstance().CreateKoumokuKubunList(koumokuKubun, "4");
            this.buzaiSiyKojKbn.DisplayMemberPath = "Value";
            this.buzaiSiyKojKbn.SelectedValuePath = "Name";
            this.buzaiSiyKikakuKbn.DisplayMemberPath = "Value";
            this.buzaiSiyKikakuKbn.SelectedValuePath = "Name";
            this.buzaiSiyShshKbn.DisplayMemberPath = "Value";
            this.buzaiSiyShshKbn.SelectedValuePath = "Name";
            this.buzaiSiyShinshuKbn.DisplayMemberPath = "Value";
            this.buzaiSiyShinshuKbn.SelectedValuePath = "Name";
            this.buzaiSiyHanKbn.DisplayMemberPath = "Value";
            this.buzaiSiyHanKbn.SelectedValuePath = "Name";
            //項目コンボボックスの最初の1件目を選択状態に設定
            if (this.buzaiSiyKojKbn.Items.Count > 0)
            {
                this.buzaiSiyKojKbn.SelectedIndex = 0;
            }
            if (this.buzaiSiyKikakuKbn.Items.Count > 0)
            {
                this.buzaiSiyKikakuKbn.SelectedIndex = 0;
            }
            if (this.buzaiSiyShshKbn.Items.Count > 0)
            {
                this.buzaiSiyShshKbn.SelectedIndex = 0;
            }
            if (this.buzaiSiyShinshuKbn.Items.Count > 0)
            {
                this.buzaiSiyShinshuKbn.SelectedIndex = 0;
            }
            if (this.buzaiSiyHanKbn.Items.Count > 0)
            {
                this.buzaiSiyHanKbn.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// 資材基本コンボボックスに設定するデータを作成
        /// </summary>
        private void mstrBuzaiKindList()
        {
            // Same kind list as on the name tab, bound to the detail tab's combo.
            this.panel.buzaiSiyBuzaiKbn.ItemsSource = StaticDataManager.GetInstance().CreateValueNameList("ADMIN_COM_MASTER", "BUZAI_KIND_CD", true);
            this.panel.buzaiSiyBuzaiKbn.DisplayMemberPath = "Name";
            this.panel.buzaiSiyBuzaiKbn.SelectedValuePath = "Value";
        }
        #endregion
        #region 資材適用
        /// <summary>
        /// 資材適用コンボボックスに設定するデータリストの作成(構工区分未選択)
        /// </summary>
        /// <returns>処理結果</returns>
        private ValueNameList mstTkyKoumokuList()
        {
            // Also replaces the shared koumokuList field with a new prompt list.
            koumokuList = new ValueNameList();
            koumokuList.Add(new ValueNameData("構工区分を選択してください。", null));
            return koumokuList;
        }

        /// <summary>
        /// 資材適用コンボボックスに設定するデータを作成(構工区分に一致するデータを取得)
        /// </summary>
        /// <param name="koumokuKubun">構工区分</param>
        private void mstTkyKoumokuList(string koumokuKubun)
        {
            //各コンボボックスへ設定する値の設定
            this.buzaiTkyKojKbn.ItemsSource = StaticDataManager.GetInstance().CreateKoumokuKubunList(koumokuKubun, String.Empty);
            // The application tab fills four combos, an empty second argument and "1" to "3", and
            // has no combo for "4".
            this.buzaiTkyKikakuKbn.ItemsSource = StaticDataManager.GetInstance().CreateKoumokuKubunList(koumokuKubun, "1");
            this.buzaiTkyShshKbn.ItemsSource = StaticDataManager.GetInstance().CreateKoumokuKubunList(koumokuKubun, "2");
            this.buzaiTkyShinshuKbn.ItemsSource = StaticDataManager.GetInstance().CreateKoumokuKubunList(koumokuKubun, "3");
            this.buzaiTkyKojKbn.DisplayMemberPath = "Value";
            this.buzaiTkyKojKbn.SelectedValuePath = "Name";
            this.buzaiTkyKikakuKbn.DisplayMemberPath = "Value";
            this.buzaiTkyKikakuKbn.SelectedValuePath = "Name";
            this.buzaiTkyShshKbn.DisplayMemberPath = "Value";
            this.buzaiTkyShshKbn.SelectedValuePath = "Name";
            this.buzaiTkyShinshuKbn.DisplayMemberPath = "Value";
            this.buzaiTkyShinshuKbn.SelectedValuePath = "Name";


            //項目コンボボックスの最初の1件目を選択状態に設定
            if (this.buzaiTkyKojKbn.Items.Count > 0)
            {
                this.buzaiTkyKojKbn.SelectedIndex = 0;
            }
            if (this.buzaiTkyKikakuKbn.Items.Count > 0)
            {
                this.buzaiTkyKikakuKbn.SelectedIndex = 0;
            }
            if (this.buzaiTkyShshKbn.Items.Count > 0)
            {
                this.buzaiTkyShshKbn.SelectedIndex = 0;
            }
            if (this.buzaiTkyShinshuKbn.Items.Count > 0)
            {
                this.buzaiTkyShinshuKbn.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// 資材適用コンボボックスに設定するデータを作成
        /// </summary>
        private void mstTkyBuzaiKindList()
        {
            // Same kind list, bound to the application tab's combo.
            this.panel.buzaiTkyBuzaiKbn.ItemsSource = StaticDataManager.GetInstance().CreateValueNameList("ADMIN_COM_MASTER", "BUZAI_KIND_CD", true);
            this.panel.buzaiTkyBuzaiKbn.DisplayMemberPath = "Name";
            this.panel.buzaiTkyBuzaiKbn.SelectedValuePath = "Value";
        }
        #endregion
        #region 資材単価
        /// <summary>
        /// 資材単価コンボボックスに設定するデータリストの作成(構工区分未選択)
        /// </summary>
        /// <returns>処理結果</returns>
        private ValueNameList mstTkKoumokuList()
        {
            // Also replaces the shared koumokuList field with a new prompt list.
            koumokuList = new ValueNameList();
            koumokuList.Add(new ValueNameData("構工区分を選択してください。", null));
            return koumokuList;
        }

        /// <summary>
        /// 資材単価コンボボックスに設定するデータを作成(構工区分に一致するデータを取得)
        /// </summary>
        /// <param name="koumokuKubun">構工区分</param>
        private void mstTkKoumokuList(string koumokuKubun)
        {
            //各コンボボックスへ設定する値の設定
            this.buzaiTkKojKbn.ItemsSource = StaticDataManager.GetInstance().CreateKoumokuKubunList(koumokuKubun, String.Empty);
            // The price tab fills nine combos: an empty second argument and "1" to "8", one per
            // combo in the order written.
            this.buzaiTkKikakuKbn.ItemsSource = StaticDataManager.GetInstance().CreateKoumokuKubunList(koumokuKubun, "1");
            this.buzaiTkShshKbn.ItemsSource = StaticDataManager.GetInstance().CreateKoumokuKubunList(koumokuKubun, "2");
            this.buzaiTkShinshuKbn.ItemsSource = StaticDataManager.GetInstance().CreateKoumokuKubunList(koumokuKubun, "3");
            this.buzaiTkDtlKbn.ItemsSource = StaticDataManager.GetInstance().CreateKoumokuKubunList(koumokuKubun, "4");
            this.buzaiTkDtlNoKbn.ItemsSource = StaticDataManager.GetInstance().CreateKoumokuKubunList(koumokuKubun, "5");
            this.buzaiTkDtlSubKbn.ItemsSource = StaticDataManager.GetInstance().CreateKoumokuKubunList(koumokuKubun, "6");
            this.buzaiTkYmdKbn.ItemsSource = StaticDataManager.GetInstance().CreateKoumokuKubunList(koumokuKubun, "7");
            this.buzaiTkTntKbn.ItemsSource = StaticDataManager.GetInstance().CreateKoumokuKubunList(koumokuKubun, "8");

            // All nine use the same pairing as the other tabs: display "Value", select by "Name".
            this.buzaiTkKojKbn.DisplayMemberPath = "Value";
            this.buzaiTkKojKbn.SelectedValuePath = "Name";
            this.buzaiTkKikakuKbn.DisplayMemberPath = "Value";
            this.buzaiTkKikakuKbn.SelectedValuePath = "Name";
            this.buzaiTkShshKbn.DisplayMemberPath = "Value";
            this.buzaiTkShshKbn.SelectedValuePath = "Name";
            this.buzaiTkShinshuKbn.DisplayMemberPath = "Value";
            this.buzaiTkShinshuKbn.SelectedValuePath = "Name";
            this.buzaiTkDtlKbn.DisplayMemberPath = "Value";
            this.buzaiTkDtlKbn.SelectedValuePath = "Name";
            this.buzaiTkDtlNoKbn.DisplayMemberPath = "Value";
            this.buzaiTkDtlNoKbn.SelectedValuePath = "Name";
            this.buzaiTkDtlSubKbn.DisplayMemberPath = "Value";
            this.buzaiTkDtlSubKbn.SelectedValuePath = "Name";
            this.buzaiTkYmdKbn.DisplayMemberPath = "Value";
            this.buzaiTkYmdKbn.SelectedValuePath = "Name";
            this.buzaiTkTntKbn.DisplayMemberPath = "Value";
            this.buzaiTkTntKbn.SelectedValuePath = "Name";


            //項目コンボボックスの最初の1件目を選択状態に設定
            if (this.buzaiTkKojKbn.Items.Count > 0)
            {
                this.buzaiTkKojKbn.SelectedIndex = 0;
            }
            if (this.buzaiTkKikakuKbn.Items.Count > 0)
            {
                this.buzaiTkKikakuKbn.SelectedIndex = 0;
            }
            if (this.buzaiTkShshKbn.Items.Count > 0)
            {
                this.buzaiTkShshKbn.SelectedIndex = 0;
            }
            if (this.buzaiTkShinshuKbn.Items.Count > 0)
            {
                this.buzaiTkShinshuKbn.SelectedIndex = 0;
            }
            if (this.buzaiTkDtlKbn.Items.Count > 0)
            {
                this.buzaiTkDtlKbn.SelectedIndex = 0;
            }
            if (this.buzaiTkDtlNoKbn.Items.Count > 0)
            {
                this.buzaiTkDtlNoKbn.SelectedIndex = 0;
            }
            if (this.buzaiTkDtlSubKbn.Items.Count > 0)
            {
                this.buzaiTkDtlSubKbn.SelectedIndex = 0;
            }
            if (this.buzaiTkYmdKbn.Items.Count > 0)
            {
                this.buzaiTkYmdKbn.SelectedIndex = 0;
            }
            if (this.buzaiTkTntKbn.Items.Count > 0)
            {
                this.buzaiTkTntKbn.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// 資材単価コンボボックスに設定するデータを作成
        /// </summary>
        private void mstTkBuzaiKindList()
        {
            // Same kind list, bound to the price tab's combo.
            this.panel.buzaiTkBuzaiKbn.ItemsSource = StaticDataManager.GetInstance().CreateValueNameList("ADMIN_COM_MASTER", "BUZAI_KIND_CD", true);
            this.panel.buzaiTkBuzaiKbn.DisplayMemberPath = "Name";
            this.panel.buzaiTkBuzaiKbn.SelectedValuePath = "Value";
        }

        #endregion
        #endregion

        #region 資材単価単位区分の取得

        /// <summary>
        /// 資材単価単位区分を設定する
        /// </summary>
        /// <param name="mstBuzaiTanka">資材単価の行情報</param>
        private void setBuzaiTankaTaniKbn(UdtMstBuzaiTanka mstBuzaiTanka)
        {
            //検索条件を設定
            string kobetuKbn = mstBuzaiTanka.KOBETU_KBN;
            // Both lookup keys are read from the row itself, not from the screen, so a copied row
            // keeps the keys of the row it came from.
            string buzaiKbn = mstBuzaiTanka.BUZAI_KIND_CD;

            //キーを指定していない場合は、何もしない
            if (string.IsNullOrEmpty(kobetuKbn) == true
                ||
                string.IsNullOrEmpty(buzaiKbn) == true)
            {
                // If either key is missing, TANKA_TANI_KBN is left as it was.
                return;
            }

            //単位単価区分を取得
            string taniKbn = this.getTaniKbn(kobetuKbn, buzaiKbn);

            //単位単価区分をセットする
            mstBuzaiTanka.TANKA_TANI_KBN = taniKbn;
        }

        #endregion

        #region ダイアログへの設定

        /// <summary>
        /// 資材名称一覧を設定する
        /// </summary>
        /// <param name="dlg">資材名称のダイアログ(ブロック設定の参照ダイアログ)</param>
        /// <param name="targetData">出力対象となるデータ</param>
        private void setBuzaiMeishoDialog(K0E0_001_BuzaiMasterReferenceDialog dlg, UdtMstBuzaiMeisho targetData)
        {
            //資材名称
            //検索画面で表示されている資材名称の項目を検索条件とし、
            //一致するデータを1件のみ取得
            string buzaiMeishoCd = string.Empty;
            // getBuzaiMeishoKeyInfo fills the code and name by ref. If it assigns nothing, both
            // stay empty strings.
            string motoMeishoNm = string.Empty;
            this.getBuzaiMeishoKeyInfo(ref buzaiMeishoCd, ref motoMeishoNm);

            string kobetuKubun = this.GetKobetuKubun();
            string buzaiKubun = this.GetBuzaiKubun();
            string kojKbn = this.GetKoujiKbn();
            string kikakuKbn = this.GetKikakuKbn();
            // The first parameter set carries the name key pair and the second the four screen
            // conditions. Both go to GetBuzaiMeishoReferenceData together with false.
            string[][] aryParameter =
            {
                new string[]{ buzaiMeishoCd, motoMeishoNm }
            };
            string[][] aryParameter2 =
             {
                new string[] { kobetuKubun, buzaiKubun, kojKbn, kikakuKbn }
            };

            List<UdtMstBuzaiMeisho> meishoList = null;
            DataSet ds = null;
            // The search runs synchronously into a DataSet, and its rows are read from Tables[0].
            bool ret = C0101_BuzaiMasterData.GetInstance().GetBuzaiMeishoReferenceData(out ds, aryParameter, aryParameter2, false);

            //処理成功の場合
            if (ret == true)
            {

                //資材名称のダイアログに資材名称の情報を出力
                meishoList = DataAccessUtil.CastToList<UdtMstBuzaiMeisho>(ds.Tables[0]);

                var meishoBindingList = dlg.boundMeishoList as INotifyBindingListFixed;
                // The dialog's bound list is emptied and refilled in query order, assigned as the
                // data source, and scrolled to the top.
                dlg.boundMeishoList.Clear();
                foreach (UdtMstBuzaiMeisho meisho in meishoList)
                {
                    dlg.boundMeishoList.Add(meisho);
                }
                dlg.spdFieldMeisho.DataSource = dlg.boundMeishoList;
                dlg.spdMeisho.ScrollIntoViewAsync(0, 0);
            }
            else
            {
                // On a failed search the dialog keeps its previous rows and is not put into
                // display mode.
                return;
            }

            // The null branch compares MEISHO_CD only when targetData is set.
            if (targetData == null)
            {
                //コンボボックスで先頭行以外を選択する
                if (dlg.spdFieldMeisho.RowCount != 0)
                {
                    // Row index 1 is activated when a second row exists.
                    dlg.spdMeisho.ActiveSheet.SetActiveCell(Math.Min(1, dlg.spdFieldMeisho.RowCount - 1), 0, false);
                    CellRange sheet = dlg.spdFieldMeisho.SelectionModel.SelectedCells;

                    //行数分ループ
                    for (int rowIndex = 0; rowIndex < dlg.spdFieldMeisho.RowCount; rowIndex++)
                    {
                        // The index into meishoList matches the dialog row index because the
                        // dialog list was filled from it in the same order.
                        UdtMstBuzaiMeisho row = meishoList[rowIndex];

                        if (targetData != null && row.MEISHO_CD == targetData.MEISHO_CD)
                        {
                            //行頭へスクロール
                            dlg.spdMeisho.ScrollIntoViewAsync(rowIndex - 1, 0);
                        }
                    }
                }
            }
            else
            {
                // When targetData is at row 0, or the index is null, the dialog does not scroll.
                int? tmpNum = dlg.spdFieldMeisho.Rows.IndexOf(targetData);
                // A null index becomes 0, which the check below treats as no scroll.
                int selectIndex = (tmpNum != null ? (int)tmpNum : 0);
                // Scrolling to selectIndex - visible rows + 1 puts the target on the last visible
                // line. For example, index 25 with 10 visible rows scrolls to row 16, showing rows
                // 16 to 25.
                if (selectIndex != 0)
                {
                    //行頭へスクロール
                    dlg.spdMeisho.ScrollIntoViewAsync(selectIndex - dlg.spdMeisho.DisplayRange.RowCount + 1, 0);
                }
            }

            //ダイアログのセルを編集不可に設定
            dlg.isDisplayMode = true;
            // isDisplayMode is set before forDisplayMode is called.
            dlg.forDisplayMode();
        }
        #endregion
    }
}
