/*
 * Builds per-building (棟) columns for the summary grid munebetsuTotal, colours and locks rows in
 * shukeiList, and derives unit prices. addKamokuSaimokuAt1Mune stores one row per building number
 * in each item's MuneData dictionary, and setMunebetsuShukeiSpreadBind binds that building's
 * columns to MuneData[number].TotalKg and TotalTuboTn. tsuboTankaUpdate then writes TotalTuboTn
 * into those same objects, so the bound cells show it. Row locking spreads upward through
 * OYA_UCHIWAKE_NO parent links, and unlocking climbs only while no child of a parent stays locked.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Media;
using IG_CLIENT_CUSTOM;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using SYMETEC_COMMON_LIB.Utility;
using GrapeCity.Windows.SpreadGrid;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// G040_010_Munebetsu_Shukeihyo.xaml の相互作用ロジック
    /// </summary>
    public partial class G040_010_Munebetsu_Shukeihyo : KXamRibbonWindow
    {
        #region Method
        /// <summary>
        /// 1棟ずつ工事項目区分ごとに工事項目区分の棟集計リストを作る
        /// </summary>
        /// <param name="munebetuKbnSetting"></param>
        private void addKamokuSaimokuAt1Mune(VmMunebetuKbnSetting munebetuKbnSetting, IEnumerable<long?> selectedUchiwakeNo)
        {
            // For each MOTO_TEI_KBN key, the result rows are filtered to the selected breakdown
            // numbers and that class, then totalled by createKbnbetsuTotalData into one list for
            // this building.
            foreach (var item in dicMotoTeiKbnbetsuKamokuSaimoku)
            {
                //棟の合計をとるやつ
                var kamokuSaimokuListAllMune = createKbnbetsuTotalData(munebetsuShukeiListRet.Where(mList => selectedUchiwakeNo.Contains(mList.UCHIWAKE_NO.Value) && mList.MOTO_TEI_KBN == item.Key));

                foreach (var ksItem in item.Value)
                {
                    // An item matches when all three codes and all three flags are equal;
                    // SingleOrDefault throws if two totalled rows match. A placeholder is made
                    // only when the totalled list is non-empty. If it is empty, the else branch
                    // runs, the lookup yields null, and ksItem itself is stored.
                    if (kamokuSaimokuListAllMune.SingleOrDefault(x => x.ShumokuCd == ksItem.ShumokuCd && x.KamokuCd == ksItem.KamokuCd && x.SaimokuCd == ksItem.SaimokuCd
                        && x.ShumokuFlag == ksItem.ShumokuFlag && x.KamokuFlag == ksItem.KamokuFlag && x.SaimokuFlag == ksItem.SaimokuFlag) == null
                        && kamokuSaimokuListAllMune.Count() > 0)
                    {
                        // The placeholder takes its names, codes and MuneData from the first
                        // totalled row, not from ksItem, and leaves both totals null so the
                        // building's cells stay blank.
                        VmMunebetsuShukeiKbnbetsu zeroItem = new VmMunebetsuShukeiKbnbetsu();
                        zeroItem.TotalKg = null;
                        zeroItem.TotalTuboTn = null;
                        zeroItem.KomokuNm = kamokuSaimokuListAllMune.First().KomokuNm;
                        zeroItem.KamokuNm = kamokuSaimokuListAllMune.First().KamokuNm;
                        zeroItem.KamokuCd = kamokuSaimokuListAllMune.First().KamokuCd;
                        zeroItem.KamokuDispNo = kamokuSaimokuListAllMune.First().KamokuDispNo;
                        zeroItem.KamokuFlag = kamokuSaimokuListAllMune.First().KamokuFlag;
                        zeroItem.SaimokuNm = kamokuSaimokuListAllMune.First().SaimokuNm;
                        zeroItem.ShumokuCd = kamokuSaimokuListAllMune.First().ShumokuCd;
                        zeroItem.ShumokuDispNo = kamokuSaimokuListAllMune.First().ShumokuDispNo;
                        zeroItem.ShumokuFlag = kamokuSaimokuListAllMune.First().ShumokuFlag;
                        zeroItem.MuneData = kamokuSaimokuListAllMune.First().MuneData;
                        // MuneData is created on first use, so the first building processed for an
                        // item allocates it.
                        if (ksItem.MuneData == null)
                        {
                            ksItem.MuneData = new Dictionary<int, VmMunebetsuShukeiKbnbetsu>();
                        }
                        // Dictionary.Add throws on a repeated key, so each building number may be
                        // added only once per item.
                        ksItem.MuneData.Add(munebetuKbnSetting.MuneNo, zeroItem);
                    }
                    else
                    {
                        if (ksItem.MuneData == null)
                        {
                            ksItem.MuneData = new Dictionary<int, VmMunebetsuShukeiKbnbetsu>();
                        }
                        // When a matching row exists, that row is stored under the building
                        // number, so the building's column binds to its TotalKg and TotalTuboTn.
                        ksItem.MuneData.Add(munebetuKbnSetting.MuneNo, kamokuSaimokuListAllMune.SingleOrDefault(x => x.ShumokuCd == ksItem.ShumokuCd && x.KamokuCd == ksItem.KamokuCd && x.SaimokuCd == ksItem.SaimokuCd
                            && x.ShumokuFlag == ksItem.ShumokuFlag && x.KamokuFlag == ksItem.KamokuFlag && x.SaimokuFlag == ksItem.SaimokuFlag) ?? ksItem);
                    }
                }
            }
        }

        /// <summary>
        /// 坪単価に値をセットするメソッド
        /// </summary>
        private void tsuboTankaUpdate(decimal? nobeyukaMenseki, IEnumerable<VmMunebetsuShukeiKbnbetsu> kamokuSaimokuList, int? numeNo)
        {
            // Floor area is divided by CHANGE_AREA_RATE, parsed from the resource string;
            // decimal.Parse throws if that text is not a number. For example, an area of 200 with
            // a rate of 2 gives 100, and a TotalKg of 5000 then gives a TotalTuboTn of 50.
            decimal nobeyukaMensekiForCalc = 0;
            if (nobeyukaMenseki == null)
            {
                // A null area counts as zero, which sets every TotalTuboTn to null instead of
                // dividing by zero.
                nobeyukaMensekiForCalc = 0;
            }
            else
            {
                nobeyukaMensekiForCalc = nobeyukaMenseki.Value / decimal.Parse(Resource.Values.CHANGE_AREA_RATE);
            }

            VmMunebetsuShukeiKbnbetsu kamokuSaimokuListForNumeNo = new VmMunebetsuShukeiKbnbetsu();

            // With a building number, the row stored under that number in each item's MuneData is
            // updated. Without one, the items themselves, which hold the all-building totals, are
            // updated.
            if (numeNo != null)
            {
                foreach (var i in kamokuSaimokuList)
                {
                    // The out argument replaces the object created above, so the write below lands
                    // on the instance held in MuneData that the building's column is bound to.
                    i.MuneData.TryGetValue(numeNo.Value, out kamokuSaimokuListForNumeNo);
                    // Null TotalKg or zero area gives a blank unit price rather than a zero.
                    if (kamokuSaimokuListForNumeNo.TotalKg == null || nobeyukaMensekiForCalc == 0)
                    {
                        kamokuSaimokuListForNumeNo.TotalTuboTn = null;
                    }
                    else
                    {
                        kamokuSaimokuListForNumeNo.TotalTuboTn = kamokuSaimokuListForNumeNo.TotalKg / nobeyukaMensekiForCalc;
                    }
                }


            }
            else
            {

                foreach (var i in kamokuSaimokuList)
                {
                    if (i.TotalKg == null || nobeyukaMensekiForCalc == 0)
                    {
                        i.TotalTuboTn = null;
                    }
                    else
                    {
                        i.TotalTuboTn = i.TotalKg / nobeyukaMensekiForCalc;
                    }
                }

            }
        }

        /// <summary>
        /// Warns and returns false when no building setting has been registered; otherwise returns
        /// true.
        /// </summary>
        private bool checkInput()
        {
            if (dicMuneNoBetsuKojiKomokuInfKbn.Count() == 0)
            {
                MessageBox.Show(Resource.Message.WG040_001, Resource.Display.DLG_INPUT_CHECK, MessageBoxButton.OK, MessageBoxImage.Warning);
                return false;
            }

            return true;
        }

        /// <summary>
        /// SpreadGridの棟数列の色を変更する
        /// </summary>
        /// <param name="cellColor">セルの色</param>
        /// <param name="muneNo">棟番号</param>
        private void setKojiKomokuColor(Color cellColor, int muneNo)
        {
            // Grid rows are located by the item's position in KojiKomokuInf, so shukeiList rows
            // must follow the same order as that collection.
            var shukeiListRows = munebetsuShukeihyoBindData.KojiKomokuInf.ToList();

            IEnumerable<UdtMunebetsuShukeiKojiKomokuRet> rows = shukeiListRows.Where(mList => mList.TOU_NO == muneNo);

            int index;

            foreach (var item in rows)
            {
                index = shukeiListRows.IndexOf(item);
                shukeiList.Rows[index].Background = new SolidColorBrush(cellColor);
            }
        }

        private void setKbnbetsuColor(Color cellColor, int muneNo)
        {
            // Column keys are a prefix plus the building number, so building 3 uses
            // HEAD_SHUKEI_KINGAKU + "3". These are the same keys setMunebetsuShukeiSpreadBind
            // binds.
            var shukeiKinganColumn = HEAD_SHUKEI_KINGAKU + muneNo.ToString();
            var tsuboTankaColumn = HEAD_TSUBOTANKA + muneNo.ToString();
            munebetsuTotal.Columns[shukeiKinganColumn].Background = new SolidColorBrush(cellColor);
            munebetsuTotal.Columns[tsuboTankaColumn].Background = new SolidColorBrush(cellColor);

            return;
        }

        /// <summary>
        ///　パッと見で棟選択した感じで棟で集めた行全体にロックを掛ける。
        /// </summary>
        /// <param name="muneNo"></param>
        private void lockKojiKomoku(int muneNo)
        {
            // Locks every row whose TOU_NO is this building, then locks each of its ancestors so a
            // parent cannot be edited while a child is held.
            var shukeiListRows = munebetsuShukeihyoBindData.KojiKomokuInf.ToList();

            IEnumerable<UdtMunebetsuShukeiKojiKomokuRet> rows = shukeiListRows.Where(mList => mList.TOU_NO == muneNo);

            int index;

            foreach (var item in rows)
            {
                index = shukeiListRows.IndexOf(item);
                shukeiList.Rows[index].Locked = true;

                if (item.OYA_UCHIWAKE_NO != null)
                {
                    lockOyaUchiwake(item.OYA_UCHIWAKE_NO);
                }
            }

            return;
        }

        /// <summary>
        /// 再帰的に親項目のロックをかけていく。
        /// </summary>
        /// <param name="oyaUchiwakeNo"></param>
        private void lockOyaUchiwake(long? oyaUchiwakeNo)
        {
            var shukeiListRows = munebetsuShukeihyoBindData.KojiKomokuInf.ToList();

            // First throws if no row carries the parent number. The recursion stops at a row whose
            // OYA_UCHIWAKE_NO is null.
            UdtMunebetsuShukeiKojiKomokuRet oyaKojiKomoku = shukeiListRows.First(x => x.UCHIWAKE_NO == oyaUchiwakeNo);

            int index = shukeiListRows.IndexOf(oyaKojiKomoku);
            shukeiList.Rows[index].Locked = true;

            if (oyaKojiKomoku.OYA_UCHIWAKE_NO != null)
            {
                lockOyaUchiwake(oyaKojiKomoku.OYA_UCHIWAKE_NO);
            }
            return;
        }
        /// <summary>
        /// 解除時用の工事項目ロックメソッド
        /// </summary>
        /// <param name="muneNo"></param>
        private void unlockKojiKomoku(int muneNo)
        {
            // Reverses lockKojiKomoku for one building's rows. Ancestors are released only through
            // the child check in unlockOyaUchiwake.
            var shukeiListRows = munebetsuShukeihyoBindData.KojiKomokuInf.ToList();

            IEnumerable<UdtMunebetsuShukeiKojiKomokuRet> rows = shukeiListRows.Where(mList => mList.TOU_NO == muneNo);

            int index;

            foreach (var item in rows)
            {
                index = shukeiListRows.IndexOf(item);
                shukeiList.Rows[index].Locked = false;

                if (item.OYA_UCHIWAKE_NO != null)
                {
                    unlockOyaUchiwake(item.OYA_UCHIWAKE_NO);
                }
            }

            return;
        }

        /// <summary>
        /// 解除時用の親項目ロックメソッド
        /// </summary>
        /// <param name="oyaUchiwakeNo"></param>
        private void unlockOyaUchiwake(long? oyaUchiwakeNo)
        {
            var shukeiListRows = munebetsuShukeihyoBindData.KojiKomokuInf.ToList();

            UdtMunebetsuShukeiKojiKomokuRet kojiKomoku = shukeiListRows.First(x => x.UCHIWAKE_NO == oyaUchiwakeNo);

            int index = shukeiListRows.IndexOf(kojiKomoku);

            // A parent is released only if it is locked and none of its direct children is still
            // locked. The early return also stops the climb to higher ancestors. Example: parent P
            // has child A of building 1 and child B of building 2. Unlocking building 1 frees A
            // but leaves P locked because B is locked; unlocking building 2 then frees B and P.
            if (shukeiList.Rows[index].Locked == true)
            {
                foreach (var item in shukeiListRows.Where(mList => mList.OYA_UCHIWAKE_NO == kojiKomoku.UCHIWAKE_NO))
                {
                    int childIndex = shukeiListRows.IndexOf(item);

                    if (shukeiList.Rows[childIndex].Locked == true)
                    {
                        return;
                    }
                }
                shukeiList.Rows[index].Locked = false;

                if (kojiKomoku.OYA_UCHIWAKE_NO != null)
                {
                    unlockOyaUchiwake(kojiKomoku.OYA_UCHIWAKE_NO);
                }
            }

            return;
        }

        /// <summary>
        /// グローバル津で棟数を割り当てるメソッド
        /// </summary>
        /// <returns>自クラスで管理している棟数</returns>
        private int assignMuneNo()
        {
            // Post-increment returns the current counter and then advances it, so successive calls
            // give 0, 1, 2 when the counter starts at 0.
            return assignedMuneNo++;
        }

        private Color getCellColor(int muneNo)
        {
            // The modulo cycles through the palette, so with five colours building 7 gets
            // colorList[2], the same colour as building 2.
            Color cellColor = colorList[muneNo % colorList.Count];
            return cellColor;
        }

        private void setMunebetsuShukeiSpreadBind(VmMunebetuKbnSetting kojiKomokuInfKbn)
        {
            var muneNo = kojiKomokuInfKbn.MuneNo;
            var muneNoStr = muneNo.ToString();

            // This instance is used only to read property names through the lambdas below.
            var vm = new VmMunebetsuShukeiKbnbetsu();

            #region 習慣的に棟数ごとに集計金額のバインドを掛ける
            var bindShuKei = new GrapeCity.Windows.SpreadGrid.BindingDataField();
            var bindingShuKei = new System.Windows.Data.Binding();
            var propName_MuneData = CommonUtility.GetPropertyName(() => vm.MuneData);
            var propName_kg = CommonUtility.GetPropertyName(() => vm.TotalKg);

            // FORMAT_PROPERTY_PATH combines the MuneData property name, the building number and
            // the TotalKg name into a path that indexes the dictionary by building number. Taking
            // names from lambdas keeps the path in step if the properties are renamed.
            bindingShuKei.Path = new PropertyPath(string.Format(FORMAT_PROPERTY_PATH, propName_MuneData, kojiKomokuInfKbn.MuneNo.ToString(),
                                                                propName_kg));
            bindShuKei.Binding = bindingShuKei;
            // The column must already exist under this key, or the indexer lookup fails.
            munebetsuTotal.Columns[HEAD_SHUKEI_KINGAKU + kojiKomokuInfKbn.MuneNo.ToString()].DataField = bindShuKei;
            #endregion


            #region 習慣的に棟数ごとに坪単価のバインドを掛ける
            var bindTsubo = new GrapeCity.Windows.SpreadGrid.BindingDataField();
            var bindingTsubo = new System.Windows.Data.Binding();
            var propName_tn = CommonUtility.GetPropertyName(() => vm.TotalTuboTn);

            // Same path shape for TotalTuboTn, so values written by tsuboTankaUpdate for this
            // building appear in its unit-price column.
            bindingTsubo.Path = new PropertyPath(string.Format(FORMAT_PROPERTY_PATH, propName_MuneData, kojiKomokuInfKbn.MuneNo.ToString(),
                                                                propName_tn));
            bindTsubo.Binding = bindingTsubo;
            munebetsuTotal.Columns[HEAD_TSUBOTANKA + kojiKomokuInfKbn.MuneNo.ToString()].DataField = bindTsubo;
            #endregion
        }
        #endregion
    }
}
