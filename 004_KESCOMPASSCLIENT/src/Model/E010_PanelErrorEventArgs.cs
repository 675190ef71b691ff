/*
 * Event arguments that hand one E010_MitsumoriPanel reference to handlers.
 */
using System;

namespace K_ESCOMPASS_CLIENT.Model
{
    public class E010_PanelErrorEventArgs:EventArgs
    {
        #region プロパティ

        /// <summary>
        /// Null unless the raiser sets it.
        /// </summary>
        public View.E010_MitsumoriPanel MitsumoriPanel { get; set; }

        #endregion


    }
}
