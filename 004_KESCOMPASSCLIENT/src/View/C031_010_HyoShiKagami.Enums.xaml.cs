/*
 * Declares private enumerations nested in this window's partial class, visible only inside the
 * class.
 */
using System.Windows;
using System.Windows.Controls;
using IG_CLIENT_CUSTOM;
using System.Net.Mail;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// C031_010_HyoShiKagami.xaml の相互作用ロジック
    /// </summary>
    public partial class C031_010_HyoShiKagami : KXamRibbonWindow
    {
        private enum FONT_TYPE
        {
            MS_GOTHIC,
            MS_MINCHO,
        }

        private enum KAGAMI_CHOHYO_TYPE
        {
            /// <summary>
            /// As the first member, this is value zero, the default for an unassigned field of this
            /// type.
            /// </summary>
            NOT_OUTPUT,
            YOKO,
            TATE,
            UCHIWAKE_YOKO,
            UCHIWAKE_TATE,
            YOKOSHO,
        }

        private enum TEMPLATE_KBN
        {
            /// <summary>
            /// Values run 0 through 10 in declaration order, so reordering or inserting members
            /// changes every later value.
            /// </summary>
            A4_YOKO_17_1,
            A4_YOKO_18_1,
            A4_YOKO_19_1,
            A4_YOKO_17_2,
            A4_YOKO_18_2,
            A4_YOKO_19_2,
            A4_TATE_24,
            A4_TATE_25,
            A4_TATE_26,
            SYANAI_YOKO,
            SYANAI_TATE,
        }

        private enum YOKO_CHOHYO_TYPE
        {
            NOT_OUTPUT,
            YOKO,
            TATE,
        }
    }
}
