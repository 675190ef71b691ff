/*
 * Rebuilds the list of columns that take part in recalculation, sets a spread column's width from
 * saved or parent-defined values, and detaches property-change handlers from the parent breakdown
 * data held by a calc view model. The target list is cleared and then refilled from
 * DataControl.KeisanColList. Each source column kind is turned into a column name through the
 * breakdown or detail name dictionary, chosen by DataKbn.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using K_ESCOMPASS_CLIENT.Model;
using K_ESCOMPASS_COMMON_LIB.DataObject.DObject;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using GrapeCity.Windows.SpreadGrid;
using System.ComponentModel;
using System.Windows.Markup;
using System.Windows.Interop;
using System.Windows.Threading;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// E010_Mitsumori.xaml の相互作用ロジック
    /// </summary>
    public partial class E010_MitsumoriPanel : UserControl, INotifyPropertyChanged
    {
        /// <summary>
        /// 計算処理対象のカラムの配列
        /// </summary>
        private void resetKeisanTarget()
        {
            //計算処理対象の列を設定する。
            MitsumoriCalc.KeisanTarget.Clear();

            #region 変更セルから、再計算している列を一覧を取得する

            // Declared outside the loops, so it holds the name mapped for the current source kind
            // before it is added below.
            string resultColName = null;

            foreach (var kvp in DataControl.KeisanColList)
            {
                //計算結果の列設定
                var srcs = new int?[]
                {
                    kvp.Value.KEISANMOTO_COLUMN_KBN_1,
                    kvp.Value.KEISANMOTO_COLUMN_KBN_2,
                    kvp.Value.KEISANMOTO_COLUMN_KBN_3
                };

                foreach (var itemKbn in srcs)
                {
                    // Unset source slots are skipped, so an entry with only one source adds just
                    // one column.
                    if (!itemKbn.HasValue) continue;

                    switch (DataKbn)
                    {
                        case E010_MitsumoriCommon.DATA_KBN.UCHIWAKE:
                            resultColName = DataControl.DicNameUchiwake[itemKbn.Value];
                            break;
                        case E010_MitsumoriCommon.DATA_KBN.MEISAI:
                            resultColName = DataControl.DicNameMeisai[itemKbn.Value];
                            break;
                    }

                    // Several calc entries can share a source column; for example, if two entries
                    // both list kind 3, its name is added once.
                    if (!MitsumoriCalc.KeisanTarget.Contains(resultColName))
                    {
                        MitsumoriCalc.KeisanTarget.Add(resultColName);
                    }
                }

            }

            #endregion
        }

        public void SetCoulumnWidth(Column col)
        {
            var colName = col.Name;
            DObjMitsumoriColumnHeader head = E010_MitsumoriCommon.GetColumnHeaderInfo(col.Name);
            //キー
            var key = E010_MitsumoriCommon.GetWidthKey(head.ItemName);

            double? width = null;
            // A width saved in the view model under the width key takes precedence over the width
            // defined in ColumnInf for the same item.
            if (this.ViewModel.SpreadWidthInfo.ContainsKey(key))
            {
                width = this.ViewModel.SpreadWidthInfo[key];
            }
            else
            {
                //親で定義されているかどうか
                if (this.ColumnInf.ContainsKey(head.ItemName))
                {
                    width = this.ColumnInf[head.ItemName].Width;
                }
            }

            //WIDTHを設定
            if (width != null)
            {
                // When neither source has a width, the column keeps its current width.
                col.Width = width.Value;
            }

        }


        /// <summary>
        /// 内訳明細でイベントを外す
        /// </summary>
        /// <param name="vmCalc"></param>
        private void delEventVmCalc(object vmCalc)
        {
            // A null argument, or any type other than the two calc view models, leaves all
            // handlers attached.
            if (vmCalc == null) return;

            //親の内訳データ
            IEnumerable<UdtIOUchiwakeInf> oyaUchiwakeList = null;

            //親の内訳明細データ
            IEnumerable<UdtIOUchiwakeDetail> oyaUchiwakeDetailList = null;

            if (vmCalc is VmUchiwakeCalc)
            {
                var vm = (VmUchiwakeCalc)vmCalc;
                oyaUchiwakeList = vm.OyaUchiwakeList;
                oyaUchiwakeDetailList = vm.OyaUchiwakeDetailList;
            }
            else if (vmCalc is VmMeisaiCalc)
            {
                var vm = (VmMeisaiCalc)vmCalc;
                oyaUchiwakeList = vm.OyaUchiwakeList;
                oyaUchiwakeDetailList = vm.OyaUchiwakeDetailList;
            }
            else
            {
                return;
            }

            //内訳(単一)
            if (oyaUchiwakeList != null && oyaUchiwakeList.Count() > 0)
            {
                // Only the first parent breakdown record loses its handler, matching the
                // single-record case.
                oyaUchiwakeList.First().PropertyChanged -= uchiwakeInf_PropertyChanged;
            }

            //内訳明細
            if (oyaUchiwakeDetailList != null)
            {
                // Every parent detail row is detached, so later edits to these rows no longer
                // reach uchiwakeDetail_PropertyChanged.
                foreach (var detail in oyaUchiwakeDetailList)
                {
                    detail.PropertyChanged -= uchiwakeDetail_PropertyChanged;
                }
            }
        }
    }
}
