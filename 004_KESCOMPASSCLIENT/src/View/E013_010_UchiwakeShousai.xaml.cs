using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Controls;
using K_ESCOMPASS_COMMON_LIB.DataObject;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using BRATEFEN;
using SYMETEC_COMMON_LIB;
using K_ESCOMPASS_CLIENT.Model;
using Newtonsoft.Json;
using K_ESCOMPASS_COMMON_LIB;
using KLib = BRATEFEN;
using GrapeCity.Windows.SpreadGrid;
using K_ESCOMPASS_CLIENT.View;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// 内訳詳細画面
    /// </summary>
    public partial class E013_010_UchiwakeShousai : E000_MitWindow
    {
        /// <summary>
        /// 内訳書画面から設定された内訳情報等を記憶する変数
        /// </summary>
        private VmUchiwakeCalc uchiwakeCalcMotoData { get; set; }

        /// <summary>
        /// 内訳情報リストから参照する変数
        /// </summary>
        UdtIOUchiwakeInf targetUchiwakeListData { get; set; }

        /// <summary>
        /// 諸経費情報コピー元
        /// </summary>
        ObservableCollection<UdtIOUchiwakeKeihiInf> uchiwakeKeihiCopyMoto { get; set; }

        /// <summary>
        /// 内訳情報編集用
        /// </summary>
        UdtIOUchiwakeInf uchiwakeListEdit { get; set; }

        /// <summary>
        /// 諸経費情報編集用
        /// </summary>
        ObservableCollection<UdtIOUchiwakeKeihiInf> uchiwakeKeihiListEdit { get; set; }

        /// <summary>
        /// 摘要情報編集用
        /// </summary>
        ObservableCollection<UdtIOUchiwakeTekiyo> uchiwakeTekiyoListEdit { get; set; }

        /// <summary>
        /// 明細情報編集用
        /// </summary>
        ObservableCollection<UdtIOUchiwakeDetail> uchiwakeDetailListEdit { get; set; }

        /// <summary>
        /// 設備一括情報リスト
        /// </summary>
        IList<UdtSetsubiIkatsuB> setsubiIkatsuList { get; set; }
    }
}
