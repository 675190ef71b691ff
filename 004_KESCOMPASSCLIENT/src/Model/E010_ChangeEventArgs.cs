/*
 * Two event argument types carry the details of an edit made through the estimate panel.
 * E010_ChangeKaragyoEventArgs decides at construction whether automatic blank-row entry applies.
 * That is true only when the application's OptionCode is OPT_CODE.UTIWAKE and the caller passes
 * true. E010_ChangeValueEventArgs tags a change with a VALUE_TYPE, the number, the provisional
 * number, the source object and the property name, and it starts as NONE. Every property is
 * publicly settable, so values fixed at construction can still be overwritten before handlers read
 * them.
 */
using K_ESCOMPASS_CLIENT_LIB.Constant;
using System;
using static K_ESCOMPASS_CLIENT_LIB.Constant.ClientConstant;

namespace K_ESCOMPASS_CLIENT.Model
{
    /// <summary>
    /// E010_MitPanelの引数用クラスです。
    /// </summary>
    public class E010_ChangeKaragyoEventArgs : EventArgs
    {
        /// <summary>
        /// 見積情報
        /// </summary>
        public Object UdtKihon { get; set; }

        /// <summary>
        /// NO
        /// </summary>
        public long? No { get; set; }

        /// <summary>
        /// KARI_NO
        /// </summary>
        public long? KARI_NO { get; set; }

        /// <summary>
        /// 自動空行入力を行わせるかどうかの判定フラグです。
        /// </summary>
        public bool IsAutoKaragyo { get; set; }

        /// <summary>
        /// 変更が起きた値の入っているオブジェクトです。
        /// </summary>
        public object SourceObject { get; set; }

        /// <summary>
        /// 変更が起きたオブジェクト内のプロパティ名です。
        /// </summary>
        public string PropertyName { get; set; }

        /// <summary>
        /// 引数付きインスタンスを初期化します。
        /// </summary>
        public E010_ChangeKaragyoEventArgs(bool IsUchiwakeAutoKaragyoAdding)
        {
            // OptionCode is read once here, so a later change of option does not update an
            // existing instance. For example, UTIWAKE with true gives true, UTIWAKE with false
            // gives false, and any other code gives false whatever the argument.
            OPT_CODE optCode = App.Current.OptionCode;
            if (optCode == OPT_CODE.UTIWAKE)
            {
                if (IsUchiwakeAutoKaragyoAdding)
                {
                    this.IsAutoKaragyo = true;
                }
                else
                {
                    this.IsAutoKaragyo = false;
                }
            }
            else
            {
                // Outside UTIWAKE mode the constructor argument is ignored.
                this.IsAutoKaragyo = false;
            }
        }
    }

    /// <summary>
    /// E010_MitPanelの引数用クラスです。
    /// </summary>
    public class E010_ChangeValueEventArgs : EventArgs
    {
        /// <summary>
        /// 変更項目を表す列挙型です。
        /// </summary>
        public enum VALUE_TYPE
        {
            /// <summary>
            /// Members take implicit values from 0 in declaration order, so NONE is 0. Adding a
            /// member anywhere but the end shifts the numbers of those after it, which matters
            /// wherever these values are stored or compared as integers.
            /// </summary>
            NONE,
            TEKIYO,
            KARA_AND_TEKIYO,
            ROW_ZOKUSEI,
            ROW_STATE,
            UCHIWAKE_NM,
            UCHIWAKE_SHUBETSU_KBN,
            UCHIWAKE_SU_UCHI_KBN,
            UCHIWAKE_KIN_UCHI_KBN,
            UCHIWAKE_KINGAKU,
            UCHIWAKE_NEBIKI_KINGAKU,
            SEKEI_SU_KEISANSHIKI,
            MEISAI_SU_UCHI_KBN,
            MEISAI_KINGAKU,
            MEISAI_NEBIKI_KINGAKU,
            MEISAI_MOKUHYO_KINGAKU,
            MEISAI_KIN_UCHI_KBN,
            KEISAN_PATTERN_ITEM,
            UCHIWAKE_ZOKUSEI_KBN,
            SHOHIZEI_FLG,
            MEISAI_ZOKUSEI_KBN,
            MEISAI_SHUBETSU_KBN,
            KEI_KBN,
            HAIJO_FLG,
            TANI_NAME_ERR,
            KAI_PAGE,
            BANGO_NASHI,
            MEISAI_KIJUN_TANKA,
            MEISAI_DETAIL_BUGAKARI,
            MEISAI_TEIKA_KG,
            ZEIGAKU_KG,
        }

        //=================================
        // プロパティ
        //=================================

        /// <summary>
        /// 見積計算
        /// </summary>
        public E010_MitsumoriCalculate MitsumoriCalc { get; set; }

        /// <summary>
        /// NO
        /// </summary>
        public long? No { get; set; }

        /// <summary>
        /// KARI_NO
        /// </summary>
        public long? KariNo { get; set; }

        /// <summary>
        /// 元となる定価区分
        /// </summary>
        public int? MotoTeiKbn { get; set; }

        /// <summary>
        /// 変更が起きた値の入っているオブジェクトです。
        /// </summary>
        public object SourceObject { get; set; }

        /// <summary>
        /// 変更が起きた値の項目を表すプロパティです。
        /// </summary>
        public VALUE_TYPE ValueType { get; set; }

        /// <summary>
        /// 変更が起きたオブジェクト内のプロパティ名です。
        /// </summary>
        public string PropertyName { get; set; }

        /// <summary>
        /// デフォルトコンストラクタです。
        /// </summary>
        public E010_ChangeValueEventArgs()
        {
            // NONE is already the default as the zero member, so this assignment only makes the
            // starting value explicit for handlers that treat NONE as no specific item.
            this.ValueType = VALUE_TYPE.NONE;
        }
    }
}
