/*
 * Holds the column descriptors in Column, keyed by string and prepared once when an instance is
 * constructed. The private nested enums give names to the integer codes in those descriptors:
 * input mode, cell type and horizontal alignment. They also name the category numbers used to look
 * up general-purpose names and values.
 */
using K_ESCOMPASS_CLIENT_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.DataObject.DObject;
using System.Collections.Generic;

namespace K_ESCOMPASS_CLIENT.Model
{
    public partial class E010_MitsumoriColumn
    {
        /// <summary>
        /// The private setter means only this class can assign the dictionary, but a caller holding
        /// the reference can still add or remove entries.
        /// </summary>
        public Dictionary<string, DObjMitsumoriColumnInf> Column { get; private set; }

        public E010_MitsumoriColumn()
        {
            // createColumn runs inside the constructor, so whatever it prepares is in place before
            // any caller can read Column, and an exception from it makes construction fail.
            createColumn();
        }

        /// <summary>
        /// 列の入力区分 (DObjMitsumoriColumnInf.InputType)。2 と 3 は参照ダイアログから入力する。
        /// </summary>
        private enum InputType : int
        {
            /// <summary>入力不可</summary>
            NonInput = 0,
            /// <summary>直接入力</summary>
            Input = 1,
            /// <summary>選択入力</summary>
            ComboBox = 2,
            /// <summary>コード入力</summary>
            KeyInput = 3,
        }

        /// <summary>
        /// 列のセル型 (DObjMitsumoriColumnInf.CellType)。番号は createCellType と列のバインド（4 は PercentConverter）が読む番号
        /// </summary>
        private enum CellType : int
        {
            /// <summary>文字</summary>
            Normal = 1,
            /// <summary>数値</summary>
            Number = 2,
            /// <summary>整数</summary>
            Integer = 3,
            /// <summary>パーセント</summary>
            Percent = 4,
            /// <summary>チェックボックス</summary>
            CheckBox = 5,
            /// <summary>コンボボックス</summary>
            ComboBox = 8,
            /// <summary>編集可能コンボボックス</summary>
            ComboBoxEditable = 9,
        }

        /// <summary>
        /// 列の横位置 (DObjMitsumoriColumnInf.HorizontalAlignment)、System.Windows.HorizontalAlignment と同じ値
        /// </summary>
        private enum HorizontalAlign : int
        {
            /// <summary>左寄せ</summary>
            Left = (int)System.Windows.HorizontalAlignment.Left,
            /// <summary>右寄せ</summary>
            Right = (int)System.Windows.HorizontalAlignment.Right,
        }

        /// <summary>
        /// 汎用名称・汎用数値のカテゴリ番号 (CategoryConstant の値)
        /// </summary>
        private static class HANYO
        {
            /// <summary>見積のカテゴリ</summary>
            public enum HANYO_CATEGORY_SG : int
            {
                /// <summary>
                /// Enum members need constant expressions, so each CategoryConstant value used here
                /// must be a compile-time constant convertible to int.
                /// </summary>
                UCHIWAKE_ZOKUSEI = CategoryConstant.UCHIWAKE_ZOKUSEI_KBN,
                UCHIWAKE = CategoryConstant.UCHIWAKE_SHUBETSU_KBN,
                KEI = CategoryConstant.KEI_KBN,
                PRT_KINTOWARI = CategoryConstant.PRT_KINTOWARI_KBN,
                SURYO_KETA = CategoryConstant.SURYO_KETA_KBN,
                KIJUN_SU_KEISAN = CategoryConstant.KIJUN_SU_KEISAN_KBN,
                UCHIWAKE_KIGO = CategoryConstant.UCHIWAKE_KIGO_KBN,
                UCHIWAKE_TN = CategoryConstant.UCHIWAKE_SU_UCHI_KBN,
                UCHIWAKE_KIN = CategoryConstant.UCHIWAKE_KIN_UCHI_KBN,
                TEI_KBN = CategoryConstant.MOTO_TEI_KBN,
                TEKIYO_KAISHI = CategoryConstant.TEKIYO_KAISHI_KBN,
                NAIGAI = CategoryConstant.NAIGAI_KBN,
                KISO_TYPE = CategoryConstant.KISO_TYPE_KBN,
                MEISAI_ZOKUSEI = CategoryConstant.MEISAI_ZOKUSEI_KBN,
                MEISAI_SHUBETSU = CategoryConstant.MEISAI_SHUBETSU_KBN,
                UCHIBARI = CategoryConstant.UCHIBARI_KBN,
                TORIKOMI_GAIBU_SYSTEM = CategoryConstant.GAIBU_TORIKOMI_KBN,
                MEISAI_SU = CategoryConstant.MEISAI_SU_UCHI_KBN,
                MEISAI_KIN = CategoryConstant.MEISAI_KIN_UCHI_KBN,
                /// <summary>
                /// MEISAI_SU_MARUME and UCHIWAKE_SU_MARUME share MARUME_KBN, and the two SHOSU_KETA
                /// members share MARUME_SHOSU_KETASU_KBN. C# allows these duplicates, but turning
                /// the number back into a name with ToString or Enum.GetName cannot tell which
                /// member was meant.
                /// </summary>
                MEISAI_SU_MARUME = CategoryConstant.MARUME_KBN,
                MEISAI_SU_MARUME_SHOSU_KETA = CategoryConstant.MARUME_SHOSU_KETASU_KBN,
                UCHIWAKE_SU_MARUME = CategoryConstant.MARUME_KBN,
                UCHIWAKE_SU_MARUME_SHOSU_KETA = CategoryConstant.MARUME_SHOSU_KETASU_KBN,
                /// <summary>消費税率 (汎用数値、GetMitsumoriInitDataAsync が読むカテゴリ 100)</summary>
                ZEIRITSU = 100,
            }

            /// <summary>共通のカテゴリ</summary>
            public enum HANYO_CATEGORY_COMMON : int
            {
                /// <summary>
                /// This has the same value as HANYO_CATEGORY_SG.TEI_KBN, but the two enums are
                /// separate types, so comparing them needs an int cast.
                /// </summary>
                TEI_KBN = CategoryConstant.MOTO_TEI_KBN,
                SOZAI_KIKI_KBN = CategoryConstant.SOZAI_KIKI_KBN,
            }
        }
    }
}
