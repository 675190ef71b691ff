/*
 * Declares the tab control and the three estimate spreads (detail, breakdown and external detail),
 * each built once as a get-only property, plus a read-only view of the detail rows held in the
 * property's initial data.
 */
using System.Collections.Generic;
using System.Windows.Controls;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// 見積パネル: 貼り付け後に行を整理する明細・内訳のスプレッド
    /// </summary>
    public partial class E010_MitsumoriPanel
    {
        /// <summary>見積明細のタブ (選択中の明細)</summary>
        private TabControl tabMitsu { get; } = new TabControl();

        /// <summary>明細スプレッド</summary>
        private E010_MitsumoriDataGrid meisaiSpread { get; } = new E010_MitsumoriDataGrid();

        /// <summary>内訳スプレッド</summary>
        private E010_MitsumoriDataGrid uchiwakeSpread { get; } = new E010_MitsumoriDataGrid();

        /// <summary>外部明細スプレッド</summary>
        private E010_MitsumoriDataGrid gridMitsumoriGaibuMeisai { get; } = new E010_MitsumoriDataGrid();

        /// <summary>明細一覧 (物件初期データの明細)</summary>
        private IEnumerable<UdtIOMeisaiInf> listMeisai
        {
            // The cast applies to BukenInitData?.MeisaiInf, and ?? then supplies a new empty list
            // when BukenInitData or its MeisaiInf is null. Callers can therefore enumerate without
            // null checks, but each such call gets a separate empty list.
            get { return (IEnumerable<UdtIOMeisaiInf>)this.BukenInitData?.MeisaiInf ?? new List<UdtIOMeisaiInf>(); }
        }
    }
}
