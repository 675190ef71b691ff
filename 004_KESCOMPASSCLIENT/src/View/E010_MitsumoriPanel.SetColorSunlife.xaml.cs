/*
 * Part of the estimate panel that colours the unit-price cells of the spread grid, re-runs the
 * estimate calculation after data changes, sends property data to the server and fills gaps in
 * remark records. setColorSunlife reads one row's detail values and the matching sepenKatamuki
 * entry, asks getChuosenTanka for upper and lower bounds, and paints the price cell blue, red or
 * black; setColorSunlifeBlack paints every row black again. The recalculation methods share one
 * order: change the data, clear the spread's formulas and expressions, await ReCalcMitsumori,
 * raise PropertyChanged for "MeisaiView", then rebuild the breakdown tree with setUchiwakeTree.
 * The two fill methods add an empty remark record for each breakdown or detail number that has
 * none.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows;
using System.Windows.Automation.Peers;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using GrapeCity.Windows.SpreadGrid;
using GrapeCity.Windows.SpreadGrid.Data;
using GC_CLIENT_CUSTOM;
using K_ESCOMPASS_CLIENT.Model;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using SYMETEC_COMMON_LIB.Utility;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
using System.Collections.ObjectModel;
using System.Net.Http;
using Newtonsoft.Json;
using System.Threading.Tasks;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// E010_MitsumoriPanel.xaml の相互作用ロジック
    /// </summary>
    public partial class E010_MitsumoriPanel : UserControl, INotifyPropertyChanged
    {

        /// <summary>
        /// Colours the two unit-price cells of one row by comparing each price with bounds worked
        /// out from that row's weight. Detail key 0 goes with column suffix __0 and MOTO_TEI_KBN 0,
        /// and key 1 goes with suffix __1 and MOTO_TEI_KBN 1.
        /// </summary>
        private void setColorSunlife(int rowIndex)
        {
            KSpreadGrid dg = this.spread;

            VmMeisaiView vmView = DataControl.GetMeisaiViewByRowNo(rowIndex);

            var haofuMeisai = vmView.MeisaiDetail.Where(A => A.Key == 0).OrderBy(A => A.Key).Select(A => A.Value).FirstOrDefault();
            var sofuMeisai = vmView.MeisaiDetail.Where(A => A.Key == 1).OrderBy(A => A.Key).Select(A => A.Value).FirstOrDefault();

            // If no sepenKatamuki list is loaded, the method leaves both cells in whatever colour
            // they already have.
            if (sepenKatamuki == null) return;
            // The threshold entry is matched on the row's MEISHO_CD and TEKIYO_CD. If nothing
            // matches, FirstOrDefault passes null to getChuosenTanka.
            var haofuKatamuki = sepenKatamuki.Where(A => A.MEISHO_CD == vmView.CustomInputInf.MeisaiInf.MEISHO_CD && A.TEKIYO_CD == vmView.CustomInputInf.MeisaiInf.TEKIYO_CD && A.MOTO_TEI_KBN == 0).FirstOrDefault();
            var sofuKatamuki = sepenKatamuki.Where(A => A.MEISHO_CD == vmView.CustomInputInf.MeisaiInf.MEISHO_CD && A.TEKIYO_CD == vmView.CustomInputInf.MeisaiInf.TEKIYO_CD && A.MOTO_TEI_KBN == 1).FirstOrDefault();

            var colName = CommonUtility.GetPropertyName(() => new UdtIOMeisaiDetail().MEISAI_TN);

            // The columns are looked up by their generated names. If a column is missing from the
            // grid, that side of the row is not coloured.
            var culColumnHaofu = ((GcSpreadGrid)dg).Columns.Where(A => A.Name == "UdtIOMeisaiDetail__MEISAI_TN__0").FirstOrDefault();
            var culColumnSofu = ((GcSpreadGrid)dg).Columns.Where(A => A.Name == "UdtIOMeisaiDetail__MEISAI_TN__1").FirstOrDefault();

            // A row with no MEISAI_KG is skipped, because the weight is the input getChuosenTanka
            // needs to derive the bounds.
            if (culColumnHaofu != null && haofuMeisai.MEISAI_KG != null)
            {
                var shikichi = getChuosenTanka(haofuKatamuki, (double)haofuMeisai.MEISAI_KG.Value);
                // A bound of 0 counts as no bound. For example, with SHIKICHI_UE 1200 and a price
                // of 1300 the cell turns blue; with SHIKICHI_UE 0 the lower bound is tested
                // instead, and if SHIKICHI_SHITA is 800 with a price of 700 the cell turns red.
                // Anything else turns black.
                if ((shikichi.SHIKICHI_UE != 0 || shikichi.SHIKICHI_UE == null) && shikichi.SHIKICHI_UE < (double)haofuMeisai.MEISAI_TN.Value)
                {
                    ((SpreadGridArea)((GcSpreadGrid)dg).Cells)[rowIndex, "UdtIOMeisaiDetail__MEISAI_TN__0"].Foreground = new SolidColorBrush(Colors.Blue);
                }
                else if ((shikichi.SHIKICHI_SHITA != 0 || shikichi.SHIKICHI_SHITA == null) && shikichi.SHIKICHI_SHITA > (double)haofuMeisai.MEISAI_TN.Value)
                {
                    ((SpreadGridArea)((GcSpreadGrid)dg).Cells)[rowIndex, "UdtIOMeisaiDetail__MEISAI_TN__0"].Foreground = new SolidColorBrush(Colors.Red);
                }
                else
                {
                    ((SpreadGridArea)((GcSpreadGrid)dg).Cells)[rowIndex, "UdtIOMeisaiDetail__MEISAI_TN__0"].Foreground = new SolidColorBrush(Colors.Black);
                }
            }

            // The second side follows the same blue, red and black rules, using detail key 1 and
            // the threshold entry with MOTO_TEI_KBN 1.
            if (culColumnSofu != null && sofuMeisai.MEISAI_KG != null)
            {
                var shikichi = getChuosenTanka(sofuKatamuki, (double)sofuMeisai.MEISAI_KG.Value);
                if ((shikichi.SHIKICHI_UE != 0 || shikichi.SHIKICHI_UE == null) && shikichi.SHIKICHI_UE < (double)sofuMeisai.MEISAI_TN.Value)
                {
                    ((SpreadGridArea)((GcSpreadGrid)dg).Cells)[rowIndex, "UdtIOMeisaiDetail__MEISAI_TN__1"].Foreground = new SolidColorBrush(Colors.Blue);
                }
                else if ((shikichi.SHIKICHI_SHITA != 0 || shikichi.SHIKICHI_SHITA == null) && shikichi.SHIKICHI_SHITA > (double)sofuMeisai.MEISAI_TN.Value)
                {
                    ((SpreadGridArea)((GcSpreadGrid)dg).Cells)[rowIndex, "UdtIOMeisaiDetail__MEISAI_TN__1"].Foreground = new SolidColorBrush(Colors.Red);
                }
                else
                {
                    ((SpreadGridArea)((GcSpreadGrid)dg).Cells)[rowIndex, "UdtIOMeisaiDetail__MEISAI_TN__1"].Foreground = new SolidColorBrush(Colors.Black);
                }
            }
        }
        /// <summary>
        /// Resets both unit-price columns to black on every row of MeisaiView, undoing the colours
        /// setColorSunlife applies.
        /// </summary>
        public void setColorSunlifeBlack()
        {
            // Nothing is done when there is no view, or when the view holds breakdown
            // (VmUchiwakeView) rows instead of detail rows.
            if (MeisaiView == null || MeisaiView is IEnumerable<VmUchiwakeView>) return;
            var culColumnHaofu = ((GcSpreadGrid)spread).Columns.Where(A => A.Name == "UdtIOMeisaiDetail__MEISAI_TN__0").FirstOrDefault();
            var culColumnSofu = ((GcSpreadGrid)spread).Columns.Where(A => A.Name == "UdtIOMeisaiDetail__MEISAI_TN__1").FirstOrDefault();

            // Each column is looked up once before the loop. A missing column means no row is
            // painted for it.
            for (int rowIndex = 0; MeisaiView.Count > rowIndex; rowIndex++)
            {
                if (culColumnHaofu != null)
                {
                    ((SpreadGridArea)((GcSpreadGrid)spread).Cells)[rowIndex, "UdtIOMeisaiDetail__MEISAI_TN__0"].Foreground = new SolidColorBrush(Colors.Black);
                }

                if (culColumnSofu != null)
                {
                    ((SpreadGridArea)((GcSpreadGrid)spread).Cells)[rowIndex, "UdtIOMeisaiDetail__MEISAI_TN__1"].Foreground = new SolidColorBrush(Colors.Black);
                }

            }
        }
        /// <summary>
        /// 定出単価を設定する
        /// </summary>
        /// <param name="modoshiritu"></param>
        public async Task setTeishutsutanka(decimal modoshiritu)
        {
            // 見積データをサーバから再取得
            if (await refreshForRenewAsync())
            {
                // setIkatsuNebiki clears the formulas and recalculates by itself. When the refresh
                // succeeds, that recalculation runs again in the lines below.
                await setIkatsuNebiki();
            }

            // スプレッド計算式の再初期化を行う。
            spread.CalcEngine.Formulas.Clear();
            // Formulas and expressions are cleared together before ReCalcMitsumori so that no
            // formula bound to old rows remains.
            spread.CalcEngine.Expressions.Clear();

            // 計算式設定
            await ReCalcMitsumori();
            // Styles are reapplied only after the recalculation has finished, so they apply to the
            // rebuilt rows.
            setSpreadStyle();

            // The view is notified before the breakdown tree is rebuilt, so the tree is built
            // after the grid has been told about the new rows.
            this.OnPropertyChanged("MeisaiView");
            setUchiwakeTree();
        }

        /// <summary>
        /// Runs the same routine as the lump-sum discount button, passing null event arguments, and
        /// then rebuilds the formulas so the spread matches the redistributed amounts.
        /// </summary>
        public async Task setIkatsuNebiki()
        {

            // 一括値引割振（一括値引割振ボタンと同じ処理。小計行・労災保険行・値引対象外の行は割り振らない）
            this.btn_IkkatsuNebiki2_Click(this, null);
            // スプレッド計算式の再初期化を行う。
            spread.CalcEngine.Formulas.Clear();
            // Both collections are emptied before ReCalcMitsumori, the same as in
            // setTeishutsutanka.
            spread.CalcEngine.Expressions.Clear();

            // 計算式設定
            await ReCalcMitsumori();

            // Notification and tree rebuild come last, after the recalculation has been awaited.
            this.OnPropertyChanged("MeisaiView");
            setUchiwakeTree();
        }
        /// <summary>
        /// 労災保険を計算し労災単価を設定する。
        /// 労災使用フラグがTrueの場合に本メソッドを実行する。
        /// </summary>
        public async Task<bool> InsertRosaiHoken()
        {
            // 労災保険料を計算し労災保険行を設定する
            return await rosaihokenKeisan();
        }
        /// <summary>
        /// A public entry point that simply reapplies the grid style.
        /// </summary>
        public void setKyochostyle()
        {
            setSpreadStyle();
        }
        /// <summary>
        /// Walks each detail row and passes every priced detail to CalcTankaByNebiki. It then
        /// recalculates, reapplies the vertical breakdown totals and refreshes the tree. It returns
        /// true on every path that completes.
        /// </summary>
        public async Task<bool> GenkaisoNebikiCal()
        {
            // A new grid is created here instead of using this.spread. Every cell read in the loop
            // below comes from this local grid, and only row 0 of it is used.
            GrapeCity.Windows.SpreadGrid.GcSpreadGrid gsg = new GrapeCity.Windows.SpreadGrid.GcSpreadGrid();
            ((SpreadGridArea)gsg.Cells)[0, "UdtIOMeisaiDetail__NEBIKI_HYOJI__0"].Value = "0%";
            ((SpreadGridArea)gsg.Cells)[0, "UdtIOMeisaiDetail__NEBIKI_HYOJI__1"].Value = "0%";

            for (int row = 0; MeisaiView.Count > row; row++)
            {
                VmMeisaiView vmRow = DataControl.GetMeisaiViewByRowNo(row);

                // Subtotal rows (SHOKEI_KBN 1) are never recalculated.
                if (vmRow.CustomInputInf.MeisaiInf.SHOKEI_KBN == 1) continue;
                // Rows whose MEISHO_CD equals the MyThumbnail setting are skipped as well.
                if (vmRow.MeisaiInf.MEISHO_CD == Properties.Settings.Default.MyThumbnail) continue;
                // The column name is the row index plus 5, so row 0 reads column "5" and row 3
                // reads column "8". A row whose cell is empty is skipped.
                if (((SpreadGridArea)gsg.Cells)[0, Convert.ToString(row + 5)].Value == null) continue;

                string meisaiHaofu, meisaiSofu;
                // The text "Infinity" makes both percentages "0%". Otherwise the two NEBIKI_HYOJI
                // cells set above are read.
                if (((SpreadGridArea)gsg.Cells)[0, Convert.ToString(row + 5)].Value.ToString() == "Infinity")
                {
                    meisaiHaofu = "0%";
                    meisaiSofu = "0%";
                }
                else
                {
                    meisaiHaofu = ((SpreadGridArea)gsg.Cells)[0, "UdtIOMeisaiDetail__NEBIKI_HYOJI__0"].Value.ToString();
                    meisaiSofu = ((SpreadGridArea)gsg.Cells)[0, "UdtIOMeisaiDetail__NEBIKI_HYOJI__1"].Value.ToString();
                }
                string[] meisaius = new string[] { meisaiHaofu, meisaiSofu };

                // The row's "UdtMeisai" property is raised before and after the detail loop, so
                // bindings see the row both before and after its prices change.
                this.OnPropertyChanged("UdtMeisai" + vmRow.ItemNo.ToString());
                for (int i = 0; i < vmRow.MeisaiDetail.Count; i++)
                {
                    UdtIOMeisaiDetail vmMeisai = vmRow.MeisaiDetail[i];
                    // Details with no unit price are left untouched.
                    if (vmMeisai.MEISAI_TN == null) continue;
                    // 値引後の単価を計算する
                    this.MitsumoriCalc.CalcTankaByNebiki(vmMeisai);

                }

                this.OnPropertyChanged("UdtMeisai" + vmRow.ItemNo.ToString());

            }
            // 計算式設定
            await ReCalcMitsumori();

            // 内訳反映
            this.MitsumoriCalc.TateKeisanAllUchiwake();
            // The tree is rebuilt after TateKeisanAllUchiwake, so it shows the updated breakdown
            // totals.
            setUchiwakeTree();

            this.OnPropertyChanged("MeisaiView");


            return true;
        }
        /// <summary>
        /// 数量設定ダイアログでOKを押したとき
        /// </summary>
        private async Task<UdtBukenInf> updateProjectBukenAsync(UdtBukenInf bukenInf)
        {
            Dictionary<string, object> param = new Dictionary<string, object>();
            param.Add("BUKEN_NO"           ,bukenInf.BUKEN_NO           );
            param.Add("SURYO_SETTEI_KOSHIN_KB" ,bukenInf.SURYO_SETTEI_KOSHIN_KB );
            param.Add("ANBUN_KG"               ,bukenInf.ANBUN_KG               );
            param.Add("MEN_BOUKAKO_WARIMASHI_RT", bukenInf.MEN_BOUKAKO_WARIMASHI_RT);
            param.Add("BOUKAKO_M"              ,bukenInf.BOUKAKO_M              );
            param.Add("BOUKAKO_SURYO"          ,bukenInf.BOUKAKO_SURYO          );
            param.Add("BOUKAKO_SUNPO"          ,bukenInf.BOUKAKO_SUNPO          );
            param.Add("KEISAN_KB"              ,bukenInf.KEISAN_KB              );
            param.Add("KEISAN_MEN_KEISANKIJUN" ,bukenInf.KEISAN_MEN_KEISANKIJUN );
            param.Add("KEISAN_SURYO_KEISANKIJUN",bukenInf.KEISAN_SURYO_KEISANKIJUN);
            param.Add("KEISAN_SUNPO_KEISANKIJUN", bukenInf.KEISAN_SUNPO_KEISANKIJUN);
            param.Add("KOMUITEN_HASU_SHORI_ZERO", bukenInf.KOMUITEN_HASU_SHORI_ZERO);
            param.Add("HASU_SHORI_KETA_SURYO"  , bukenInf.HASU_SHORI_KETA_SURYO  );
            param.Add("HASU_SHORI_KB_SURYO"    , bukenInf.HASU_SHORI_KB_SURYO    );
            param.Add("DAISU_SHIFT_KB"         ,bukenInf.DAISU_SHIFT_KB         );
            param.Add("GENKA_R_TAISHOGAI_HOUHO" ,bukenInf.GENKA_R_TAISHOGAI_HOUHO );
            param.Add("GENKA_KB"               ,bukenInf.GENKA_KB               );
            param.Add("ALIAS_CD"               ,bukenInf.ALIAS_CD               );
            param.Add("WAKEBIKI_KB"            ,bukenInf.WAKEBIKI_KB            );
            param.Add("ARARI_SHORI_KB"         ,bukenInf.ARARI_SHORI_KB         );
            param.Add("GENKA_RNK_PATTERN_NO"   ,bukenInf.GENKA_RNK_PATTERN_NO   );
            param.Add("TANKA_HASU_SHORI_KETA",bukenInf.TANKA_HASU_SHORI_KETA);
            param.Add("TANKA_HASU_SHORI_KB",bukenInf.TANKA_HASU_SHORI_KB);
            param.Add("TANKA_HASU_SHORI_ZERO", bukenInf.TANKA_HASU_SHORI_ZERO);
            param.Add("KINGAKU_HASU_SHORI_KETA", bukenInf.KINGAKU_HASU_SHORI_KETA);
            param.Add("KINGAKU_HASU_SHORI_KB", bukenInf.KINGAKU_HASU_SHORI_KB);
            param.Add("KINGAKU_HASU_SHORI_ZERO", bukenInf.KINGAKU_HASU_SHORI_ZERO);

            param.Add("TANKA_GENGAKU_RNK", bukenInf.TANKA_GENGAKU_RNK);
            param.Add("TANKA_GENGAKU_RT", bukenInf.TANKA_GENGAKU_RT);
            param.Add("TANKA_GENGAKU_TEIGAKU_HOSHO", bukenInf.TANKA_GENGAKU_TEIGAKU_HOSHO);
            param.Add("SAMS_TARGET_FLG",bukenInf.SAMS_TARGET_FLG);
            // Sends bukenInf to the property-update service through the shared EsHttpClient
            // instance, with this.Win as the window argument.
            var response = await K_ESCOMPASS_CLIENT.Common.Utility.EsHttpClient.Instance.SendRequestAsync(this.Win, K_ESCOMPASS_CLIENT_LIB.Constant.ServiceConstant.C030_BUKENUPDATE_UPDATE_BUKEN_INF, bukenInf);
            // The status text in the response is parsed into the C030_UPDATE_BUKEN_INF enum.
            // Enum.Parse throws if the text is not one of the enum's names.
            if ((K_ESCOMPASS_COMMON_LIB.Constant.ServiceStatusConstant.C030_UPDATE_BUKEN_INF)Enum.Parse(typeof(K_ESCOMPASS_COMMON_LIB.Constant.ServiceStatusConstant.C030_UPDATE_BUKEN_INF), BRATEFEN.Utility.ServiceUtility.GetStatus(response)) == K_ESCOMPASS_COMMON_LIB.Constant.ServiceStatusConstant.C030_UPDATE_BUKEN_INF.ERROR)
            {
                // An ERROR status gives null, and callers must treat null as a failed update.
                return null;
            }
            // On any other status, the same object that was passed in is returned.
            return (UdtBukenInf)bukenInf;
        }
        /// <summary>
        /// 内訳ツリー表示
        /// </summary>
        public void SetUchiwakeTree()
        {
            // A public wrapper so other code can rebuild the breakdown tree without reaching the
            // private method.
            setUchiwakeTree();
        }
        /// <summary>
        /// 内訳情報に不足がないか調べる
        /// </summary>
        /// <param name="wsData"></param>
        /// <returns></returns>
        private WsUchiwakeData setUchiwakeDALRIVOBiko(WsUchiwakeData wsData)
        {
            // If the remark list is null, nothing is created and wsData is returned as it was.
            if (wsData.UchiwakeDALRIVOBikoList != null)
            {
                var list = wsData.UchiwakeDALRIVOBikoList.ToList();

                // Gaps are searched for only when there are more breakdowns than remark records.
                // If the counts are equal, no records are added, even when the numbers differ.
                if (wsData.UchiwakeList.Count() > wsData.UchiwakeDALRIVOBikoList.Count())
                {
                    foreach (var item in wsData.UchiwakeList)
                    {
                        // The lookup checks the incoming list, not the copy being filled. So if
                        // UCHIWAKE_NO 2 appears twice in UchiwakeList with no remark, two records
                        // are added. For example, breakdowns 1, 2 and 3 with remarks for 1 and 3
                        // add one record for 2.
                        if (wsData.UchiwakeDALRIVOBikoList.Where(x => x.UCHIWAKE_NO == item.UCHIWAKE_NO).Count() == 0)
                        {
                            //不足分を作る
                            var newObj = new UdtIOUchiwakeDALRIVOBiko();
                            newObj.BUKEN_NO = item.BUKEN_NO;
                            newObj.UCHIWAKE_NO = item.UCHIWAKE_NO;

                            list.Add(newObj);
                        }
                    }
                }
                // The copy is assigned back even when nothing was added, so the property then
                // holds a List. The same wsData instance is returned.
                wsData.UchiwakeDALRIVOBikoList = list;
            }
            return wsData;
        }
        /// <summary>
        /// 明細情報に不足がないか調べる
        /// </summary>
        /// <param name="wsData"></param>
        /// <returns></returns>
        private WsMeisaiData setMeisaiDALRIVOBiko(WsMeisaiData wsData)
        {
            // Works like setUchiwakeDALRIVOBiko but keys on MEISAI_NO. A null remark list is left
            // alone.
            if (wsData.MeisaiDALRIVOBikoList != null)
            {
                var list = wsData.MeisaiDALRIVOBikoList.ToList();

                // Records are added only when MeisaiList has more entries than the remark list.
                if (wsData.MeisaiList.Count() > wsData.MeisaiDALRIVOBikoList.Count())
                {
                    foreach (var item in wsData.MeisaiList)
                    {
                        // Each detail number missing from the incoming remark list gets a new
                        // record carrying its BUKEN_NO and MEISAI_NO. A duplicated number gets one
                        // record per occurrence.
                        if (wsData.MeisaiDALRIVOBikoList.Where(x => x.MEISAI_NO == item.MEISAI_NO).Count() == 0)
                        {
                            //不足分を作る
                            var newObj = new UdtIOMeisaiDALRIVOBiko();
                            newObj.BUKEN_NO = item.BUKEN_NO;
                            newObj.MEISAI_NO = item.MEISAI_NO;

                            list.Add(newObj);
                        }
                    }
                }
                // The filled copy replaces the property on the same wsData instance, which is
                // returned to the caller.
                wsData.MeisaiDALRIVOBikoList = list;
            }
            return wsData;
        }
    }

}
