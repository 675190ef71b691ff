// Other version: members of K0E0_006 written against another product's framework (its AppiHolder service
// holder, the MstList resources, a DataTable-bound grid with masterDataTable/backDataTable, BackGroundBusyAction,
// Config.GetLength, its own import/export buttons and validation/safetyCheck overrides). The program's own
// versions do the job: comboEdit_SelectionChanged, getMasterMainteTree, getMstSizeTanka (.cs), checkData and
// writeMstData (.CheckData.xaml.cs), and the base window's import_Click/export_Click; the screen's members are written in
// K0E0_006_SizeTankaMasterMaintenance.Members.cs. Out of the build.
using GrapeCity.Windows.SpreadGrid;
using K_ESCOMPASS_CLIENT.Common;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject;
using Microsoft.VisualBasic;
using SYMETEC_COMMON_LIB.DataObject.ViewModel;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Data.SqlTypes;
using System.Data;
using System.Linq;
using System.Net.Http.Headers;
using System.Net.Http;
using System.Threading.Tasks;
using System.Windows.Controls;
using System.Windows;
using System;

namespace K_ESCOMPASS_CLIENT.View
{
    public partial class K0E0_006_SizeTankaMasterMaintenance
    {
        /// <summary>
        /// マスタデータ取得処理
        /// </summary>
        public async override void GetMasterData()
        {
            //バックグラウンド処理条件
            if (await BackGroundBusyAction(1))
            {
                //▼Web会社
                List<Task<bool>> taskList = new List<Task<bool>>();


                //明照List取得処理 
                string url = "api/Meisho/GetMeishoList";
                // The meisho list is requested with no parameter. The holder stays in scope
                // because its Data becomes the ItemsSource of meishoCombo once every load has
                // succeeded.
                var holder = new AppiHolder<UdtMstBuzaiMeisho>(url, null);
                // Three loads run at the same time and each yields a bool: the meisho Get,
                // getMstSizeTanka mapped to true when its result is non-null, and getTreeData.
                // Task.Run unwraps getTreeData's Task<bool>, so every entry is a Task<bool> and
                // WhenAll yields a bool[] in this order.
                taskList.Add(Task.Run(() => { return holder.Get(); }));

                //S形材サイズ単価取得処理 
                taskList.Add(getMstSizeTanka().ContinueWith(t => t.Result != null));

                //明照・摘要ツリー表示用データ取得処理 
                taskList.Add(Task.Run(() => { return getTreeData(); }));

                //▲Web会社

                //いずれかの排他が失敗している場合は失敗
                bool result = await Task.WhenAll(taskList).ContinueWith(t =>
                {
                    // result is true when at least one load reported false, so it flags failure,
                    // not success. For example, {true, false, true} gives true and the method
                    // stops before any grid setup.
                    return t.Result.Any(a => a == false);
                });

                //素材摘要情報では判定の仕様が異なるので一旦解除
                BackGroundBusyAction(-1);

                // On failure the busy state has already been released above. The grid, the combos
                // and the collections keep whatever they held before this call.
                if (result)
                {
                    return;
                }

                //明照
                meishoCombo = new ComboBoxCellType()
                {
                    ItemsSource = holder.Data,
                    DisplayMemberPath = Resource.MstDisplay.TXT_COMBO_DISPLAY_CODE_MEISHO_NAME,
                    SelectedValuePath = Resource.MstList.COL_NAME_CODE,
                    ClearMode = ClearMode.DeleteRows,
                    IsEditable = true
                };

                // This load is awaited only after BackGroundBusyAction(-1), so it runs outside the
                // busy bracket that covered the three parallel loads.
                var buzaiMeishoList = await getBuzaiMeishoList();

                //素材摘要情報
                tekiyoInfoCombo = new ComboBoxCellType()
                {
                    ItemsSource = buzaiMeishoList,
                    DisplayMemberPath = Resource.MstDisplay.TXT_COMBO_DISPLAY_CODE_SUMMARY_INFO,
                    SelectedValuePath = Resource.MstList.COL_NAME_SUMMARY_INFO_CODE,
                    IsEditable = true
                };

                //S形材サイズ単価リスト取得処理
                url = "api/MstSizeTanka/GetMstSizeTankaList";
                // This is a second request to the size tanka list endpoint, separate from
                // getMstSizeTanka in the task list; this one feeds the grid.
                var holderSizeTanka = new AppiHolder<UdtMstSizeTanka>(url, null);
                // The bool returned by Get is discarded, so the code goes on to read Data whatever
                // Get returned.
                await Task.Run(() => 
                {
                    return holderSizeTanka.Get();
                });
                // Data is cast to the entity sequence. mstSizeTankaList keeps the loaded rows,
                // while mstSizeTankaEdit is a new ObservableCollection built from them, so adding
                // or removing rows in the edit collection does not change mstSizeTankaList itself.
                mstSizeTankaList = ((IEnumerable<UdtMstSizeTanka>)holderSizeTanka.Data);
                mstSizeTankaEdit = new ObservableCollection<UdtMstSizeTanka>(mstSizeTankaList);

                // Bindings reach the edit collection through the UdtMstSizeTanka property of an
                // anonymous object.
                this.DataContext = new { UdtMstSizeTanka = mstSizeTankaEdit };
                // The grid and the DataContext point at the same collection instance, and
                // validation's duplicate check groups that same instance.
                this.masterSpread.DataSource = mstSizeTankaEdit;

                colAction(0);
                // existDate is blanked by row position for every row the sheet shows after the new
                // data source is set; for example, 12 rows set indexes 0 to 11.
                for (int i = 0; i < this.masterSpread.ActiveSheet.RowCount; i++)
                {
                    existDate[i] = "";
                }

                // The combo cell types are attached by column name after binding, so the meisho
                // column and the tekiyo column offer the lists loaded above.
                this.masterSpread.ActiveSheet.Columns[Resource.MstList.COL_NAME_MEISHO_CODE].CellType = this.meishoCombo;
                this.masterSpread.ActiveSheet.Columns[Resource.MstList.COL_NAME_SUMMARY_INFO_CODE].CellType = this.tekiyoInfoCombo;

                // Validation runs over the freshly loaded rows and may show a message box for the
                // first row that fails.
                result = validation();
                //▲Web会社
            }
        }
        /// <summary>
        /// 明照・摘要ツリー表示用データ取得処理 
        /// </summary>
        /// <returns></returns>
        public async override Task<bool> getTreeData()
        {
            var param = new UdtMeishoTekiyoTree();
            // The tree request is sent with a new, empty UdtMeishoTekiyoTree as its parameter.
            AppiHolder<UdtMeishoTekiyoTree> holder = new AppiHolder<UdtMeishoTekiyoTree>("api/Tree/GetMeishoTekiyoTreeU1", param);

            //ツリーデータ取得処理
            var ret = await Task.Run(() =>
            {
                return holder.Get();
            });

            // Only a successful Get replaces meishoTekiyoTreeData. On failure the previous tree
            // data stays and a message is shown instead.
            if (ret)
            {
                this.meishoTekiyoTreeData = holder.Data;
            }
            else
            {
                MessageBox.Show(Resource.MstMessage.E00007, Resource.MstMessage.X00005 + Resource.MstMessage.X00007);
            }

            // The same bool goes back into GetMasterData's task list, where false makes the whole
            // load stop before the grid is set up.
            return ret;
        }
        /// <summary>
        /// データ検証処理
        /// </summary>
        /// <returns>
        /// true：成功 false：失敗</returns>
        protected override bool validation()
        {
            // Rows are checked in order and the first failure returns, so at most one message is
            // shown per call.
            int rowCount = this.masterSpread.ActiveSheet.RowCount;

            for (int i = 0; i < rowCount; i++)
            {
                // A null cell becomes an empty string. The exact length check below then fails it
                // unless the configured MEISHO_CD length is 0.
                string colMEISHO_CD = this.masterSpread.ActiveSheet.Cells[i, Resource.MstList.COL_NAME_MEISHO_CODE].Value != null ?  this.masterSpread.ActiveSheet.Cells[i, Resource.MstList.COL_NAME_MEISHO_CODE].Value.ToString() : "";
                String colTEKIYO_CD = this.masterSpread.ActiveSheet.Cells[i, Resource.MstList.COL_NAME_SUMMARY_INFO_CODE].Value != null ? this.masterSpread.ActiveSheet.Cells[i, Resource.MstList.COL_NAME_SUMMARY_INFO_CODE].Value.ToString() : "";
                // Convert.ToInt32 and Convert.ToDecimal turn a null cell into 0, so blank numeric
                // cells are checked as 0. A non-numeric string throws FormatException rather than
                // failing validation with a message.
                int colKETA = Convert.ToInt32(this.masterSpread.ActiveSheet.Cells[i, Resource.MstList.COL_NAME_KETA].Value);
                Decimal colTANKA_FROM_KETA_WARI_KO = Convert.ToDecimal(this.masterSpread.ActiveSheet.Cells[i, Resource.MstList.COL_NAME_TANKA_FROM_KETA_WARI_KO].Value);
                Decimal colTANKA_TO_KETA_WARI_KO = Convert.ToDecimal(this.masterSpread.ActiveSheet.Cells[i, Resource.MstList.COL_NAME_TANKA_TO_KETA_WARI_KO].Value);
                Decimal colTANKA_FROM_KETA_WARI_SUPER_KO_PAINT = Convert.ToDecimal(this.masterSpread.ActiveSheet.Cells[i, Resource.MstList.COL_NAME_TANKA_FROM_KETA_WARI_SUPER_KO_PAINT].Value);
                Decimal colTANKA_TO_KETA_WARI_SUPER_KO_PAINT = Convert.ToDecimal(this.masterSpread.ActiveSheet.Cells[i, Resource.MstList.COL_NAME_TANKA_TO_KETA_WARI_SUPER_KO_PAINT].Value);
                Decimal colTANKA_FROM_KETA_WARI_FUTSU = Convert.ToDecimal(this.masterSpread.ActiveSheet.Cells[i, Resource.MstList.COL_NAME_TANKA_FROM_KETA_WARI_FUTSU].Value);
                Decimal colTANKA_TO_KETA_WARI_FUTSU = Convert.ToDecimal(this.masterSpread.ActiveSheet.Cells[i, Resource.MstList.COL_NAME_TANKA_TO_KETA_WARI_FUTSU].Value);

                Decimal colTANKA_FROM_KETA_WARI_SASHI = Convert.ToDecimal(this.masterSpread.ActiveSheet.Cells[i, Resource.MstList.COL_NAME_TANKA_FROM_KETA_WARI_SASHI].Value);
                Decimal colTANKA_TO_KETA_WARI_SASHI = Convert.ToDecimal(this.masterSpread.ActiveSheet.Cells[i, Resource.MstList.COL_NAME_TANKA_TO_KETA_WARI_SASHI].Value);
                Decimal colTANKA_FROM_KETA_WARI_KO_SASHI = Convert.ToDecimal(this.masterSpread.ActiveSheet.Cells[i, Resource.MstList.COL_NAME_TANKA_FROM_KETA_WARI_KO_SASHI].Value);
                Decimal colTANKA_TO_KETA_WARI_KO_SASHI = Convert.ToDecimal(this.masterSpread.ActiveSheet.Cells[i, Resource.MstList.COL_NAME_TANKA_TO_KETA_WARI_KO_SASHI].Value);
                Decimal colTANKA_FROM_KETA_WARI_SASHI_SUPER_KO_PAINT = Convert.ToDecimal(this.masterSpread.ActiveSheet.Cells[i, Resource.MstList.COL_NAME_TANKA_FROM_KETA_WARI_SASHI_SUPER_KO_PAINT].Value);
                Decimal colTANKA_TO_KETA_WARI_SASHI_SUPER_KO_PAINT = Convert.ToDecimal(this.masterSpread.ActiveSheet.Cells[i, Resource.MstList.COL_NAME_TANKA_TO_KETA_WARI_SASHI_SUPER_KO_PAINT].Value);
                Decimal colTANKA_FROM_KETA_WARI_SASHI_FUTSU = Convert.ToDecimal(this.masterSpread.ActiveSheet.Cells[i, Resource.MstList.COL_NAME_TANKA_FROM_KETA_WARI_SASHI_FUTSU].Value);
                Decimal colTANKA_TO_KETA_WARI_SASHI_FUTSU = Convert.ToDecimal(this.masterSpread.ActiveSheet.Cells[i, Resource.MstList.COL_NAME_TANKA_TO_KETA_WARI_SASHI_FUTSU].Value);

                //明照
                if (colMEISHO_CD.Length != Config.GetLength(ConfigName.MEISHO_CD))
                {
                    //桁数誤り
                    MessageBox.Show(Resource.MstMessage.E30018, Resource.MstMessage.X30016 + Resource.MstMessage.X30018);
                    // The meisho code must match the configured length exactly, so both a shorter
                    // and a longer code fail.
                    return false;
                }

                // 摘要情報
                if (colTEKIYO_CD.Length > Config.GetLength(ConfigName.MST_TEKIYO_CD))
                {
                    //桁数誤り
                    MessageBox.Show(Resource.MstMessage.E30010, Resource.MstMessage.X30004 + Resource.MstMessage.X30010);
                    // The tekiyo code may be shorter than the configured length or empty; only a
                    // longer code fails.
                    return false;
                }

                // KETA must be 0 or a positive multiple of 300. For example, -300 fails here, 450
                // fails below because 450 % 300 = 150, and 0, 300 and 600 pass.
                if (colKETA < 0)
                {
                    //入力値誤り
                    MessageBox.Show(Resource.MstMessage.E30019, Resource.MstMessage.X30004 + Resource.MstMessage.X30019);
                    return false;
                }

                else if (colKETA != 0 && (colKETA % 300) != 0)
                {
                    //入力値誤り
                    MessageBox.Show(Resource.MstMessage.E30013, Resource.MstMessage.X30004 + Resource.MstMessage.X30013);
                    return false;
                }

                // A from/to pair passes when one of five cases holds. Three cases take from 0 with
                // to set to 999999.99, 0 or -1. A fourth takes from 0 with a non-zero to up to
                // 210. The last takes a non-zero from up to 210 with to not -1 and not below from.
                // For example, (0, 150) and (50, 120) pass, while (0, 300), (250, 300) and (100,
                // 80) fail.
                if (!(
                    (colTANKA_FROM_KETA_WARI_KO == 0 && colTANKA_TO_KETA_WARI_KO == 999999.99M)
                    || (colTANKA_FROM_KETA_WARI_KO == 0 && colTANKA_TO_KETA_WARI_KO == 0)
                    || (colTANKA_FROM_KETA_WARI_KO == 0 && colTANKA_TO_KETA_WARI_KO == -1)
                    || (colTANKA_FROM_KETA_WARI_KO == 0 && colTANKA_TO_KETA_WARI_KO != 0 && colTANKA_TO_KETA_WARI_KO <= 210)
                    || (colTANKA_FROM_KETA_WARI_KO != 0 && colTANKA_FROM_KETA_WARI_KO <= 210 && colTANKA_TO_KETA_WARI_KO != -1 && colTANKA_TO_KETA_WARI_KO >= colTANKA_FROM_KETA_WARI_KO))
                    )
                {
                    //入力値誤り
                    MessageBox.Show(Resource.MstMessage.E30014, Resource.MstMessage.X30004 + Resource.MstMessage.X30014);
                    return false;
                }

                // The same five-case rule and message apply to the SUPER_KO_PAINT pair.
                if (!(
                    (colTANKA_FROM_KETA_WARI_SUPER_KO_PAINT == 0 && colTANKA_TO_KETA_WARI_SUPER_KO_PAINT == 999999.99M)
                    || (colTANKA_FROM_KETA_WARI_SUPER_KO_PAINT == 0 && colTANKA_TO_KETA_WARI_SUPER_KO_PAINT == 0)
                    || (colTANKA_FROM_KETA_WARI_SUPER_KO_PAINT == 0 && colTANKA_TO_KETA_WARI_SUPER_KO_PAINT == -1)
                    || (colTANKA_FROM_KETA_WARI_SUPER_KO_PAINT == 0 && colTANKA_TO_KETA_WARI_SUPER_KO_PAINT != 0 && colTANKA_TO_KETA_WARI_SUPER_KO_PAINT <= 210)
                    || (colTANKA_FROM_KETA_WARI_SUPER_KO_PAINT != 0 && colTANKA_FROM_KETA_WARI_SUPER_KO_PAINT <= 210 && colTANKA_TO_KETA_WARI_SUPER_KO_PAINT != -1 && colTANKA_TO_KETA_WARI_SUPER_KO_PAINT >= colTANKA_FROM_KETA_WARI_SUPER_KO_PAINT))
                    )
                {
                    //入力値誤り
                    MessageBox.Show(Resource.MstMessage.E30014, Resource.MstMessage.X30004 + Resource.MstMessage.X30014);
                    return false;
                }

                // The same five-case rule and message apply to the FUTSU pair.
                if (!(
                   (colTANKA_FROM_KETA_WARI_FUTSU == 0 && colTANKA_TO_KETA_WARI_FUTSU == 999999.99M)
                   || (colTANKA_FROM_KETA_WARI_FUTSU == 0 && colTANKA_TO_KETA_WARI_FUTSU == 0)
                   || (colTANKA_FROM_KETA_WARI_FUTSU == 0 && colTANKA_TO_KETA_WARI_FUTSU == -1)
                   || (colTANKA_FROM_KETA_WARI_FUTSU == 0 && colTANKA_TO_KETA_WARI_FUTSU != 0 && colTANKA_TO_KETA_WARI_FUTSU <= 210)
                   || (colTANKA_FROM_KETA_WARI_FUTSU != 0 && colTANKA_FROM_KETA_WARI_FUTSU <= 210 && colTANKA_TO_KETA_WARI_FUTSU != -1 && colTANKA_TO_KETA_WARI_FUTSU >= colTANKA_FROM_KETA_WARI_FUTSU))
                   )
                {
                    //入力値誤り
                    MessageBox.Show(Resource.MstMessage.E30014, Resource.MstMessage.X30004 + Resource.MstMessage.X30014);
                    return false;
                }

                // The same five-case rule and message apply to the KO_SASHI pair.
                if (!(
                   (colTANKA_FROM_KETA_WARI_KO_SASHI == 0 && colTANKA_TO_KETA_WARI_KO_SASHI == 999999.99M)
                   || (colTANKA_FROM_KETA_WARI_KO_SASHI == 0 && colTANKA_TO_KETA_WARI_KO_SASHI == 0)
                   || (colTANKA_FROM_KETA_WARI_KO_SASHI == 0 && colTANKA_TO_KETA_WARI_KO_SASHI == -1)
                   || (colTANKA_FROM_KETA_WARI_KO_SASHI == 0 && colTANKA_TO_KETA_WARI_KO_SASHI != 0 && colTANKA_TO_KETA_WARI_KO_SASHI <= 210)
                   || (colTANKA_FROM_KETA_WARI_KO_SASHI != 0 && colTANKA_FROM_KETA_WARI_KO_SASHI <= 210 && colTANKA_TO_KETA_WARI_KO_SASHI != -1 && colTANKA_TO_KETA_WARI_KO_SASHI >= colTANKA_FROM_KETA_WARI_KO_SASHI))
                   )
                {
                    //入力値誤り
                    MessageBox.Show(Resource.MstMessage.E30014, Resource.MstMessage.X30004 + Resource.MstMessage.X30014);
                    return false;
                }

                // The same five-case rule and message apply to the SASHI_SUPER_KO_PAINT pair.
                if (!(
                   (colTANKA_FROM_KETA_WARI_SASHI_SUPER_KO_PAINT == 0 && colTANKA_TO_KETA_WARI_SASHI_SUPER_KO_PAINT == 999999.99M)
                   || (colTANKA_FROM_KETA_WARI_SASHI_SUPER_KO_PAINT == 0 && colTANKA_TO_KETA_WARI_SASHI_SUPER_KO_PAINT == 0)
                   || (colTANKA_FROM_KETA_WARI_SASHI_SUPER_KO_PAINT == 0 && colTANKA_TO_KETA_WARI_SASHI_SUPER_KO_PAINT == -1)
                   || (colTANKA_FROM_KETA_WARI_SASHI_SUPER_KO_PAINT == 0 && colTANKA_TO_KETA_WARI_SASHI_SUPER_KO_PAINT != 0 && colTANKA_TO_KETA_WARI_SASHI_SUPER_KO_PAINT <= 210)
                   || (colTANKA_FROM_KETA_WARI_SASHI_SUPER_KO_PAINT != 0 && colTANKA_FROM_KETA_WARI_SASHI_SUPER_KO_PAINT <= 210 && colTANKA_TO_KETA_WARI_SASHI_SUPER_KO_PAINT != -1 && colTANKA_TO_KETA_WARI_SASHI_SUPER_KO_PAINT >= colTANKA_FROM_KETA_WARI_SASHI_SUPER_KO_PAINT))
                   )
                {
                    //入力値誤り
                    MessageBox.Show(Resource.MstMessage.E30014, Resource.MstMessage.X30004 + Resource.MstMessage.X30014);
                    return false;
                }

                // The same five-case rule and message apply to the SASHI_FUTSU pair; a row reaches
                // the duplicate check only after its six pair checks pass.
                if (!(
                  (colTANKA_FROM_KETA_WARI_SASHI_FUTSU == 0 && colTANKA_TO_KETA_WARI_SASHI_FUTSU == 999999.99M)
                  || (colTANKA_FROM_KETA_WARI_SASHI_FUTSU == 0 && colTANKA_TO_KETA_WARI_SASHI_FUTSU == 0)
                  || (colTANKA_FROM_KETA_WARI_SASHI_FUTSU == 0 && colTANKA_TO_KETA_WARI_SASHI_FUTSU == -1)
                  || (colTANKA_FROM_KETA_WARI_SASHI_FUTSU == 0 && colTANKA_TO_KETA_WARI_SASHI_FUTSU != 0 && colTANKA_TO_KETA_WARI_SASHI_FUTSU <= 210)
                  || (colTANKA_FROM_KETA_WARI_SASHI_FUTSU != 0 && colTANKA_FROM_KETA_WARI_SASHI_FUTSU <= 210 && colTANKA_TO_KETA_WARI_SASHI_FUTSU != -1 && colTANKA_TO_KETA_WARI_SASHI_FUTSU >= colTANKA_FROM_KETA_WARI_SASHI_FUTSU))
                  )
                {
                    //入力値誤り
                    MessageBox.Show(Resource.MstMessage.E30014, Resource.MstMessage.X30004 + Resource.MstMessage.X30014);
                    return false;
                }

                // 同じ値が別の行にない
                var result = this.mstSizeTankaEdit
                    .Where((UdtMstSizeTanka row) => { return row.BUZAI_KB == null || string.IsNullOrEmpty(row.BUZAI_KB); })
                    .Where((UdtMstSizeTanka row) => { return row.IsDeleted; })
                    .GroupBy(
                        (UdtMstSizeTanka row) => new
                        {
                            row.MEISHO_CD,
                            row.TEKIYO_CD,
                            row.KETA,
                            row.TANKA_FROM_KETA_WARI_KO,
                            row.TANKA_FROM_KETA_WARI_SUPER_KO_PAINT,
                            row.TANKA_FROM_KETA_WARI_FUTSU,
                            row.TANKA_FROM_KETA_WARI_SASHI,
                            row.TANKA_FROM_KETA_WARI_KO_SASHI,
                            row.TANKA_FROM_KETA_WARI_SUPER_KO_PAINT_SASHI,
                            row.TANKA_FROM_KETA_WARI_FUTSU_SASHI
                        })
                    .Where(tmp => { return tmp.Count() >= 2; })
                    .Select(grp => grp.First()).FirstOrDefault();

                //エラー発生
                if (result != null)
                {
                    //同じ値が別の行にあるとエラー
                    MessageBox.Show(Resource.MstMessage.E30020, Resource.MstMessage.X30020);
                    // The grouping above works on the whole edit collection, not on row i. It
                    // keeps rows whose BUZAI_KB is null or empty and whose IsDeleted is true, then
                    // groups them by MEISHO_CD, TEKIYO_CD, KETA and the seven from values. Any
                    // group of two or more makes result non-null and ends validation with false,
                    // for example two such rows with equal codes, KETA 300 and equal from values.
                    return false;
                }
            }   //for文

            // This is reached only when every row passed every check, which includes a sheet with
            // zero rows.
            return true;
        }
        /// <summary>
        /// The busy state must be granted before the import dialog opens. If
        /// BackGroundBusyAction(1) returns false, nothing happens.
        /// </summary>
        private async void import_Click(object sender, RoutedEventArgs e)
        {
            //バックグラウンド処理条件
            if (await BackGroundBusyAction(1))
            {
                // エクセルよりインポートする
                ImportFromExcel();
            }
        }
        /// <summary>
        /// エクセルファイル読込
        /// </summary>
        private void ImportFromExcel()
        {
            // ファイルが選択されなかった場合はエラー
            if (!(this.importdiag.ShowDialog() == System.Windows.Forms.DialogResult.OK) || string.IsNullOrEmpty(this.importdiag.FileName))
            {
                // Cancelling the dialog, or getting an empty file name, is logged and reported,
                // and no screen state is changed.
                Module.Log.Information("インポートが中止されました");

                // エラー表示
                System.Windows.MessageBox.Show(Resource.MstMessage.E30016, Resource.MstMessage.X30000);

                return;
            }

            // The flag is set before the file is read, so it stays "1" even when readXLS fails
            // below.
            this.ReImportFlg = "1";

            //EXCELインポート戻り値を退避しないので2重で読み込んでいる
            //Datatableのデータ（現在のSPREADの表示情報）をimportMstSizeTankaListに格納
            this.savediag.FileName = this.importdiag.FileName;
            // The grid's current source is kept in backDataTable before the file is read. The cast
            // needs the grid to be bound to a DataTable at this point.
            this.backDataTable = (DataTable)this.masterSpread.DataSource;
            // readXLS fills importMstSizeTankaList from ExcelPath and returns false on errors in
            // the first two rows. In that case the grid keeps its old data and no row states are
            // changed.
            if (xlsIO.readXLS(this.ExcelPath, importMstSizeTankaList) == false)
            {
                // 一行目、二行目のエラー処理
                Module.Log.Information("インポートが中止されました");
                return;
            }

            // DataTableを作り直す
            this.masterDataTable = GetTableData();

            // バインド
            this.masterSpread.DataSource = this.masterDataTable;
            // The rebuilt table is bound to both the grid and the DataContext, so both see the
            // same rows.
            this.DataContext = new { UdtMstSizeTanka = this.masterDataTable };

            //RowStateをSpread表示を基に設定しなおす
            for (int i = 0; i < Math.Min(this.masterDataTable.Rows.Count,importMstSizeTankaList.Count);i++)
            {
                // Each imported entry's ADD_FLG sets the row state of the table row at the same
                // index, so the file order must match the table order. For example, with 10 table
                // rows and 8 imported entries, only rows 0 to 7 are touched.
                String AddFlg = importMstSizeTankaList[i].ADD_FLG;
                switch (AddFlg)
                {
                    case "1":
                        // ADO.NET allows SetAdded and SetModified only on rows whose RowState is
                        // Unchanged; on any other row they throw InvalidOperationException.
                        this.masterDataTable.Rows[i].SetAdded();
                        break;
                    case "2":
                        this.masterDataTable.Rows[i].SetModified();
                        break;
                    case "3":
                        // "3" marks the row deleted. Any other flag, including null, leaves the
                        // row in the state GetTableData built.
                        this.masterDataTable.Rows[i].Delete();
                        break;
                    default:
                        break;
                }
            }

            //初期化されているので登録日時の列を再作成
            colAction(0);

            //再描画
            this.masterSpread.RefreshContent();

            // The import counts as an unsaved edit. The save button state is refreshed, and export
            // will route through saving first.
            this.MasterEditFlg = EDIT_FLG_ON;
            ChangeSaveBtnState();

            // インポート完了メッセージ
            System.Windows.MessageBox.Show(Resource.MstMessage.I00006, Resource.MstMessage.X00000);

            // The logged name comes from savediag, which was copied from the import dialog before
            // the file was read.
            Module.Log.Information(string.Format("インポートしました。（ファイル名：{0}）", this.savediag.FileName));
        }
        /// <summary>
        /// When edits are pending, export goes through saving; otherwise it reloads the list from
        /// the server and writes it. A single call never does both.
        /// </summary>
        private async void export_Click(object sender, RoutedEventArgs e)
        {
            // 変更があった場合は保存をうながす
            if (this.MasterEditFlg == EDIT_FLG_ON)
            {
                //save処理が終わったらexportすると親に伝えるために呼び出し元になるフラグを立てる
                Callbutton = "1";

                //変更があったままエクスポートが押されたら、保存処理後にエクスポートするために（Saveからこちらに戻ってくる処理）
                //ユーザからみると一連の流れでの保存後にエクスポートする一つの操作だが、
                //処理の実態はSave処理→エクスポート処理→保存処理（Agent化でなんとか調整した結果の回りくどい仕組み）
                // 変更があった場合は保存をうながす
                if (SaveMaster())
                {
                    // When SaveMaster returns true, Callbutton is cleared back to "0" and export
                    // ends here.
                    Callbutton = "0";
                    return;
                }
                // キャンセルの場合はサクサクと終了
                if (Confirm)
                {
                    // A true Confirm also clears the flag and ends export. When both SaveMaster
                    // and Confirm are false, the method falls through with Callbutton still "1".
                    Callbutton = "0";
                    return;
                }
            }
            else//保存しなくていいパターン
            {
                //バックグラウンド処理条件
                if (await BackGroundBusyAction(1))
                {
                    // Export without pending edits clears Callbutton before calling the server.
                    Callbutton = "0";
                    //ヘッダー項目の作成
                    var head = new UdtMstSizeTanka(sysProp, null);

                    //現場情報取得用パラメータ
                    var param = new Tuple<dynamic, dynamic, dynamic, dynamic>(head, null, null, null);
                    //現場情報取得ホルダ
                    var holder = new AppiHolder<UdtMstSizeTanka>("api/MstSizeTanka/GetMstSizeTankaList", param);

                    //現場情報取得処理
                    if (!holder.Get())
                    {
                        // The list is fetched on the calling thread with a tuple whose first item
                        // is a header built from sysProp and whose other three items are null. A
                        // failed Get shows an error and writes nothing.
                        MessageBox.Show(Resource.Message.E00001, Resource.Message.X00001);
                    }
                    else
                    {
                        // 各マスタに共通の処理
                        WriteExcel((IEnumerable<UdtMstSizeTanka>)holder.Data);

                        // 保存ダイアログを開き、保存して良いフォルダであるかを確認し さらに保存して良いフォルダだった場合 保存する。
                        if (Confirm)
                        {
                            // Confirm is read after WriteExcel has run, and the method ends at
                            // this point either way.
                            return;
                        }
                    }
                }
            }
        }
        public override bool safetyCheck()
        {
            // RowCount is read once before the scan, and every row is checked for all seven
            // from/to pairs.
            int rowCount = this.masterSpread.ActiveSheet.RowCount;

            for (int i = 0; i < rowCount; i++)
            {
                // As in validation, a null cell converts to 0 and a non-numeric cell throws
                // FormatException.
                Decimal colTANKA_FROM_KETA_WARI_KO = Convert.ToDecimal(this.masterSpread.ActiveSheet.Cells[i, Resource.MstList.COL_NAME_TANKA_FROM_KETA_WARI_KO].Value);
                Decimal colTANKA_TO_KETA_WARI_KO = Convert.ToDecimal(this.masterSpread.ActiveSheet.Cells[i, Resource.MstList.COL_NAME_TANKA_TO_KETA_WARI_KO].Value);
                Decimal colTANKA_FROM_KETA_WARI_SUPER_KO_PAINT = Convert.ToDecimal(this.masterSpread.ActiveSheet.Cells[i, Resource.MstList.COL_NAME_TANKA_FROM_KETA_WARI_SUPER_KO_PAINT].Value);
                Decimal colTANKA_TO_KETA_WARI_SUPER_KO_PAINT = Convert.ToDecimal(this.masterSpread.ActiveSheet.Cells[i, Resource.MstList.COL_NAME_TANKA_TO_KETA_WARI_SUPER_KO_PAINT].Value);
                Decimal colTANKA_FROM_KETA_WARI_FUTSU = Convert.ToDecimal(this.masterSpread.ActiveSheet.Cells[i, Resource.MstList.COL_NAME_TANKA_FROM_KETA_WARI_FUTSU].Value);
                Decimal colTANKA_TO_KETA_WARI_FUTSU = Convert.ToDecimal(this.masterSpread.ActiveSheet.Cells[i, Resource.MstList.COL_NAME_TANKA_TO_KETA_WARI_FUTSU].Value);

                Decimal colTANKA_FROM_KETA_WARI_SASHI = Convert.ToDecimal(this.masterSpread.ActiveSheet.Cells[i, Resource.MstList.COL_NAME_TANKA_FROM_KETA_WARI_SASHI].Value);
                Decimal colTANKA_TO_KETA_WARI_SASHI = Convert.ToDecimal(this.masterSpread.ActiveSheet.Cells[i, Resource.MstList.COL_NAME_TANKA_TO_KETA_WARI_SASHI].Value);
                Decimal colTANKA_FROM_KETA_WARI_KO_SASHI = Convert.ToDecimal(this.masterSpread.ActiveSheet.Cells[i, Resource.MstList.COL_NAME_TANKA_FROM_KETA_WARI_KO_SASHI].Value);
                Decimal colTANKA_TO_KETA_WARI_KO_SASHI = Convert.ToDecimal(this.masterSpread.ActiveSheet.Cells[i, Resource.MstList.COL_NAME_TANKA_TO_KETA_WARI_KO_SASHI].Value);
                Decimal colTANKA_FROM_KETA_WARI_SASHI_SUPER_KO_PAINT = Convert.ToDecimal(this.masterSpread.ActiveSheet.Cells[i, Resource.MstList.COL_NAME_TANKA_FROM_KETA_WARI_SASHI_SUPER_KO_PAINT].Value);
                Decimal colTANKA_TO_KETA_WARI_SASHI_SUPER_KO_PAINT = Convert.ToDecimal(this.masterSpread.ActiveSheet.Cells[i, Resource.MstList.COL_NAME_TANKA_TO_KETA_WARI_SASHI_SUPER_KO_PAINT].Value);
                Decimal colTANKA_FROM_KETA_WARI_SASHI_FUTSU = Convert.ToDecimal(this.masterSpread.ActiveSheet.Cells[i, Resource.MstList.COL_NAME_TANKA_FROM_KETA_WARI_SASHI_FUTSU].Value);
                Decimal colTANKA_TO_KETA_WARI_SASHI_FUTSU = Convert.ToDecimal(this.masterSpread.ActiveSheet.Cells[i, Resource.MstList.COL_NAME_TANKA_TO_KETA_WARI_SASHI_FUTSU].Value);

                // A row with all seven pairs at from 0 and to -1 ends the scan early. A row with
                // any other pair, such as from 0 and to 150, lets the scan go on.
                if ( colTANKA_FROM_KETA_WARI_KO == 0 && colTANKA_TO_KETA_WARI_KO == -1
                    && colTANKA_FROM_KETA_WARI_SUPER_KO_PAINT == 0 && colTANKA_TO_KETA_WARI_SUPER_KO_PAINT == -1
                    && colTANKA_FROM_KETA_WARI_FUTSU == 0 && colTANKA_TO_KETA_WARI_FUTSU == -1
                    && colTANKA_FROM_KETA_WARI_SASHI == 0 && colTANKA_TO_KETA_WARI_SASHI == -1
                    && colTANKA_FROM_KETA_WARI_KO_SASHI == 0 && colTANKA_TO_KETA_WARI_KO_SASHI == -1
                    && colTANKA_FROM_KETA_WARI_SASHI_SUPER_KO_PAINT == 0 && colTANKA_TO_KETA_WARI_SASHI_SUPER_KO_PAINT == -1
                    && colTANKA_FROM_KETA_WARI_SASHI_FUTSU == 0 && colTANKA_TO_KETA_WARI_SASHI_FUTSU ==-1)
                {
                    //未設定での登録を制限するか・制限しないかの設定を今のバージョンでは搭載してない
                    return true;
                }
            }

            // Both exits return true, so the method returns true whenever it finishes, whatever
            // the rows hold.
            return true;
        }

    }
}
