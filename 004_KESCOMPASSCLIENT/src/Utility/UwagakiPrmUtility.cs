/*
 * Builds the five 上書き条件 parameter sets used for the specified Excel output by copying values from
 * the application's Properties.Settings.Default into new UdtUwagakiSeteiPrm objects. Modes 1 to 5
 * are built in the same way: each reads only the settings whose names carry its own MODEn part,
 * with the name taken from the COMMENT setting, then ten value fields and ten matching _onoff
 * fields. No state is kept between calls, so every call reads the settings afresh and returns a
 * new list in Mode order 1 to 5.
 */
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using System.Collections.Generic;

namespace K_ESCOMPASS_CLIENT.Utility
{
    /// <summary>
    /// 指定エクセル出力用　上書き条件　ユーティリティクラス
    /// </summary>
    public static class UwagakiPrmUtility
    {
        /// <summary>
        /// 指定エクセル出力用　上書き条件　取得
        /// </summary>
        /// <returns>上書き条件</returns>
        public static IEnumerable<UdtUwagakiSeteiPrm> GetUwagakiPrms()
        {
            // The order of the Add calls below fixes the order of the returned sequence (Mode 1,
            // 2, 3, 4, 5); nothing here sorts by Mode or checks for duplicates, so a caller that
            // picks entries by position relies on this order, and one that picks by Mode relies on
            // the hard-coded Mode values staying unique.
            List<UdtUwagakiSeteiPrm> PrmList = new List<UdtUwagakiSeteiPrm>();

            // Mode is the only field not taken from settings; the other twenty-one fields each map
            // one UdtUwagakiSeteiPrm property to the setting of the same item with MODE1 in its
            // name, for example Buzai_update_tanka from BUZAI_UPDATE_MODE1_TANKA and
            // Buzai_update_tanka_onoff from BUZAI_UPDATE_MODE1_TANKA_ONOFF.
            UdtUwagakiSeteiPrm Mode1 = new UdtUwagakiSeteiPrm()
            {
                Mode = 1,
                Buzai_update_name = Properties.Settings.Default.BUZAI_UPDATE_MODE1_COMMENT,
                Buzai_update_teikakeritsucode = Properties.Settings.Default.BUZAI_UPDATE_MODE1_TEIKAKERITSUCODE,
                Buzai_update_kohishubetsu = Properties.Settings.Default.BUZAI_UPDATE_MODE1_KOHISHUBETSU,
                Buzai_update_bugakari = Properties.Settings.Default.BUZAI_UPDATE_MODE1_BUGAKARI,
                Buzai_update_meisho = Properties.Settings.Default.BUZAI_UPDATE_MODE1_MEISHO,
                Buzai_update_kikaku = Properties.Settings.Default.BUZAI_UPDATE_MODE1_KIKAKU,
                Buzai_update_teika = Properties.Settings.Default.BUZAI_UPDATE_MODE1_TEIKA,
                Buzai_update_kijuntanka = Properties.Settings.Default.BUZAI_UPDATE_MODE1_KIJUNTANKA,
                Buzai_update_tani = Properties.Settings.Default.BUZAI_UPDATE_MODE1_TANI,
                Buzai_update_meishotekiyocode = Properties.Settings.Default.BUZAI_UPDATE_MODE1_MEISHOTEKIYOCODE,
                Buzai_update_tanka = Properties.Settings.Default.BUZAI_UPDATE_MODE1_TANKA,
                Buzai_update_teikakeritsucode_onoff = Properties.Settings.Default.BUZAI_UPDATE_MODE1_TEIKAKERITSUCODE_ONOFF,
                Buzai_update_kohishubetsu_onoff = Properties.Settings.Default.BUZAI_UPDATE_MODE1_KOHISHUBETSU_ONOFF,
                Buzai_update_bugakari_onoff = Properties.Settings.Default.BUZAI_UPDATE_MODE1_BUGAKARI_ONOFF,
                Buzai_update_meisho_onoff = Properties.Settings.Default.BUZAI_UPDATE_MODE1_MEISHO_ONOFF,
                Buzai_update_kikaku_onoff = Properties.Settings.Default.BUZAI_UPDATE_MODE1_KIKAKU_ONOFF,
                Buzai_update_teika_onoff = Properties.Settings.Default.BUZAI_UPDATE_MODE1_TEIKA_ONOFF,
                Buzai_update_kijuntanka_onoff = Properties.Settings.Default.BUZAI_UPDATE_MODE1_KIJUNTANKA_ONOFF,
                Buzai_update_tani_onoff = Properties.Settings.Default.BUZAI_UPDATE_MODE1_TANI_ONOFF,
                Buzai_update_meishotekiyocode_onoff = Properties.Settings.Default.BUZAI_UPDATE_MODE1_MEISHOTEKIYOCODE_ONOFF,
                Buzai_update_tanka_onoff = Properties.Settings.Default.BUZAI_UPDATE_MODE1_TANKA_ONOFF,
            };
            // The object is fully initialised before it is added, and a new instance is made per
            // mode and per call, so changing one returned entry never affects another mode or a
            // later call.
            PrmList.Add(Mode1);
            // Same shape as Mode 1 with MODE2 settings; a property added to UdtUwagakiSeteiPrm has
            // to be set in all five blocks with its matching MODEn setting, or the modes that miss
            // it keep the type's default for that property.
            UdtUwagakiSeteiPrm Mode2 = new UdtUwagakiSeteiPrm()
            {
                Mode = 2,
                Buzai_update_name = Properties.Settings.Default.BUZAI_UPDATE_MODE2_COMMENT,
                Buzai_update_teikakeritsucode = Properties.Settings.Default.BUZAI_UPDATE_MODE2_TEIKAKERITSUCODE,
                Buzai_update_kohishubetsu = Properties.Settings.Default.BUZAI_UPDATE_MODE2_KOHISHUBETSU,
                Buzai_update_bugakari = Properties.Settings.Default.BUZAI_UPDATE_MODE2_BUGAKARI,
                Buzai_update_meisho = Properties.Settings.Default.BUZAI_UPDATE_MODE2_MEISHO,
                Buzai_update_kikaku = Properties.Settings.Default.BUZAI_UPDATE_MODE2_KIKAKU,
                Buzai_update_teika = Properties.Settings.Default.BUZAI_UPDATE_MODE2_TEIKA,
                Buzai_update_kijuntanka = Properties.Settings.Default.BUZAI_UPDATE_MODE2_KIJUNTANKA,
                Buzai_update_tani = Properties.Settings.Default.BUZAI_UPDATE_MODE2_TANI,
                Buzai_update_meishotekiyocode = Properties.Settings.Default.BUZAI_UPDATE_MODE2_MEISHOTEKIYOCODE,
                Buzai_update_tanka = Properties.Settings.Default.BUZAI_UPDATE_MODE2_TANKA,
                Buzai_update_teikakeritsucode_onoff = Properties.Settings.Default.BUZAI_UPDATE_MODE2_TEIKAKERITSUCODE_ONOFF,
                Buzai_update_kohishubetsu_onoff = Properties.Settings.Default.BUZAI_UPDATE_MODE2_KOHISHUBETSU_ONOFF,
                Buzai_update_bugakari_onoff = Properties.Settings.Default.BUZAI_UPDATE_MODE2_BUGAKARI_ONOFF,
                Buzai_update_meisho_onoff = Properties.Settings.Default.BUZAI_UPDATE_MODE2_MEISHO_ONOFF,
                Buzai_update_kikaku_onoff = Properties.Settings.Default.BUZAI_UPDATE_MODE2_KIKAKU_ONOFF,
                Buzai_update_teika_onoff = Properties.Settings.Default.BUZAI_UPDATE_MODE2_TEIKA_ONOFF,
                Buzai_update_kijuntanka_onoff = Properties.Settings.Default.BUZAI_UPDATE_MODE2_KIJUNTANKA_ONOFF,
                Buzai_update_tani_onoff = Properties.Settings.Default.BUZAI_UPDATE_MODE2_TANI_ONOFF,
                Buzai_update_meishotekiyocode_onoff = Properties.Settings.Default.BUZAI_UPDATE_MODE2_MEISHOTEKIYOCODE_ONOFF,
                Buzai_update_tanka_onoff = Properties.Settings.Default.BUZAI_UPDATE_MODE2_TANKA_ONOFF,
            };
            // Second entry in the list, so position 1 (zero-based) holds Mode 2.
            PrmList.Add(Mode2);
            // Mode 3 reads only MODE3 settings; copying a block from another mode without changing
            // every MODEn part would silently give this mode another mode's values while Mode
            // still says 3.
            UdtUwagakiSeteiPrm Mode3 = new UdtUwagakiSeteiPrm()
            {
                Mode = 3,
                Buzai_update_name = Properties.Settings.Default.BUZAI_UPDATE_MODE3_COMMENT,
                Buzai_update_teikakeritsucode = Properties.Settings.Default.BUZAI_UPDATE_MODE3_TEIKAKERITSUCODE,
                Buzai_update_kohishubetsu = Properties.Settings.Default.BUZAI_UPDATE_MODE3_KOHISHUBETSU,
                Buzai_update_bugakari = Properties.Settings.Default.BUZAI_UPDATE_MODE3_BUGAKARI,
                Buzai_update_meisho = Properties.Settings.Default.BUZAI_UPDATE_MODE3_MEISHO,
                Buzai_update_kikaku = Properties.Settings.Default.BUZAI_UPDATE_MODE3_KIKAKU,
                Buzai_update_teika = Properties.Settings.Default.BUZAI_UPDATE_MODE3_TEIKA,
                Buzai_update_kijuntanka = Properties.Settings.Default.BUZAI_UPDATE_MODE3_KIJUNTANKA,
                Buzai_update_tani = Properties.Settings.Default.BUZAI_UPDATE_MODE3_TANI,
                Buzai_update_meishotekiyocode = Properties.Settings.Default.BUZAI_UPDATE_MODE3_MEISHOTEKIYOCODE,
                Buzai_update_tanka = Properties.Settings.Default.BUZAI_UPDATE_MODE3_TANKA,
                Buzai_update_teikakeritsucode_onoff = Properties.Settings.Default.BUZAI_UPDATE_MODE3_TEIKAKERITSUCODE_ONOFF,
                Buzai_update_kohishubetsu_onoff = Properties.Settings.Default.BUZAI_UPDATE_MODE3_KOHISHUBETSU_ONOFF,
                Buzai_update_bugakari_onoff = Properties.Settings.Default.BUZAI_UPDATE_MODE3_BUGAKARI_ONOFF,
                Buzai_update_meisho_onoff = Properties.Settings.Default.BUZAI_UPDATE_MODE3_MEISHO_ONOFF,
                Buzai_update_kikaku_onoff = Properties.Settings.Default.BUZAI_UPDATE_MODE3_KIKAKU_ONOFF,
                Buzai_update_teika_onoff = Properties.Settings.Default.BUZAI_UPDATE_MODE3_TEIKA_ONOFF,
                Buzai_update_kijuntanka_onoff = Properties.Settings.Default.BUZAI_UPDATE_MODE3_KIJUNTANKA_ONOFF,
                Buzai_update_tani_onoff = Properties.Settings.Default.BUZAI_UPDATE_MODE3_TANI_ONOFF,
                Buzai_update_meishotekiyocode_onoff = Properties.Settings.Default.BUZAI_UPDATE_MODE3_MEISHOTEKIYOCODE_ONOFF,
                Buzai_update_tanka_onoff = Properties.Settings.Default.BUZAI_UPDATE_MODE3_TANKA_ONOFF,
            };
            // Third entry, position 2, Mode 3.
            PrmList.Add(Mode3);
            // Mode 4 follows the same mapping with MODE4 settings, including its own COMMENT
            // setting for Buzai_update_name.
            UdtUwagakiSeteiPrm Mode4 = new UdtUwagakiSeteiPrm()
            {
                Mode = 4,
                Buzai_update_name = Properties.Settings.Default.BUZAI_UPDATE_MODE4_COMMENT,
                Buzai_update_teikakeritsucode = Properties.Settings.Default.BUZAI_UPDATE_MODE4_TEIKAKERITSUCODE,
                Buzai_update_kohishubetsu = Properties.Settings.Default.BUZAI_UPDATE_MODE4_KOHISHUBETSU,
                Buzai_update_bugakari = Properties.Settings.Default.BUZAI_UPDATE_MODE4_BUGAKARI,
                Buzai_update_meisho = Properties.Settings.Default.BUZAI_UPDATE_MODE4_MEISHO,
                Buzai_update_kikaku = Properties.Settings.Default.BUZAI_UPDATE_MODE4_KIKAKU,
                Buzai_update_teika = Properties.Settings.Default.BUZAI_UPDATE_MODE4_TEIKA,
                Buzai_update_kijuntanka = Properties.Settings.Default.BUZAI_UPDATE_MODE4_KIJUNTANKA,
                Buzai_update_tani = Properties.Settings.Default.BUZAI_UPDATE_MODE4_TANI,
                Buzai_update_meishotekiyocode = Properties.Settings.Default.BUZAI_UPDATE_MODE4_MEISHOTEKIYOCODE,
                Buzai_update_tanka = Properties.Settings.Default.BUZAI_UPDATE_MODE4_TANKA,
                Buzai_update_teikakeritsucode_onoff = Properties.Settings.Default.BUZAI_UPDATE_MODE4_TEIKAKERITSUCODE_ONOFF,
                Buzai_update_kohishubetsu_onoff = Properties.Settings.Default.BUZAI_UPDATE_MODE4_KOHISHUBETSU_ONOFF,
                Buzai_update_bugakari_onoff = Properties.Settings.Default.BUZAI_UPDATE_MODE4_BUGAKARI_ONOFF,
                Buzai_update_meisho_onoff = Properties.Settings.Default.BUZAI_UPDATE_MODE4_MEISHO_ONOFF,
                Buzai_update_kikaku_onoff = Properties.Settings.Default.BUZAI_UPDATE_MODE4_KIKAKU_ONOFF,
                Buzai_update_teika_onoff = Properties.Settings.Default.BUZAI_UPDATE_MODE4_TEIKA_ONOFF,
                Buzai_update_kijuntanka_onoff = Properties.Settings.Default.BUZAI_UPDATE_MODE4_KIJUNTANKA_ONOFF,
                Buzai_update_tani_onoff = Properties.Settings.Default.BUZAI_UPDATE_MODE4_TANI_ONOFF,
                Buzai_update_meishotekiyocode_onoff = Properties.Settings.Default.BUZAI_UPDATE_MODE4_MEISHOTEKIYOCODE_ONOFF,
                Buzai_update_tanka_onoff = Properties.Settings.Default.BUZAI_UPDATE_MODE4_TANKA_ONOFF,
            };
            // Fourth entry, position 3, Mode 4.
            PrmList.Add(Mode4);
            // Mode 5 is the last set built here; supporting a sixth mode needs both new MODE6
            // settings and a new block like this one, since the count of modes is fixed by the
            // number of blocks rather than read from settings.
            UdtUwagakiSeteiPrm Mode5 = new UdtUwagakiSeteiPrm()
            {
                Mode = 5,
                Buzai_update_name = Properties.Settings.Default.BUZAI_UPDATE_MODE5_COMMENT,
                Buzai_update_teikakeritsucode = Properties.Settings.Default.BUZAI_UPDATE_MODE5_TEIKAKERITSUCODE,
                Buzai_update_kohishubetsu = Properties.Settings.Default.BUZAI_UPDATE_MODE5_KOHISHUBETSU,
                Buzai_update_bugakari = Properties.Settings.Default.BUZAI_UPDATE_MODE5_BUGAKARI,
                Buzai_update_meisho = Properties.Settings.Default.BUZAI_UPDATE_MODE5_MEISHO,
                Buzai_update_kikaku = Properties.Settings.Default.BUZAI_UPDATE_MODE5_KIKAKU,
                Buzai_update_teika = Properties.Settings.Default.BUZAI_UPDATE_MODE5_TEIKA,
                Buzai_update_kijuntanka = Properties.Settings.Default.BUZAI_UPDATE_MODE5_KIJUNTANKA,
                Buzai_update_tani = Properties.Settings.Default.BUZAI_UPDATE_MODE5_TANI,
                Buzai_update_meishotekiyocode = Properties.Settings.Default.BUZAI_UPDATE_MODE5_MEISHOTEKIYOCODE,
                Buzai_update_tanka = Properties.Settings.Default.BUZAI_UPDATE_MODE5_TANKA,
                Buzai_update_teikakeritsucode_onoff = Properties.Settings.Default.BUZAI_UPDATE_MODE5_TEIKAKERITSUCODE_ONOFF,
                Buzai_update_kohishubetsu_onoff = Properties.Settings.Default.BUZAI_UPDATE_MODE5_KOHISHUBETSU_ONOFF,
                Buzai_update_bugakari_onoff = Properties.Settings.Default.BUZAI_UPDATE_MODE5_BUGAKARI_ONOFF,
                Buzai_update_meisho_onoff = Properties.Settings.Default.BUZAI_UPDATE_MODE5_MEISHO_ONOFF,
                Buzai_update_kikaku_onoff = Properties.Settings.Default.BUZAI_UPDATE_MODE5_KIKAKU_ONOFF,
                Buzai_update_teika_onoff = Properties.Settings.Default.BUZAI_UPDATE_MODE5_TEIKA_ONOFF,
                Buzai_update_kijuntanka_onoff = Properties.Settings.Default.BUZAI_UPDATE_MODE5_KIJUNTANKA_ONOFF,
                Buzai_update_tani_onoff = Properties.Settings.Default.BUZAI_UPDATE_MODE5_TANI_ONOFF,
                Buzai_update_meishotekiyocode_onoff = Properties.Settings.Default.BUZAI_UPDATE_MODE5_MEISHOTEKIYOCODE_ONOFF,
                Buzai_update_tanka_onoff = Properties.Settings.Default.BUZAI_UPDATE_MODE5_TANKA_ONOFF,
            };
            // Fifth and last entry, position 4, Mode 5, so the list always holds exactly five
            // items.
            PrmList.Add(Mode5);
            // The concrete List is handed back as IEnumerable; values reflect what
            // Properties.Settings.Default holds at the moment of the call, so settings changed in
            // memory between calls show up in the next result.
            return PrmList;
        }
    }
}
