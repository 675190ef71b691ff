/*
 * Loads the editable state of the detail screen for one meisai record. After getDanNetsuToso, it
 * filters the shared meisaiCalcData lists to the target MEISAI_ID, checks kohi and ishiki data
 * through awaited calls, and builds edit collections that the text boxes and grids bind to. A
 * non-null MEISAI_NO takes external-import rows from getGaibuMeisaiDataAsync, while a null one
 * takes them from getGaibuMeisaiDetailKariMeisai. A load failure shows an error dialog, disables
 * the matching group or tab and falls back to an empty collection, so the rest of the load still
 * runs. Finally the calculation object is reset and given this record's uchiwake rows.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using K_ESCOMPASS_CLIENT.Model;
using K_ESCOMPASS_CLIENT.Resource;
using K_ESCOMPASS_CLIENT.Utility;
using K_ESCOMPASS_COMMON_LIB;
using K_ESCOMPASS_COMMON_LIB.DataObject;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using SYMETEC_COMMON_LIB.Utility;
using Newtonsoft.Json;


namespace K_ESCOMPASS_CLIENT.View {
    /// <summary>
    /// Interaction logic for E014_010_MeisaiShosai.xaml
    /// </summary>
    public partial class E014_010_MeisaiShosai : E000_MitWindow {
        /// <summary>
        /// Always returns true. Failures are reported only through dialogs and disabled controls,
        /// so a caller cannot tell a partial load from a full one by the result.
        /// </summary>
        async Task<bool> initData() {
            getDanNetsuToso();
            // MEISAI_NO decides only where the external-import rows come from and whether that
            // result is null-checked; the other steps in both branches are the same.
            if (targetMeisaiListData.MEISAI_NO != null) {
                // These queries are deferred. They run when they are passed to the
                // ObservableCollection constructors below, after the awaited checks, and yield
                // rows in SEQ order, so SEQ 3, 1, 2 come out as 1, 2, 3.
                var tmpMeisaiDetail = from item in meisaiCalcData.MeisaiDetailList where item.MEISAI_ID == targetMeisaiListData.MEISAI_ID orderby item.SEQ select item;
                var tmpMeisaiTekiyo = from item in meisaiCalcData.MeisaiTekiyoList where item.MEISAI_ID == targetMeisaiListData.MEISAI_ID orderby item.SEQ select item;

                if (!(await checkExistKohi())) {
                    MessageBox.Show(String.Format(Message.EE014_001, Display.TXT_KOHI_INF), Display.DLG_LOAD_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
                    this.kosuGroup.IsEnabled = false;
                    // Replacing the copy source with an empty collection lets the kohi edit list
                    // below still be built, so setVmkohiList then runs on an empty list.
                    kohiDetailCopyMoto = new ObservableCollection<UdtIOKohiDetail>();
                }

                if (!(await checkExistIshiki())) {
                    MessageBox.Show(String.Format(Message.EE014_001, Display.TXT_ISHIKI_DETAIL_INF), Display.DLG_LOAD_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
                    this.ishikiGroup.IsEnabled = false;
                    // An empty ishiki source makes the Count check below take the else path, which
                    // gives an empty edit list.
                    ishikiDetailCopyMoto = new ObservableCollection<UdtIOIshikiDetail>();
                }

                // 登録画面にコピー
                meisaiListEdit = SYMETEC_COMMON_LIB.Utility.CommonUtility.DeepCopy<UdtIOMeisaiInf>(targetMeisaiListData);
                // The four quantity and price boxes bind to the DeepCopy result, not to
                // targetMeisaiListData.
                sekeiSuryoTxt1.DataContext = meisaiListEdit;
                sekeiSuryoTxt2.DataContext = meisaiListEdit;
                teikaTxt1.DataContext = meisaiListEdit;
                teikaTxt2.DataContext = meisaiListEdit;
                meisaiDetailListEdit = SYMETEC_COMMON_LIB.Utility.CommonUtility.DeepCopy<ObservableCollection<UdtIOMeisaiDetail>>(new ObservableCollection<UdtIOMeisaiDetail>(tmpMeisaiDetail));
                meisaiTekiyoListEdit = SYMETEC_COMMON_LIB.Utility.CommonUtility.DeepCopy<ObservableCollection<UdtIOMeisaiTekiyo>>(new ObservableCollection<UdtIOMeisaiTekiyo>(tmpMeisaiTekiyo));
                kohiDetailListEdit = SYMETEC_COMMON_LIB.Utility.CommonUtility.DeepCopy<ObservableCollection<UdtIOKohiDetail>>(new ObservableCollection<UdtIOKohiDetail>(kohiDetailCopyMoto));
                
                //仮押さえ算出
                setVmkohiList(kohiDetailListEdit,meisaiDetailListEdit, false);

                if (ishikiDetailCopyMoto.Count() > 0) {
                    ishikiDetailListEdit = SYMETEC_COMMON_LIB.Utility.CommonUtility.DeepCopy<ObservableCollection<UdtIOIshikiDetail>>(new ObservableCollection<UdtIOIshikiDetail>(ishikiDetailCopyMoto));
                } else {
                    ishikiDetailListEdit = new ObservableCollection<UdtIOIshikiDetail>();
                }

                // 外部取り込み明細情報取得処理
                gaibuMeisaiDetailList = await getGaibuMeisaiDataAsync();
                // A null result is treated as a failed fetch. The tab is disabled and an empty
                // list is put in its place, so the Count call below does not throw on null.
                if (gaibuMeisaiDetailList == null) {
                    MessageBox.Show(String.Format(Message.EE014_001, CaptionChangeUtility.CaptionChange(2, 90, Display.TXT_GAIBU_TORIKOMI_INF)), Display.DLG_LOAD_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
                    this.gaibuTorikomiTab.IsEnabled = false;
                    gaibuMeisaiDetailList = new List<UdtReadGaibuMeisaiDetailListRet>();
                }
                // The grid shows only the first row. With no rows it binds to a blank object, so
                // it still has a DataContext.
                if (gaibuMeisaiDetailList.Count() > 0) {
                    gaibuGrid.DataContext = gaibuMeisaiDetailList.First();
                } else {
                    gaibuGrid.DataContext = new UdtReadGaibuMeisaiDetailListRet();
                }
            }
            else {
                var tmpMeisaiDetail = from item in meisaiCalcData.MeisaiDetailList where item.MEISAI_ID == targetMeisaiListData.MEISAI_ID orderby item.SEQ select item;
                var tmpMeisaiTekiyo = from item in meisaiCalcData.MeisaiTekiyoList where item.MEISAI_ID == targetMeisaiListData.MEISAI_ID orderby item.SEQ select item;

            if (!(await checkExistKohi())) {
                    MessageBox.Show(String.Format(Message.EE014_001, Display.TXT_KOHI_INF), Display.DLG_LOAD_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
                    this.kosuGroup.IsEnabled = false;
                    kohiDetailCopyMoto = new ObservableCollection<UdtIOKohiDetail>();
                }

            if (!(await checkExistIshiki())) {
                MessageBox.Show(String.Format(Message.EE014_001, Display.TXT_ISHIKI_DETAIL_INF), Display.DLG_LOAD_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
                this.ishikiGroup.IsEnabled = false;
                ishikiDetailCopyMoto = new ObservableCollection<UdtIOIshikiDetail>();
            }

            // 登録画面にコピー
            meisaiListEdit = SYMETEC_COMMON_LIB.Utility.CommonUtility.DeepCopy<UdtIOMeisaiInf>(targetMeisaiListData);
            sekeiSuryoTxt1.DataContext = meisaiListEdit;
            sekeiSuryoTxt2.DataContext = meisaiListEdit;
            teikaTxt1.DataContext = meisaiListEdit;
            teikaTxt2.DataContext = meisaiListEdit;
            meisaiDetailListEdit = SYMETEC_COMMON_LIB.Utility.CommonUtility.DeepCopy<ObservableCollection<UdtIOMeisaiDetail>>(new ObservableCollection<UdtIOMeisaiDetail>(tmpMeisaiDetail));
            meisaiTekiyoListEdit = SYMETEC_COMMON_LIB.Utility.CommonUtility.DeepCopy<ObservableCollection<UdtIOMeisaiTekiyo>>(new ObservableCollection<UdtIOMeisaiTekiyo>(tmpMeisaiTekiyo));
            kohiDetailListEdit = SYMETEC_COMMON_LIB.Utility.CommonUtility.DeepCopy<ObservableCollection<UdtIOKohiDetail>>(new ObservableCollection<UdtIOKohiDetail>(kohiDetailCopyMoto));
            
            //仮押さえ算出
            setVmkohiList(kohiDetailListEdit,meisaiDetailListEdit, false);

            if (ishikiDetailCopyMoto.Count() > 0) {
                ishikiDetailListEdit = SYMETEC_COMMON_LIB.Utility.CommonUtility.DeepCopy<ObservableCollection<UdtIOIshikiDetail>>(new ObservableCollection<UdtIOIshikiDetail>(ishikiDetailCopyMoto));
            } else {
                ishikiDetailListEdit = new ObservableCollection<UdtIOIshikiDetail>();
            }

                // 外部取り込み明細情報取得処理
                gaibuMeisaiDetailList = getGaibuMeisaiDetailKariMeisai();
                if (gaibuMeisaiDetailList.Count() > 0) {
                    gaibuGrid.DataContext = gaibuMeisaiDetailList.First();
                } else {
                    gaibuGrid.DataContext = new UdtReadGaibuMeisaiDetailListRet();
                }
            }

            //この明細にかかってる単価を格納
            System.Collections.Generic.IEnumerable<UdtIOUchiwakeInf> eMUchiwakeListQuery = from item in meisaiCalcData.OyaUchiwakeList where item.MEISAI_ID == targetMeisaiListData.MEISAI_ID orderby item.TANKA_SEQ select item;

            this.resetKeisanClass();
            // The assignment comes after resetKeisanClass, so it is the last write to kesanClass
            // in this load.
            kesanClass.OyaUchiwakeList = SYMETEC_COMMON_LIB.Utility.CommonUtility.DeepCopy<ObservableCollection<UdtIOUchiwakeInf>>(new ObservableCollection<UdtIOUchiwakeInf>(eMUchiwakeListQuery));

            return true;
        }
    }
}
