/*
 * Rebuilds a setting record from a displayed row. A null row gives an empty record; otherwise
 * same-named values are copied, then the display fields are mapped back by hand.
 */
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    public partial class UdtOneClickLCASetting
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public UdtOneClickLCASetting()
        {
        }

        /// <summary>
        /// 画面の表示行から作るコンストラクタ。同名の項目を写し、表示名の項目 (名称・規格・単位・部位・数量・表示順) を
        /// 明細の項目へ戻す (VmOneClickLCADisp(object) の逆)
        /// </summary>
        /// <param name="row">表示行</param>
        public UdtOneClickLCASetting(VmOneClickLCADisp row)
        {
            // A null row returns at once and leaves the instance as the parameterless constructor
            // would.
            if (row == null)
            {
                return;
            }
            // The bulk copy runs first so that the explicit assignments below are the values that
            // remain.
            DataObjectProperty.CopyProperties(row, this);
            this.MEISAI_NM = row.Meisho;
            this.TEKIYO_NM = row.Kikaku;
            this.TANI_NM = row.Tani;
            this.BUI_NM = row.Bui;
            this.MEISAI_SU = row.Suryo;
            // A missing display order becomes 0, so null gives 0 and 3 stays 3.
            this.LCA_DISP_NO = row.LCA_DISP_NO ?? 0;
        }
    }
}
