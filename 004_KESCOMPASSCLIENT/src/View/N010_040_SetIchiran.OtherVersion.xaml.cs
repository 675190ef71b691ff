// Out of the build: members of another product's summary screen (getHeiretsuKg, getTouKg,
// kojiGaiyo_Click), written against its SokatsuHeiretsuService/SokatsuTouService, MlCommonConstants and its
// construction-summary panel (setKojiGaiyo, getTikaRousai). The program does these jobs with its own members:
// the load reads the parallel and per-building amounts through fncReadSokatsuHeiKg and fncReadSokatsuTouKg (.ServiceCalls),
// and the kojiGaiyo button runs btnBukenUpdate_Click.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using K_ESCOMPASS_CLIENT.Win;
using K_ESCOMPASS_COMMON_LIB.Const;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModelType;
using SYMETEC_COMMON_LIB.Utility;
using SYMETEC_COMMON_LIB.ValueObject;
using GrapeCity.Windows.SpreadGrid;
using GrapeCity.Windows.SpreadGrid.CellTypes;
using K_ESCOMPASS_COMMON_LIB.WebService;
using SYMETEC_COMMON_LIB.Extensions;
using SYMETEC_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.Model;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// N010_040_SetIchiran.xaml の相互作用ロジック
    /// </summary>
    public partial class N010_040_SetIchiran : IG_CLIENT_CUSTOM.KXamRibbonWindow
    {
        /// <summary>
        /// 総括兵リストを取得する.
        /// </summary>
        /// <returns>正常処理の実行可否</returns>
        private async Task<bool> getHeiretsuKg(UdtBukenInf buken)
        {
            // 兵出力区分持ち棟リスト
            IEnumerable<UdtSokatsuHeiUchiKg> sokatsuHeiUchiKg = null;
            {
                sokatsuHeiUchiKg = await SokatsuHeiretsuService.SelectAllSokatsuHeiUchiKg(buken);
                if (sokatsuHeiUchiKg == null)
                {
                    // A null result throws, but an empty list goes on to the write.
                    throw new Exception(MlCommonConstants.MESSAGE_ARGUMENT_NULL);
                }
            }
            // The header records carry only the key columns copied from each breakdown row.
            var listHeiretsu = sokatsuHeiUchiKg.Select(s =>
                new UdtSokatsuHeiretsu
                {
                    KENSETSU_GYOHO_CD = s.KENSETSU_GYOHO_CD
                ,
                    BUKKEN_NO = s.BUKKEN_NO
                ,
                    BUKKEN_SEQ = s.BUKKEN_SEQ
                ,
                    SOKATSU_NO = s.SOKATSU_NO
                }
            );
            // 総括兵出力区分のデータを書き込む(兵)
            await this.writeHeiKg(listHeiretsu, sokatsuHeiUchiKg);
            return true;
        }

        /// <summary>
        /// 総括棟リストを取得する.
        /// </summary>
        /// <returns>正常処理の実行可否</returns>
        private async Task<bool> getTouKg(
            UdtBukenInf udtBukenInf
        )
        {
            // 棟出力区分持ち棟リスト
            var udtTouKg = await SokatsuTouService.SelectAllSokatsuTou(
                udtBukenInf.UPDATE_KENSETSU_GYOHO_CD
                , udtBukenInf.UPDATE_BUKKEN_NO
                , udtBukenInf.UPDATE_BUKKEN_SEQ);
            if (udtTouKg == null)
            {
                throw new Exception(MlCommonConstants.MESSAGE_ARGUMENT_NULL);
            }
            // 総括棟出力区分のデータを書き込む
            await this.writeTouKg(null, udtTouKg);
            return true;
        }

        /// saved basic data includes it. Then the project summary is shown and the site labour
        /// figures are fetched again.
        /// </summary>
        private async void kojiGaiyo_Click(object sender, RoutedEventArgs e)
        {
            if (this.shouldDispSagaku)
            {
                setMainSagaku(this.mototeiList);
            }
            await writeBukenInf();

            this.setKojiGaiyo();

            await this.getTikaRousai();
        }

        /// <summary>
    }
}
