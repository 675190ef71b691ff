/*
 * Ties each generation-managed master kind to its own new-generation list and selected-number
 * property on VmMasterTorikomiMenu, and builds the selection logic on that mapping. Four switch
 * methods turn a MASTER_KBN into the matching *ListNew or *SelectedValue property, and any kind
 * without a case falls to the Yoso pair. AddNewItemIfNeeded puts a name into a kind's list and can
 * select it. GetSelectedNewSedaiName reads the selected entry back by number, or builds a fresh
 * entry from SedaiNameNew, or from NewYosoName for YOSO_TEIKAKE, so it never returns null. All
 * writes go through the properties' setters, so each change is announced.
 */
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel
{
    public partial class VmMasterTorikomiMenu
    {
        /// <summary>
        /// 世代を持つマスタの区分（世代管理のMASTER_KBN、予掛は26）
        /// </summary>
        public enum MASTER_KBN
        {
            /// <summary>
            /// These numbers are the master kind values of generation management.
            /// GetSelectedSedaiMasterKbn and the MASTER_KBN field of new UdtSedaiRet entries get
            /// them by casting, so changing a value here changes what those carry.
            /// </summary>
            BUZAI_TANKA = 1,
            YOTO_SEKO_BUGAKARI = 2,
            ROMU_TANKA = 5,
            ISHIKIMONO = 7,
            INJIJUN = 9,
            ISHIKI_SHUYAKU = 11,
            KAISO_HASU_CHOSEI = 12,
            KINGAI = 14,
            YAKAN = 16,
            GAIBU_BUZAI_HENKAN = 17,
            SHUMOKU = 18,
            /// <summary>
            /// YOSO_TEIKAKE has no case of its own in the switches below. It reaches the Yoso
            /// properties through the default branch, as does any int cast to MASTER_KBN that
            /// matches no member.
            /// </summary>
            YOSO_TEIKAKE = 26,
        }

        /// <summary>
        /// 取込対象マスタをすべて選択する
        /// </summary>
        public void FullCheck()
        {
            // Only the nullable IsSelected* import flags are set. The *MasterSheet flags and the
            // generation selections are left as they are. Each assignment goes through its setter,
            // so every flag announces its own change.
            IsSelectedBuzaiKaiso = true;
            IsSelectedBuzaiMeisho = true;
            IsSelectedBuzaiTekiyo = true;
            IsSelectedBuzaiDetail = true;
            IsSelectedYoto = true;
            IsSelectedSeko = true;
            IsSelectedKosuShubetsu = true;
            IsSelectedTani = true;
            IsSelectedTaniHenkan = true;
            IsSelectedBuzaiTanka = true;
            IsSelectedBuzaiIshiki = true;
            IsSelectedGaibuBuzaiHenkan = true;
            IsSelectedInjiJun = true;
            IsSelectedYotoSekoBetsuBugakari = true;
            IsSelectedYotoSekoIshiki = true;
            IsSelectedShumokuKamokuSaimoku = true;
            IsSelectedRomuTanka = true;
            IsSelectedYakanKbn = true;
            IsSelectedKingai = true;
            IsSelectedIshikiShuyaku = true;
            IsSelectedKaisoHasuChosei = true;
            IsSelectedTeikake = true;
            IsSelectedBukenGaiyoBunseki = true;
            IsSelectedGentani = true;
            IsSelectedGroup = true;
        }

        /// <summary>
        /// 区分の新規世代リストで選択中の世代（無ければnull）
        /// </summary>
        public UdtSedaiRet GetSelectedNewSedaiName(MASTER_KBN kbn)
        {
            // 選んだ新規世代、未選択なら新規世代名称（予掛は予掛の名称）
            return GetNewSedaiList(kbn)?.FirstOrDefault(x => x.SEDAI_NO == GetSelectedSedaiNo(kbn))
                ?? new UdtSedaiRet { MASTER_KBN = (int)kbn, SEDAI_NM = kbn == MASTER_KBN.YOSO_TEIKAKE ? NewYosoName : SedaiNameNew };
        }

        /// <summary>
        /// 区分の世代管理上のMASTER_KBN
        /// </summary>
        public int GetSelectedSedaiMasterKbn(MASTER_KBN kbn)
        {
            // This is a plain cast of the enum value: MASTER_KBN.KINGAI gives 14 and
            // MASTER_KBN.YOSO_TEIKAKE gives 26.
            return (int)kbn;
        }

        /// <summary>
        /// 新規世代名称が区分の新規世代リストに無ければ追加し、select が true ならそれを選択する
        /// (新規世代は番号を持たず(null)、名称で送られる。番号はすべてのマスタで一つの連番のため、サーバーが付ける)
        /// </summary>
        public Task AddNewItemIfNeeded(string sedaiNm, bool select, MASTER_KBN kbn)
        {
            // Works on a copy. A null list is treated as empty, and ToList materializes it so that
            // the RemoveAll and Add below do not touch the sequence the property currently holds.
            var list = (GetNewSedaiList(kbn) ?? Enumerable.Empty<UdtSedaiRet>()).ToList();
            // The match is on the exact, case-sensitive name. With duplicate names the first in
            // list order wins, and a null sedaiNm matches an entry whose SEDAI_NM is null.
            var item = list.FirstOrDefault(x => x.SEDAI_NM == sedaiNm);
            if (item == null)
            {
                // 番号の無い新規世代は一つだけ(前に付けた新規名称は置き換える)
                list.RemoveAll(x => x.SEDAI_NO == null);
                // Example: for a list [{SEDAI_NO 3, "A"}, {SEDAI_NO null, "B"}] and sedaiNm "C",
                // the RemoveAll above drops B and this adds C with no number, leaving [A, C].
                // SHITEN_CD takes SelectedNewShitenCd as it is at this moment and does not follow
                // later changes.
                item = new UdtSedaiRet { MASTER_KBN = (int)kbn, SEDAI_NM = sedaiNm, SEDAI_NO = null, SHITEN_CD = SelectedNewShitenCd };
                list.Add(item);
                // The list is replaced as a whole through the matching *ListNew setter rather than
                // edited in place, so the property announces the change. Each call builds a fresh
                // ObservableCollection instance.
                SetNewSedaiList(kbn, new ObservableCollection<UdtSedaiRet>(list));
            }
            // Selecting stores the item's SEDAI_NO, which is null for a newly added name.
            // GetSelectedNewSedaiName then finds that entry, because after the removal above it is
            // the only one with no number. For an existing numbered entry, its number is stored
            // instead.
            if (select)
            {
                SetSelectedSedaiNo(kbn, item.SEDAI_NO);
            }
            // Nothing is awaited. The work finishes synchronously and an already-completed task is
            // returned, so awaiting it continues at once.
            return Task.FromResult(0);
        }

        /// <summary>
        /// Returns the property's current value, which is null until something assigns it. Callers
        /// guard against that with ?. or an empty fallback.
        /// </summary>
        private IEnumerable<UdtSedaiRet> GetNewSedaiList(MASTER_KBN kbn)
        {
            switch (kbn)
            {
                case MASTER_KBN.BUZAI_TANKA: return BuzaiTankaListNew;
                case MASTER_KBN.YOTO_SEKO_BUGAKARI: return YotoSekoBetsuKakeritsuListNew;
                case MASTER_KBN.ROMU_TANKA: return RomuTankaListNew;
                case MASTER_KBN.ISHIKIMONO: return IshikiListNew;
                case MASTER_KBN.INJIJUN: return InjiJunListNew;
                case MASTER_KBN.ISHIKI_SHUYAKU: return IshikiShuyakuListNew;
                case MASTER_KBN.KAISO_HASU_CHOSEI: return KaisoHasuChoseiListNew;
                case MASTER_KBN.KINGAI: return KingaiListNew;
                case MASTER_KBN.YAKAN: return YakanKbnListNew;
                case MASTER_KBN.GAIBU_BUZAI_HENKAN: return GaibuBuzaiHenkanListNew;
                case MASTER_KBN.SHUMOKU: return ShumokuKamokuSaimokuListNew;
                // The default branch covers YOSO_TEIKAKE and any unmatched value, returning
                // YosoListNew.
                default: return YosoListNew;
            }
        }

        /// <summary>
        /// Public counterpart of GetNewSedaiList, and it must keep the same kind-to-property
        /// pairing. A kind added to one switch but not the other would be read from its own
        /// property but written to YosoListNew, or the reverse.
        /// </summary>
        public void SetNewSedaiList(MASTER_KBN kbn, IEnumerable<UdtSedaiRet> list)
        {
            switch (kbn)
            {
                case MASTER_KBN.BUZAI_TANKA: BuzaiTankaListNew = list; break;
                case MASTER_KBN.YOTO_SEKO_BUGAKARI: YotoSekoBetsuKakeritsuListNew = list; break;
                case MASTER_KBN.ROMU_TANKA: RomuTankaListNew = list; break;
                case MASTER_KBN.ISHIKIMONO: IshikiListNew = list; break;
                case MASTER_KBN.INJIJUN: InjiJunListNew = list; break;
                case MASTER_KBN.ISHIKI_SHUYAKU: IshikiShuyakuListNew = list; break;
                case MASTER_KBN.KAISO_HASU_CHOSEI: KaisoHasuChoseiListNew = list; break;
                case MASTER_KBN.KINGAI: KingaiListNew = list; break;
                case MASTER_KBN.YAKAN: YakanKbnListNew = list; break;
                case MASTER_KBN.GAIBU_BUZAI_HENKAN: GaibuBuzaiHenkanListNew = list; break;
                case MASTER_KBN.SHUMOKU: ShumokuKamokuSaimokuListNew = list; break;
                default: YosoListNew = list; break;
            }
        }

        /// <summary>
        /// Some pairings do not follow the names: KINGAI uses KingakuTaishoGaiSelectedValue, YAKAN
        /// uses YanakKbnSelectedValue, ISHIKI_SHUYAKU uses IshikiMonoShuyakuSelectedValue, and
        /// YOTO_SEKO_BUGAKARI uses YotoSekoBugakariSelectedValue.
        /// </summary>
        private int? GetSelectedSedaiNo(MASTER_KBN kbn)
        {
            switch (kbn)
            {
                case MASTER_KBN.BUZAI_TANKA: return BuzaiTankaSelectedValue;
                case MASTER_KBN.YOTO_SEKO_BUGAKARI: return YotoSekoBugakariSelectedValue;
                case MASTER_KBN.ROMU_TANKA: return RomuTankaSelectedValue;
                case MASTER_KBN.ISHIKIMONO: return IshikimonoSelectedValue;
                case MASTER_KBN.INJIJUN: return InjiJunSelectedValue;
                case MASTER_KBN.ISHIKI_SHUYAKU: return IshikiMonoShuyakuSelectedValue;
                case MASTER_KBN.KAISO_HASU_CHOSEI: return KaisoHasuChoseiSelectedValue;
                case MASTER_KBN.KINGAI: return KingakuTaishoGaiSelectedValue;
                case MASTER_KBN.YAKAN: return YanakKbnSelectedValue;
                case MASTER_KBN.GAIBU_BUZAI_HENKAN: return GaibuBuzaiHenkanSelectedValue;
                case MASTER_KBN.SHUMOKU: return ShumokuKamokuSaimokuSelectedValue;
                // The default branch returns NewYosoSelectedValue, not BaseYosoSelectedValue.
                default: return NewYosoSelectedValue;
            }
        }

        /// <summary>
        /// Mirror of GetSelectedSedaiNo. AddNewItemIfNeeded writes through this switch and
        /// GetSelectedNewSedaiName reads through the other, so the two must stay aligned case for
        /// case.
        /// </summary>
        private void SetSelectedSedaiNo(MASTER_KBN kbn, int? sedaiNo)
        {
            switch (kbn)
            {
                case MASTER_KBN.BUZAI_TANKA: BuzaiTankaSelectedValue = sedaiNo; break;
                case MASTER_KBN.YOTO_SEKO_BUGAKARI: YotoSekoBugakariSelectedValue = sedaiNo; break;
                case MASTER_KBN.ROMU_TANKA: RomuTankaSelectedValue = sedaiNo; break;
                case MASTER_KBN.ISHIKIMONO: IshikimonoSelectedValue = sedaiNo; break;
                case MASTER_KBN.INJIJUN: InjiJunSelectedValue = sedaiNo; break;
                case MASTER_KBN.ISHIKI_SHUYAKU: IshikiMonoShuyakuSelectedValue = sedaiNo; break;
                case MASTER_KBN.KAISO_HASU_CHOSEI: KaisoHasuChoseiSelectedValue = sedaiNo; break;
                case MASTER_KBN.KINGAI: KingakuTaishoGaiSelectedValue = sedaiNo; break;
                case MASTER_KBN.YAKAN: YanakKbnSelectedValue = sedaiNo; break;
                case MASTER_KBN.GAIBU_BUZAI_HENKAN: GaibuBuzaiHenkanSelectedValue = sedaiNo; break;
                case MASTER_KBN.SHUMOKU: ShumokuKamokuSaimokuSelectedValue = sedaiNo; break;
                default: NewYosoSelectedValue = sedaiNo; break;
            }
        }
    }
}
