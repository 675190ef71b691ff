using Infragistics.Windows.Controls;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.ComponentModel;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using K_ESCOMPASS_COMMON_LIB.DataObject;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using K_ESCOMPASS_COMMON_LIB.DataObject.DObject;
using K_ESCOMPASS_CLIENT_LIB.Utility;
using BRATEFEN;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
using IG_CLIENT_CUSTOM;
using SYMETEC_CLIENT_CUSTOM;
using K_ESCOMPASS_CLIENT_CUSTOM;
using GC_CLIENT_CUSTOM;
using UdtHanyoNameRet = SYMETEC_COMMON_LIB.DataObject.UserDataType.UdtHanyoNameRet;

namespace K_ESCOMPASS_CLIENT.View
{
    public partial class E100_040_HyoshiSakusei : KXamRibbonWindow
    {
        #region variable

        /// <summary>
        /// Identifies the cover sheet this window edits.
        /// </summary>
        private int hyoshiNo { get; set; }

        private VmHyoshiSakusei vm { get; set; }

        private UdtIOProjectBukenInf projectBuken { get; set; }

        private UdtIOBukenSetei ioBukenSetei { get; set; }

        private IEnumerable<UdtHanyoNameRet> hanyoMeishoList { get; set; }

        private IEnumerable<UdtHanyoNameRet> motoTeiKbnList { get; set; }

        private WsHyoshiSelect hyoshiSelect { get; set; }

        private bool varMoveFlg { get; set; }

        /// <summary>
        /// Ctrlキー押下中フラグ (set by the window's KeyDown on Ctrl, cleared after an undo or redo)
        /// </summary>
        private bool ctrlKey { get; set; }

        private IEnumerable<UdtMstTani> taniList { get; set; }

        /// <summary>
        /// Holds the rounding rules applied to derived amounts on the sheet.
        /// </summary>
        private HasuKeisan hasuKeisan { get; set; }        

        /// <summary>
        /// Holds the cells copied from the grid until they are pasted.
        /// </summary>
        private typeCopyBuffer _copyBuffer;

        /// <summary>
        /// Each undo entry is a snapshot of the grid's line collections, taken as a list of
        /// collections rather than one collection; the newest entry is taken from the end.
        /// </summary>
        private readonly IList<List<ObservableCollection<DObjHyoshiView>>> _undoList;

        private readonly IList<List<ObservableCollection<DObjHyoshiView>>> _redoList;

        #endregion

        #region constant
        /// <summary>
        /// Attribute code marking a breakdown line, alongside the tax, total, discount and other
        /// cover-line codes below.
        /// </summary>
        private const string ZOKUSEI_CD_UCHIWAKE = "M";
        /// <summary>
        /// - 属性コード 消費税
        /// </summary>
        private const string ZOKUSEI_CD_SHOHIZEI = "S";
        /// <summary>
        /// - 属性コード 計
        /// </summary>
        private const string ZOKUSEI_CD_KEI = "K";
        /// <summary>
        /// - 属性コード 値引
        /// </summary>
        private const string ZOKUSEI_CD_NEBIKI = "N";
        /// <summary>
        /// 数字定数 - 計数字 1
        /// </summary>
        private const int KEI_NUM_1 = 1;
        /// <summary>
        /// 数字定数 - 計数字 2
        /// </summary>
        private const int KEI_NUM_2 = 2;
        /// <summary>
        /// 文字定数 - 更新区分 「NT」
        /// </summary>
        private const string UPDATE_CD_NOT_TARGET = "NT";
        /// <summary>
        /// 文字定数 - 状態区分 「D」
        /// </summary>
        private const string KANRI_ROW_STATE_D = "D";
        /// <summary>
        /// 文字定数 - 状態区分 「N」
        /// </summary>
        private const string KANRI_ROW_STATE_N = "N";
        /// <summary>
        /// 数字定数 - 仮内訳番号既定値 1
        /// </summary>
        private const int KARI_UCHIWAKE_NO_DEFAULT_1 = 1;
        /// <summary>
        /// 数字定数 - 表示番号既定値 1
        /// </summary>
        private const int DISP_NO_DEFAULT_1 = 1;
        //Redo、Undo用数値定義
        private const int REMOVE_TARGET_0 = 0;
        /// <summary>
        /// At most ten grid snapshots are kept for undo and for redo, which caps the memory the
        /// history can hold.
        /// </summary>
        private const int CAPACITY_UNDO_REDO_LIST = 10;
        /// <summary>
        /// Subtracted from a list's count to reach its last index, so a history holding three
        /// entries yields index 2.
        /// </summary>
        private const int COUNT_TO_INDEX = 1;
        /// <summary>
        /// A breakdown line starts with a count of one.
        /// </summary>
        private const int UCHIWAKE_SU_DEFAULT_1 = 1;
        /// <summary>
        /// クリップボード操作区分: the copy kind given to the cut/copy and paste commands, the
        /// number taihiCopyBuffer takes (0 copy, 1 cut, as the ribbon buttons call it); the paste
        /// command pastes with 0 only.
        /// </summary>
        private static class CLIPDATA_OPERATE_TYPE
        {
            public const int Copy = 0;
            public const int Cut = 1;
            public const int Paste = 0;
        }
        #endregion constant
    }
}
