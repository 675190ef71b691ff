/*
 * Builds the table behind the simulation spreadsheet and shows it. calcData is filled first, then
 * spreadTable is created, and only then is each record turned into a row. When the property came
 * from an estimate, the row also gets a reference rate. The present-value total row is then
 * summed, and the table is handed to the spread.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;

using System.Data;

// BRATEFEN
using BRATEFEN.DataObject;

// K_ESCOMPASS_COMMON_LIB
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
using K_ESCOMPASS_COMMON_LIB.DataObject;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;

// K_ESCOMPASS_CLIENT_LIB

//IG_CLIENT_CUSTOM
using IG_CLIENT_CUSTOM;

// Infragistics
using Infragistics.Windows.Ribbon;
using Infragistics.Windows.Controls;
using Infragistics.Windows.Helpers;


// 稟議書作成


using K_ESCOMPASS_CLIENT.Common;

using GrapeCity.Windows.SpreadGrid;
using System.Runtime.CompilerServices;
using K_COLLECTION_COMMON_LIB.DataObject.WebService;

using System.Runtime.InteropServices;   //DLLImport用
using System.Windows.Automation.Peers;
using System.Runtime.InteropServices.WindowsRuntime;
using System.Windows.Automation;
using System.Reflection.Emit;
using System.Windows.Threading;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// F010_010_SimulationNew.xaml の相互作用ロジック
    /// </summary>
    public partial class F010_010_SimulationNew : KXamRibbonWindow
    {
        private void createDisplayData()
        {

            // 表示用データ作成
            createcalcData();

            // スプレッドシートに表示するデータ
            createDispDataTable();

            #region データ設定
            // スプレッドの列
            DataRow newRow;
            foreach (var record in calcData)
            {
                

                newRow = spreadTable.NewRow();

                // Records flagged genkashukeigyoFlag are filled by the display-only setter; all
                // others go through setDataRow.
                if (record.genkashukeigyoFlag)
                {
                    //現価は表示用のみ
                    setDataRowDispOnly(newRow,record, true);
                }
                else
                {
                    setDataRow(newRow, record, true);
                }

                // The reference rate is looked up only when bukenNoFromMitsumori is set; otherwise
                // DT_REF is left as the new row has it.
                if (bukenNoFromMitsumori != null)
                {
                    // ご参考に一発目の目安金利を設定
                    UdtIOTeikakeritsuRtInf retRtListData;
                    // The first display-only detail decides the rate code when one exists. Null
                    // codes are excluded, so they never match.
                    if (record.meisaiDispOnlyList.Count() > 0)
                    {
                        retRtListData = retRtListBukken
                            .Where(i => i.TEI_KAKERITSU_CD == record.meisaiDispOnlyList.First().TEI_KAKERITSU_CD
                                     && i.TEI_KAKERITSU_CD != null)
                            .FirstOrDefault();
                    }
                    else
                    {
                        // Reached only when meisaiDispOnlyList is empty. First() here requires
                        // meisaiInfYukoList to hold at least one item.
                        retRtListData = retRtListBukken
                            .Where(i => i.TEI_KAKERITSU_CD == record.meisaiInfYukoList.First().TEI_KAKERITSU_CD
                                     && i.TEI_KAKERITSU_CD != null)
                            .FirstOrDefault();
                    }
                    if(retRtListData != null)
                    {
                        // A missing rate is written as DBNull.Value, the DataRow form of an empty
                        // cell.
                        if(retRtListData.HJ_RT == null)
                        {
                            newRow[DT_REF] = DBNull.Value;
                        }
                        else
                        {
                            newRow[DT_REF] = retRtListData.HJ_RT;
                        }
                    }
                }
                spreadTable.Rows.Add(newRow);
            }
            // Commits the added rows before the total row is computed.
            spreadTable.AcceptChanges();

            // 現価、実質残価は合計
            setGenkashukeiRowSum(0);

            // Commits the changes made by setGenkashukeiRowSum, so the table has no pending edits
            // when setspreaddata reads it.
            spreadTable.AcceptChanges();


            //取得したデータをスプレッドシートに設定
            setspreaddata();
            #endregion
        }

    }
}
