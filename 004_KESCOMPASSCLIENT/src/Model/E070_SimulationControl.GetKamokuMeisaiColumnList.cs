/*
 * Builds the SpreadGrid column definitions for the per-subject breakdown grid, with a layout
 * chosen by the simulation function. Most columns bind into a row view model through an indexed
 * path such as Inf[code].FIELD, where code is the HANYO_MEISHO_KBN of motoTeiKbn1 or motoTeiKbn2.
 * The amount columns bind Kingaku[code].DecimalValue, and the editable change columns bind row
 * properties directly. KAMOKU_TANKA gives a selection checkbox, a change rate and two side-by-side
 * sets of unit, price, amount and cost columns, one per division, while KAMOKU_SOUGAKU gives one
 * set plus quantity and an editable set amount. As a side effect, the chosen name of the
 * price-process flag column is written to Panel so other code can find that column.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows;
using System.Windows.Controls;
using System.Runtime.Serialization.Json;
using System.Net.Http;
using System.Windows.Data;
using GrapeCity.Windows.SpreadGrid;
using Infragistics.Windows.DockManager;
using Infragistics.Windows.Ribbon;
using BRATEFEN.Utility;
using Newtonsoft.Json;
using SYMETEC_COMMON_LIB.Utility;
using SYMETEC_COMMON_LIB.DataObject;
using SYMETEC_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using K_ESCOMPASS_CLIENT.Common.Converter;
using K_ESCOMPASS_CLIENT.Resource;

namespace K_ESCOMPASS_CLIENT.Model
{
    partial class E070_SimulationControl
    {
        #region
        /// <summary>
        /// 科目ごとの積算内訳(下部) 列生成メソッド
        /// </summary>
        /// <param name="simulationFunc">
        /// 積算集計の科目内訳を生成する機能
        /// ・科目単価
        /// ・科目総額
        /// </param>
        /// <param name="motoTeiKbn1">
        /// 県・市区町村のいずれかのかわる前の定区分</param> 
        /// <param name="motoTeiKbn2">
        /// 県・市区町村のいずれかのかわる前の定区分
        /// </param>
        private List<Column> GetKamokuMeisaiColumnList(
            E010_MitsumoriCommon.SIMILATION_FUNC simulationFunc,
            UdtHanyoNameRet motoTeiKbn1,
            UdtHanyoNameRet motoTeiKbn2
          )
        {
            //列を格納するリストを用意
            List<Column> columnList = new List<Column>();

            //工事細別情報
            UdtKamokubetsuSimMeisaiListRet udtMeisai = new UdtKamokubetsuSimMeisaiListRet();

            //積算内訳表示VM 分割内訳表示用 Columnセットに使用
            VmSimulationKamokuMeisaiView vmView = new VmSimulationKamokuMeisaiView();
            // vmView, vmSplitValue and udtMeisai are only read inside GetPropertyName lambdas, so
            // they supply property names for column names and binding path text, and renaming one
            // of those properties changes the paths built below. meisaiBase ends in [{0}]. and
            // each later string.Format puts a division code in the brackets, so a code of 3 turns
            // the comment path into Inf[3].MEISAI_COMMENT.
            VmSplitValue vmSplitValue = new VmSplitValue();

            //メニューにバインドしたい情報
            string meisaiBase = CommonUtility.GetPropertyName(() => vmView.Inf) + @"[{0}].";

            //パーセントでの表示をする変換クラス
            PercentConverter percentConverter = new PercentConverter();

            //変更選択フラグ
            NullToBoolConverter convert = new NullToBoolConverter();

            //▼変更選択
            //変更選択ボタンを表示するのは、科目単価結果参考表示部分のみ
            if (E010_MitsumoriCommon.SIMILATION_FUNC.KAMOKU_TANKA.Equals(simulationFunc))
            {
                // Locked is false, so this is one of the few cells the user can change, and
                // IsThreeState false limits the checkbox to checked and unchecked. The column is
                // created without a data field; it receives its binding in the switch that
                // follows.
                var columnHenkoSentaku = new Column()
                {
                    Name = COLUMN_NM_HENKO_SENTAKU_FLG,
                    // 変更選択
                    CellType = new CheckBoxCellType() { IsThreeState = false },

                    //ヘッダー名
                    Header = Display.TXT_SELECT,
                    //列幅
                    Width = 50,
                    //テキスト編集の可不可
                    Locked = false,
                    //中央
                    HorizontalAlignment = CellHorizontalAlignment.Center
                };

                // The enclosing if already restricts this block to KAMOKU_TANKA, so the single
                // case below always matches and the selection column is never added without a
                // binding.
                switch (simulationFunc)
                {
                    case E010_MitsumoriCommon.SIMILATION_FUNC.KAMOKU_TANKA:
                        // The path is the bare column-name constant rather than an Inf[code] path,
                        // so the selection flag is read from the row object itself and covers the
                        // whole row, whichever divisions are shown. NullToBoolConverter with
                        // parameter false converts between that row value and the checkbox.
                        columnHenkoSentaku.DataField = new BindingDataField()
                        {
                            //列にデータをバインド
                            Binding = new Binding()
                            {
                                Path = new PropertyPath(COLUMN_NM_HENKO_SENTAKU_FLG),
                                Converter = convert,
                                ConverterParameter = false
                            }
                        };
                        break;
                }

                // Added before any other column, so in the unit-price layout the selection
                // checkbox is the leftmost column and every later column sits one position further
                // right.
                columnList.Add(columnHenkoSentaku);
            }

            //▼コメント
            columnList.Add(
              new Column()
              {
                  Name = E010_MitsumoriCommon.KEY_MEISAI_COMMENT,
                  // 行種別
                  DataField = new BindingDataField()
                  {
                      // 列にデータをバインド
                      Binding = new Binding()
                      {
                          Path = new PropertyPath(string.Format(meisaiBase + CommonUtility.GetPropertyName(() => udtMeisai.MEISAI_COMMENT), motoTeiKbn1.HANYO_MEISHO_KBN))
                      }
                  },
                  // ヘッダー名
                  Header = "色１",
                  // 列幅
                  Width = 30,
                  // テキスト編集の可不可
                  Locked = true,
                  // 左寄せ
                  HorizontalAlignment = CellHorizontalAlignment.Left
              }
            );

            //▼コメントカラー
            columnList.Add(
              new Column()
              {
                  Name = CommonUtility.GetPropertyName(() => udtMeisai.MEISAI_COMMENT_COLOR),
                  // 行種別
                  DataField = new BindingDataField()
                  {
                      // 列にデータをバインド
                      Binding = new Binding()
                      {
                          Path = new PropertyPath(string.Format(meisaiBase + CommonUtility.GetPropertyName(() => udtMeisai.MEISAI_COMMENT_COLOR), motoTeiKbn1.HANYO_MEISHO_KBN))
                      }
                  },
                  // ヘッダー名
                  Header = Display.TXT_MEI_COMMENT_COLOR_1,
                  // 列幅
                  Width = 0,
                  // 非表示
                  IsVisible = false,

                  CanUserResize = false,

                  // テキスト編集の可不可
                  Locked = true,
                  // 左寄せ
                  HorizontalAlignment = CellHorizontalAlignment.Left
              }
              );

            //▼コメント2
            columnList.Add(
              new Column()
              {
                  Name = E010_MitsumoriCommon.KEY_MEISAI_COMMENT_2,
                  // 行種別
                  DataField = new BindingDataField()
                  {
                      // 列にデータをバインド
                      Binding = new Binding()
                      {
                          Path = new PropertyPath(string.Format(meisaiBase + CommonUtility.GetPropertyName(() => udtMeisai.MEISAI_COMMENT_2), motoTeiKbn1.HANYO_MEISHO_KBN))
                      }
                  },
                  // ヘッダー名
                  Header = "色２",
                  // 列幅
                  Width = 30,
                  // テキスト編集の可不可
                  Locked = true,
                  // 左寄せ
                  HorizontalAlignment = CellHorizontalAlignment.Left
              }
            );

            //▼コメントカラー2
            columnList.Add(
              new Column()
              {
                  Name = CommonUtility.GetPropertyName(() => udtMeisai.MEISAI_COMMENT_COLOR_2),
                  // 行種別
                  DataField = new BindingDataField()
                  {
                      // 列にデータをバインド
                      Binding = new Binding()
                      {
                          Path = new PropertyPath(string.Format(meisaiBase + CommonUtility.GetPropertyName(() => udtMeisai.MEISAI_COMMENT_COLOR_2), motoTeiKbn1.HANYO_MEISHO_KBN))
                      }
                  },
                  // ヘッダー名
                  Header = Display.TXT_MEI_COMMENT_COLOR_2,
                  // 列幅
                  Width = 0,
                  // 非表示
                  IsVisible = false,

                  CanUserResize = false,

                  // テキスト編集の可不可
                  Locked = true,
                  // 左寄せ
                  HorizontalAlignment = CellHorizontalAlignment.Left
              }
              );

            //▼名称_積算明細_摘要
            columnList.Add(
              new Column()
              {
                  Name = "MEISAI_NM",
                  // 行種別
                  DataField = new BindingDataField()
                  {
                      // 列にデータをバインド
                      Binding = new Binding()
                      {
                          Path = new PropertyPath(string.Format(meisaiBase + CommonUtility.GetPropertyName(() => udtMeisai.AFTER_MEISAI_NM), motoTeiKbn1.HANYO_MEISHO_KBN))
                      }
                  },
                  // ヘッダー名
                  Header = Display.TXT_NAME,
                  // 列幅
                  Width = 150,
                  // テキスト編集の可不可
                  Locked = true,
                  // 左寄せ
                  HorizontalAlignment = CellHorizontalAlignment.Left
              });

            //▼摘要
            columnList.Add(
              new Column()
              {
                  Name = "TEKIYO_NM",
                  // 行種別
                  DataField = new BindingDataField()
                  {
                      // 列にデータをバインド
                      Binding = new Binding()
                      {
                          Path = new PropertyPath(string.Format(meisaiBase + CommonUtility.GetPropertyName(() => udtMeisai.AFTER_TEKIYO_NM), motoTeiKbn1.HANYO_MEISHO_KBN))
                      }
                  },
                  // ヘッダー名
                  Header = Display.TXT_TEKIYO,
                  // 列幅
                  Width = 150,
                  // テキスト編集の可不可
                  Locked = true,
                  // 左寄せ
                  HorizontalAlignment = CellHorizontalAlignment.Left
              });


            //▼変更率（％）
            switch (simulationFunc)
            {
                // The change-rate column exists only in the unit-price layout, where it follows
                // the name and description columns and comes before the first unit column.
                case E010_MitsumoriCommon.SIMILATION_FUNC.KAMOKU_TANKA:
                    // An editable number cell limited to the range -999.99 to 999.99 and shown in
                    // PERCENT_FORMAT. It passes allowDeleteToNull true, as the read-only figure
                    // columns do, whereas the set-amount column passes false.
                    var columnHenkoRate = new Column()
                    {
                        Name = COLUMN_NM_HENKO_RT,
                        //表示タイプ
                        CellType = CreateNumberCell(
                            maxValue: 999.99M,
                            minValue: -999.99M,
                            format: PERCENT_FORMAT,
                            allowDeleteToNull: true),
                        //ヘッダー名
                        Header = Display.TXT_RATE_WITH_PER,
                        //列幅
                        Width = 100,
                        //テキスト編集の可不可
                        Locked = false,
                        //右寄せ
                        HorizontalAlignment = CellHorizontalAlignment.Right
                    };

                    //数値入力の場合のみ
                    switch (simulationFunc)
                    {
                        // As with the selection column, this case repeats the one the outer switch
                        // already chose, so the binding below is always attached before the column
                        // is added.
                        case E010_MitsumoriCommon.SIMILATION_FUNC.KAMOKU_TANKA:
                            // Reads COLUMN_NM_HENKO_RT directly from the row rather than through
                            // Inf[code], and passes it through PercentConverter with parameter
                            // true between the stored value and the displayed percentage.
                            columnHenkoRate.DataField = new BindingDataField()
                            {
                                //列にデータをバインド
                                Binding = new Binding()
                                {
                                    Path = new PropertyPath(COLUMN_NM_HENKO_RT),
                                    Converter = percentConverter,
                                    ConverterParameter = true
                                }
                            };
                            break;
                    }

                    // Only this path adds the rate column, so the total-amount layout and any
                    // other function value have no rate column.
                    columnList.Add(columnHenkoRate);
                    break;
            }

            //▼数量_明細
            var columnSuryo1 = new Column()
              {
                  Name = string.Format("{0}_{1}", CommonUtility.GetPropertyName(() => udtMeisai.MEISAI_SU), 1),
                  // 行種別
                  DataField = new BindingDataField()
                  {
                      // 列にデータをバインド
                      Binding = new Binding()
                      {
                          Path = new PropertyPath(string.Format(meisaiBase + CommonUtility.GetPropertyName(() => udtMeisai.MEISAI_SU), motoTeiKbn1.HANYO_MEISHO_KBN))
                      }
                  },
                  // ヘッダー名
                  Header = string.Format(Display.TXT_FORMAT_SURYO, motoTeiKbn1.HANYO_NM),
                  // 列幅
                  Width = 80,
                  // テキスト編集の可不可
                  Locked = true,
                  // 表示タイプ
                  CellType = CreateNumberCell(
                    maxValue: 999999999999.9999M,                       // 最大値
                    minValue: -999999999999.9999M,                      // 最小値
                    format: SHOSU_KETA_INPUT_FORMAT,    // 書式
                    allowDeleteToNull: true),
                  // 右寄せ
                  HorizontalAlignment = CellHorizontalAlignment.Right
              };

            //▼単位_積算明細
            var columnTani1 = new Column()
              {
                  Name = string.Format("{0}_{1}", CommonUtility.GetPropertyName(() => udtMeisai.AFTER_TANI_NM), 1),
                  // 行種別
                  DataField = new BindingDataField()
                  {
                      // 列にデータをバインド
                      Binding = new Binding()
                      {
                          Path = new PropertyPath(string.Format(meisaiBase + CommonUtility.GetPropertyName(() => udtMeisai.AFTER_TANI_NM), motoTeiKbn1.HANYO_MEISHO_KBN))
                      }
                  },
                  // ヘッダー名
                  Header = string.Format(Display.TXT_FORMAT_TANI, motoTeiKbn1.HANYO_NM),
                  // 列幅
                  Width = 80,
                  // テキスト編集の可不可
                  Locked = true,
                  // 中央
                  HorizontalAlignment = CellHorizontalAlignment.Center
              };

            {
                //科目総額のアイテムクラス数
                int itemsClassCount = 2;

                // These defaults serve the unit-price layout: the flag column name gets suffix 2,
                // and its header and binding come from motoTeiKbn2, which places the flag among
                // the second division's columns. For example, if motoTeiKbn2 has code 2, the flag
                // binds Inf[2].MEI_TN_KOTEI_FLG.
                string meiKoteiColumnHeaderText = string.Format(Display.TXT_FORMAT_TANKA_KOTEIFLG, motoTeiKbn2.HANYO_NM);

                //表示する定区分
                int? kbn = motoTeiKbn2.HANYO_MEISHO_KBN;

                //科目総額の場合は、1以外に選別値を書き込む
                //総額とはアイテムクラスがコードが違うので
                if (E010_MitsumoriCommon.SIMILATION_FUNC.KAMOKU_SOUGAKU.Equals(simulationFunc))
                {
                    //科目総額は行が1件なので1にする
                    itemsClassCount = 1;

                    //明細工種の定区分
                    meiKoteiColumnHeaderText = string.Format(Display.TXT_FORMAT_TANKA_KOTEIFLG, motoTeiKbn1.HANYO_NM);

                    // In the total-amount layout everything moves to motoTeiKbn1, the only
                    // division shown. The name ends in _1, the header uses motoTeiKbn1.HANYO_NM
                    // and the binding reads Inf[motoTeiKbn1 code].MEI_TN_KOTEI_FLG.
                    // Panel.TankaKoteiColNm therefore receives a name ending in _1 here and in _2
                    // otherwise, so code that looks the column up by that field must not assume
                    // either suffix.
                    kbn = motoTeiKbn1.HANYO_MEISHO_KBN;
                }

                //▼積算明細_単価工程フラグ
                var columnTankaKoteiFlg = new Column()
                {
                    Name = string.Format("{0}_{1}", CommonUtility.GetPropertyName(() => vmView.MEI_TN_KOTEI_FLG), itemsClassCount),
                    // 行種別
                    DataField = new BindingDataField()
                    {
                        // チェックボックスの検出
                        Binding = new Binding()
                        {
                            Path = new PropertyPath(string.Format(meisaiBase + CommonUtility.GetPropertyName(() => udtMeisai.MEI_TN_KOTEI_FLG), kbn)),
                            Converter = convert,
                            ConverterParameter = false
                        }
                    },
                    // ヘッダー名
                    Header = meiKoteiColumnHeaderText,
                    // 列幅
                    Width = 80,
                    // テキスト編集の可不可
                    Locked = false,
                    // 表示タイプ
                    CellType = new CheckBoxCellType() { IsThreeState = false },
                    // 中央
                    HorizontalAlignment = CellHorizontalAlignment.Center
                };

                //Panelメンバ 明細工種単価工程フラグ列名 を保管しておく
                Panel.TankaKoteiColNm = columnTankaKoteiFlg.Name;

                //▼単価_積算明細
                var columnTanka1 = new Column()
                {
                    Name = string.Format("{0}_{1}", CommonUtility.GetPropertyName(() => udtMeisai.AFTER_MEISAI_TN), 1),
                    // 行種別
                    DataField = new BindingDataField()
                    {
                        // 列にデータをバインド
                        Binding = new Binding()
                        {
                            Path = new PropertyPath(string.Format(meisaiBase + CommonUtility.GetPropertyName(() => udtMeisai.AFTER_MEISAI_TN), motoTeiKbn1.HANYO_MEISHO_KBN))
                        }
                    },
                    // ヘッダー名
                    Header = string.Format(Display.TXT_FORMAT_TANKA, motoTeiKbn1.HANYO_NM),
                    // 列幅
                    Width = 100,
                    // テキスト編集の可不可
                    Locked = true,
                    // 表示タイプ
                    CellType = CreateNumberCell(
                      maxValue: 999999999999.9999M,                       // 最大値
                      minValue: -999999999999.9999M,                      // 最小値
                      format: SHOSU_KETA_INPUT_FORMAT,    // 書式
                      allowDeleteToNull: true),
                    // 右寄せ
                    HorizontalAlignment = CellHorizontalAlignment.Right
                };

                //▼金額_合計
                var columnKingaku1 = new Column()
                {
                    Name = string.Format("{0}_{1}", CommonUtility.GetPropertyName(() => vmView.Kingaku), 1),
                    // 行種別
                    DataField = new BindingDataField()
                    {
                        // 列にデータをバインド
                        Binding = new Binding()
                        {
                            Path = new PropertyPath(string.Format(CommonUtility.GetPropertyName(() => vmView.Kingaku) + "[{0}]." + CommonUtility.GetPropertyName(() => vmSplitValue.DecimalValue), motoTeiKbn1.HANYO_MEISHO_KBN))
                        }
                    },
                    // ヘッダー名
                    Header = string.Format(Display.TXT_FORMAT_KINGAKU, motoTeiKbn1.HANYO_NM),
                    // 列幅
                    Width = 100,
                    // テキスト編集の可不可
                    Locked = true,
                    // 表示タイプ
                    CellType = CreateNumberCell(
                      maxValue: 999999999999.9999M,                       // 最大値
                      minValue: -999999999999.9999M,                      // 最小値
                      format: SHOSU_KETA_INPUT_FORMAT,    // 書式
                      allowDeleteToNull: true),
                    // 右寄せ
                    HorizontalAlignment = CellHorizontalAlignment.Right
                };

                //▼工費_積算明細
                var columnKosei1 = new Column()
                  {
                      Name = string.Format("{0}_{1}", CommonUtility.GetPropertyName(() => vmView.Koseihi1), 1),
                      // 行種別
                      DataField = new BindingDataField()
                      {
                          // 列にデータをバインド
                          Binding = new Binding()
                          {
                              Path = new PropertyPath(string.Format(CommonUtility.GetPropertyName(() => vmView.Koseihi1), motoTeiKbn1.HANYO_MEISHO_KBN))
                          }
                      },
                      // ヘッダー名
                      Header = Display.TXT_KOSEIHI,
                      // 列幅
                      Width = 80,
                      // テキスト編集の可不可
                      Locked = true,
                      // 表示タイプ
                      CellType = CreateNumberCell(
                        maxValue: 999999999999.9999M,                       // 最大値
                        minValue: -999999999999.9999M,                      // 最小値
                        format: PERCENT_FORMAT,    // 書式
                        allowDeleteToNull: true),
                      // 右寄せ
                      HorizontalAlignment = CellHorizontalAlignment.Right
                  };

                // Columns reach the grid list only in this switch, and the order of the Add calls
                // sets the on-screen order. A simulationFunc other than KAMOKU_SOUGAKU or
                // KAMOKU_TANKA matches no case and leaves only the comment, color, name and
                // description columns. Panel.TankaKoteiColNm has still been set above, even in
                // that case.
                switch (simulationFunc)
                {
                    // Single-division layout: every figure column binds to motoTeiKbn1, and this
                    // is the only layout that shows the quantity column and the set amount.
                    case E010_MitsumoriCommon.SIMILATION_FUNC.KAMOKU_SOUGAKU:

                        // The order here is quantity, unit, unit price, amount, cost,
                        // price-process flag and set amount. The quantity column is added in this
                        // case only, although it is built for every call.
                        columnList.Add(columnSuryo1);
                        columnList.Add(columnTani1);
                        // The price, amount and quantity cells accept values from
                        // -999999999999.9999 to 999999999999.9999, which is twelve integer digits
                        // and four decimals, and they show them in SHOSU_KETA_INPUT_FORMAT.
                        columnList.Add(columnTanka1);
                        // The amount column binds an indexed Kingaku collection on the row instead
                        // of an Inf entry. A code of 1 gives the path Kingaku[1].DecimalValue, and
                        // the column name gets the suffix _1.
                        columnList.Add(columnKingaku1);
                        // The cost column's path string is just the Koseihi1 property name and
                        // contains no {0}, so the division code passed to string.Format is not
                        // inserted and the column binds Koseihi1 on the row directly. It is shown
                        // in PERCENT_FORMAT, unlike the other figure columns.
                        columnList.Add(columnKosei1);
                        // The flag column follows the single set of figures, and because this
                        // layout switched it to motoTeiKbn1 its header matches the other columns
                        // in that set.
                        columnList.Add(columnTankaKoteiFlg);

                        // The set amount is the only editable number column in this layout. It
                        // uses KINGAKU_INPUT_FORMAT and passes allowDeleteToNull false, unlike the
                        // read-only figure columns. PropertyPath substitutes extra parameters only
                        // into (n) tokens, and this path string has none, so the division code
                        // passed here is not used and the column binds the row's SeteiKingaku
                        // property directly.
                        columnList.Add(
                          new Column()
                          {
                              Name = CommonUtility.GetPropertyName(() => vmView.SeteiKingaku),
                              // 行種別
                              DataField = new BindingDataField()
                              {
                                  // 列にデータをバインド
                                  Binding = new Binding()
                                  {
                                      Path = new PropertyPath(CommonUtility.GetPropertyName(() => vmView.SeteiKingaku), motoTeiKbn1.HANYO_MEISHO_KBN)
                                  }
                              },
                              // ヘッダー名
                              Header = Display.TXT_SETEI_KINGAKU,
                              // 列幅
                              Width = 100,
                              // テキスト編集の可不可
                              Locked = false,
                              // 表示タイプ
                              CellType = CreateNumberCell(
                                maxValue: 999999999999.9999M,                       // 最大値
                                minValue: -999999999999.9999M,                      // 最小値
                                format: KINGAKU_INPUT_FORMAT,    // 書式
                                allowDeleteToNull: false),
                              // 右寄せ
                              HorizontalAlignment = CellHorizontalAlignment.Right
                          });
                        // Leaving here means the second-division columns in the next case are
                        // never built for the total-amount layout.
                        break;

                    // Two-division layout: the motoTeiKbn1 columns built above form the first set,
                    // and this case builds matching _2 columns whose paths and headers use
                    // motoTeiKbn2. For example, with a second code of 2 the amount column binds
                    // Kingaku[2].DecimalValue and the price column binds Inf[2].AFTER_MEISAI_TN.
                    case E010_MitsumoriCommon.SIMILATION_FUNC.KAMOKU_TANKA:

                        //▼単位_積算明細
                        var columnTani2 = new Column()
                        {
                            Name = string.Format("{0}_{1}", CommonUtility.GetPropertyName(() => udtMeisai.AFTER_TANI_NM), 2),
                            // 行種別
                            DataField = new BindingDataField()
                            {
                                // 列にデータをバインド
                                Binding = new Binding()
                                {
                                    Path = new PropertyPath(string.Format(meisaiBase + CommonUtility.GetPropertyName(() => udtMeisai.AFTER_TANI_NM), motoTeiKbn2.HANYO_MEISHO_KBN))
                                }
                            },
                            // ヘッダー名
                            Header = string.Format(Display.TXT_FORMAT_TANI, motoTeiKbn2.HANYO_NM),
                            // 列幅
                            Width = 80,
                            // テキスト編集の可不可
                            Locked = true,
                            // 中央
                            HorizontalAlignment = CellHorizontalAlignment.Center
                        };

                        //▼単価_積算明細
                        var columnTanka2 = new Column()
                        {
                            Name = string.Format("{0}_{1}", CommonUtility.GetPropertyName(() => udtMeisai.AFTER_MEISAI_TN), 2),
                            // 行種別
                            DataField = new BindingDataField()
                            {
                                // 列にデータをバインド
                                Binding = new Binding()
                                {
                                    Path = new PropertyPath(string.Format(meisaiBase + CommonUtility.GetPropertyName(() => udtMeisai.AFTER_MEISAI_TN), motoTeiKbn2.HANYO_MEISHO_KBN))
                                }
                            },
                            // ヘッダー名
                            Header = string.Format(Display.TXT_FORMAT_TANKA, motoTeiKbn2.HANYO_NM),
                            // 列幅
                            Width = 100,
                            // テキスト編集の可不可
                            Locked = true,
                            // 表示タイプ
                            CellType = CreateNumberCell(
                              maxValue: 999999999999.9999M,                       // 最大値
                              minValue: -999999999999.9999M,                      // 最小値
                              format: SHOSU_KETA_INPUT_FORMAT,    // 書式
                              allowDeleteToNull: true),
                            // 右寄せ
                            HorizontalAlignment = CellHorizontalAlignment.Right
                        };

                        //▼金額_合計
                        var columnKingaku2 = new Column()
                        {
                            Name = string.Format("{0}_{1}", CommonUtility.GetPropertyName(() => vmView.Kingaku), 2),
                            // 行種別
                            DataField = new BindingDataField()
                            {
                                // 列にデータをバインド
                                Binding = new Binding()
                                {
                                    Path = new PropertyPath(string.Format(CommonUtility.GetPropertyName(() => vmView.Kingaku) + "[{0}]." +
                                      CommonUtility.GetPropertyName(() => vmSplitValue.DecimalValue), motoTeiKbn2.HANYO_MEISHO_KBN))
                                }
                            },
                            // ヘッダー名
                            Header = string.Format(Display.TXT_FORMAT_KINGAKU, motoTeiKbn2.HANYO_NM),
                            // 列幅
                            Width = 100,
                            // テキスト編集の可不可
                            Locked = true,
                            // 表示タイプ
                            CellType = CreateNumberCell(
                              maxValue: 999999999999.9999M,                       // 最大値
                              minValue: -999999999999.9999M,                      // 最小値
                              format: SHOSU_KETA_INPUT_FORMAT,    // 書式
                              allowDeleteToNull: true),
                            // 右寄せ
                            HorizontalAlignment = CellHorizontalAlignment.Right
                        };

                        //▼工費_積算明細
                        var columnKosei2 = new Column()
                        {
                            Name = string.Format("{0}_{1}",
                                CommonUtility.GetPropertyName(() => vmView.Koseihi2), 2),
                            // 行種別
                            DataField = new BindingDataField()
                            {
                                // 列にデータをバインド
                                Binding = new Binding()
                                {
                                    Path = new PropertyPath(string.Format(CommonUtility.GetPropertyName(() => vmView.Koseihi2), motoTeiKbn2.HANYO_MEISHO_KBN))
                                }
                            },
                            // ヘッダー名
                            Header = Display.TXT_KOSEIHI,
                            // 列幅
                            Width = 80,
                            // テキスト編集の可不可
                            Locked = true,
                            // 表示タイプ
                            CellType = CreateNumberCell(
                              maxValue: 999999999999.9999M,                       // 最大値
                              minValue: -999999999999.9999M,                      // 最小値
                              format: PERCENT_FORMAT,    // 書式
                              allowDeleteToNull: true),
                            // 右寄せ
                            HorizontalAlignment = CellHorizontalAlignment.Right
                        };

                        // The first set is unit, price, amount and cost for motoTeiKbn1. No
                        // quantity column is added in this layout, so the first division starts
                        // with its unit column right after the change rate.
                        columnList.Add(columnTani1);
                        columnList.Add(columnTanka1);
                        columnList.Add(columnKingaku1);
                        columnList.Add(columnKosei1);
                        // The second set begins with its own unit column, so the editable flag
                        // that follows sits between the second unit and the second price columns.
                        columnList.Add(columnTani2);
                        // The flag is placed in the second set because its header and binding were
                        // taken from motoTeiKbn2 in the default path above. Moving this Add
                        // changes where users see the only editable checkbox apart from the
                        // selection column.
                        columnList.Add(columnTankaKoteiFlg);
                        // The second price, amount and cost columns repeat the first set's
                        // formats, ranges and widths, so the two divisions line up column for
                        // column.
                        columnList.Add(columnTanka2);
                        columnList.Add(columnKingaku2);
                        // The second cost column binds Koseihi2 on the row directly, because its
                        // path string, like the first one's, has no placeholder for the division
                        // code.
                        columnList.Add(columnKosei2);
                        break;
                }

                // Every call builds new Column objects and a new list, and returns them in the
                // order they were added.
                return columnList;
            }
        }
        #endregion
    }
}
