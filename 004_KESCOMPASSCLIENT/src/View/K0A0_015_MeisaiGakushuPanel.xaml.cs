/*
 * A WPF user control whose constructor fills its label, grid column headers and context menu
 * captions from resource texts. A caller can later call SetGaibuHeaderNm with a list of names to
 * set three more column headers, and can call it again to replace them.
 */
namespace K_ESCOMPASS_CLIENT.View
{
    using GrapeCity.Windows.SpreadGrid;
    using SYMETEC_COMMON_LIB.DataObject.UserDataType;
    using SYMETEC_CLIENT_CUSTOM;
    using K_ESCOMPASS_CLIENT.Resource;
    using K_ESCOMPASS_CLIENT.Utility;
    using System.Collections.Generic;
    using System.Linq;
    using System.Windows.Controls;

    #region K0A0_015_MeisaiGakushuPanel

    /// <summary>
    /// K0A0_015_MeisaiGakushuPanel.xaml の相互作用ロジック
    /// </summary>
    public partial class K0A0_015_MeisaiGakushuPanel : UserControl
    {

        /// <summary>
        /// 初期化処理
        /// </summary>
        public K0A0_015_MeisaiGakushuPanel()
        {
            // setDisplayNames must run after InitializeComponent, because the named elements it
            // writes to are created by the XAML load.
            InitializeComponent();
            setDisplayNames();
        }

        /// <summary>
        /// 表示名称のセット
        /// </summary>
        private void setDisplayNames()
        {
            this.torokuSakiLabel.Text = Display.TXT_TOROKU_SAKI;
            // These two headers are passed through CaptionChangeUtility.CaptionChange with the
            // same first argument and a different second argument, with the resource text supplied
            // alongside.
            this.teikakeCd.Header = CaptionChangeUtility.CaptionChange(8650, 1, Display.TXT_SUBMIT_RATIO_CODE);
            this.teikakeNm.Header = CaptionChangeUtility.CaptionChange(8650, 2, MstDisplay.TXT_TEI_KAKERITSU_NM);
            this.masterName.Header = Display.TXT_GAKUSHU_MEISHO_BUZAI;
            this.masterTekiyo.Header = Display.TXT_GAKUSHU_TEKIYO_BUZAI;
            this.masterTani.Header = Display.TXT_GAKUSHU_TANI_BUZAI;
            this.meishoCd.Header = Display.TXT_MEISHO_CD;
            this.tekiyoCd.Header = Display.CIN_1211_TEKIYO_CD;
            this.uwagakiKbn.Header = MstDisplay.TXT_UWAGAKI_KBN + "（部材マスタ）";
            this.menuDelete.Header = Display.BTN_DEL_ROW;
            this.menuImport.Header = Display.BTN_IMPORT_EXCEL;
            this.menuExport.Header = Display.BTN_EXPORT_EXCEL;
        }

        /// <summary>
        /// 外部名称ヘッダのセット
        /// </summary>
        internal void SetGaibuHeaderNm(IEnumerable<UdtHanyoNameRet> enumerable)
        {
            string gaibu = string.Empty;
            // Only the first entry with HANYO_MEISHO_KBN 90 is used; any later matches are
            // ignored.
            var gaibuName = enumerable.FirstOrDefault(x => x.HANYO_MEISHO_KBN == 90);
            // When nothing matches, or the list is empty, gaibu stays empty and the three headers
            // are still set.
            if (gaibuName != null)
            {
                gaibu = gaibuName.HANYO_NM;
            }

            // The same gaibu value is passed to all three format strings.
            this.meisaiNm.Header = string.Format(Display.TXT_GAKUSHU_MEISHO_GAIBU, gaibu);
            this.tekiyoNm.Header = string.Format(Display.TXT_GAKUSHU_TEKIYO_GAIBU, gaibu);
            this.taniNm.Header = string.Format(Display.TXT_GAKUSHU_TANI_GAIBU, gaibu);
        }
    }

    #endregion
}
