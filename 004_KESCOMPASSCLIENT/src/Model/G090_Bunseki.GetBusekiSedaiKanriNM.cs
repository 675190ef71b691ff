/*
 * Builds a map from a slot number to the string that readSedaiKanriNM returns for the buken info
 * fetched for each numbered field of a subject. Each non-null number is packed into a
 * UdtBunsekiParam and passed to getBukenInf, whose result is handed straight to readSedaiKanriNM.
 * Each lookup is awaited before the next one begins, so they never overlap. Keys 1 to 10 follow
 * BUKEN_01_NO to BUKEN_10_NO and key 12 follows BUKEN_NO. A null number stores null under its key,
 * so every completed call returns the same eleven keys.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;

using Infragistics.Windows.Ribbon;
using System.Windows.Media.Effects;
using BRATEFEN;

using System.Windows.Interop;
using Microsoft.VisualBasic;

using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using System.Threading.Tasks;

namespace K_ESCOMPASS_CLIENT.Model
{
    public partial class G090_Bunseki
    {
        /// <summary>
        /// busekiSubject must not be null, or the first field access throws. An exception from
        /// getBukenInf or readSedaiKanriNM propagates out, and no partly filled dictionary is
        /// returned.
        /// </summary>
        public static async Task<Dictionary<int, string>> getBusekiSedaiKanriNM(UdtBusekiSubject busekiSubject)
        {
            // A new dictionary is built for each call, and each key is added exactly once, so Add
            // never hits a duplicate key.
            Dictionary<int, string> dicBusekiSedaiKanriNM = new Dictionary<int, string>();

            // Only null skips the lookup. Any other value is sent to getBukenInf unchanged.
            if (busekiSubject.BUKEN_01_NO != null) {
                // A fresh param is made for each slot, so nothing set for one lookup carries into
                // the next. Only BUKEN_NO is set, and all other properties keep their defaults.
                var param = new UdtBunsekiParam();
                param.BUKEN_NO = busekiSubject.BUKEN_01_NO;
                UdtBukenInf inf = await getBukenInf(param);
                // Whatever readSedaiKanriNM returns, including null, is stored as is, so a null
                // value does not by itself show that the slot was empty.
                string businfKanriNM = await readSedaiKanriNM(inf);
                dicBusekiSedaiKanriNM.Add(1, businfKanriNM);
            }
            else {
                // The null placeholder keeps key 1 present, so callers can index it without a
                // KeyNotFoundException.
                dicBusekiSedaiKanriNM.Add(1, null);
            }

            // Slots 2 to 10 repeat the same steps in order. With all ten numbered fields set, the
            // method awaits ten lookups one after another before reaching BUKEN_NO.
            if (busekiSubject.BUKEN_02_NO != null) {
                var param = new UdtBunsekiParam();
                param.BUKEN_NO = busekiSubject.BUKEN_02_NO;
                UdtBukenInf inf = await getBukenInf(param);
                string businfKanriNM = await readSedaiKanriNM(inf);
                dicBusekiSedaiKanriNM.Add(2, businfKanriNM);
            }
            else {
                dicBusekiSedaiKanriNM.Add(2, null);
            }
            if (busekiSubject.BUKEN_03_NO != null) {
                var param = new UdtBunsekiParam();
                param.BUKEN_NO = busekiSubject.BUKEN_03_NO;
                UdtBukenInf inf = await getBukenInf(param);
                string businfKanriNM = await readSedaiKanriNM(inf);
                dicBusekiSedaiKanriNM.Add(3, businfKanriNM);
            }
            else {
                dicBusekiSedaiKanriNM.Add(3, null);
            }
            if (busekiSubject.BUKEN_04_NO != null) {
                var param = new UdtBunsekiParam();
                param.BUKEN_NO = busekiSubject.BUKEN_04_NO;
                UdtBukenInf inf = await getBukenInf(param);
                string businfKanriNM = await readSedaiKanriNM(inf);
                dicBusekiSedaiKanriNM.Add(4, businfKanriNM);
            }
            else {
                dicBusekiSedaiKanriNM.Add(4, null);
            }
            if (busekiSubject.BUKEN_05_NO != null) {
                var param = new UdtBunsekiParam();
                param.BUKEN_NO = busekiSubject.BUKEN_05_NO;
                UdtBukenInf inf = await getBukenInf(param);
                string businfKanriNM = await readSedaiKanriNM(inf);
                dicBusekiSedaiKanriNM.Add(5, businfKanriNM);
            }
            else {
                dicBusekiSedaiKanriNM.Add(5, null);
            }
            if (busekiSubject.BUKEN_06_NO != null) {
                var param = new UdtBunsekiParam();
                param.BUKEN_NO = busekiSubject.BUKEN_06_NO;
                UdtBukenInf inf = await getBukenInf(param);
                string businfKanriNM = await readSedaiKanriNM(inf);
                dicBusekiSedaiKanriNM.Add(6, businfKanriNM);
            }
            else {
                dicBusekiSedaiKanriNM.Add(6, null);
            }
            if (busekiSubject.BUKEN_07_NO != null) {
                var param = new UdtBunsekiParam();
                param.BUKEN_NO = busekiSubject.BUKEN_07_NO;
                UdtBukenInf inf = await getBukenInf(param);
                string businfKanriNM = await readSedaiKanriNM(inf);
                dicBusekiSedaiKanriNM.Add(7, businfKanriNM);
            }
            else {
                dicBusekiSedaiKanriNM.Add(7, null);
            }
            if (busekiSubject.BUKEN_08_NO != null) {
                var param = new UdtBunsekiParam();
                param.BUKEN_NO = busekiSubject.BUKEN_08_NO;
                UdtBukenInf inf = await getBukenInf(param);
                string businfKanriNM = await readSedaiKanriNM(inf);
                dicBusekiSedaiKanriNM.Add(8, businfKanriNM);
            }
            else {
                dicBusekiSedaiKanriNM.Add(8, null);
            }
            if (busekiSubject.BUKEN_09_NO != null) {
                var param = new UdtBunsekiParam();
                param.BUKEN_NO = busekiSubject.BUKEN_09_NO;
                UdtBukenInf inf = await getBukenInf(param);
                string businfKanriNM = await readSedaiKanriNM(inf);
                dicBusekiSedaiKanriNM.Add(9, businfKanriNM);
            }
            else {
                dicBusekiSedaiKanriNM.Add(9, null);
            }
            if (busekiSubject.BUKEN_10_NO != null) {
                var param = new UdtBunsekiParam();
                param.BUKEN_NO = busekiSubject.BUKEN_10_NO;
                UdtBukenInf inf = await getBukenInf(param);
                string businfKanriNM = await readSedaiKanriNM(inf);
                dicBusekiSedaiKanriNM.Add(10, businfKanriNM);
            }
            else {
                dicBusekiSedaiKanriNM.Add(10, null);
            }
            // BUKEN_NO goes under key 12, and key 11 is never added, so indexing 11 throws. For
            // example, a subject with only BUKEN_03_NO and BUKEN_NO set gives a name under keys 3
            // and 12 and null under 1, 2 and 4 to 10.
            if (busekiSubject.BUKEN_NO != null) {
                var param = new UdtBunsekiParam();
                param.BUKEN_NO = busekiSubject.BUKEN_NO;
                UdtBukenInf inf = await getBukenInf(param);
                string businfKanriNM = await readSedaiKanriNM(inf);
                dicBusekiSedaiKanriNM.Add(12, businfKanriNM);
            }
            else {
                dicBusekiSedaiKanriNM.Add(12, null);
            }

            return dicBusekiSedaiKanriNM;
        }
    }
}
