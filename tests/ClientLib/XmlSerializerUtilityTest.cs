/*
 * Round-trips objects through XmlSerializerUtility: a data object holding a null decimal, then a
 * generic list. It also checks that XML of another type is refused.
 */
using System;
using System.Collections.Generic;
using K_ESCOMPASS_CLIENT_LIB.Utility;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using Xunit;

namespace Tests.ClientLib
{
    public class XmlSerializerUtilityTest
    {
        [Fact]
        public void ObjectsGoToXmlAndBack()
        {
            var detail = new UdtMstHasuKbnDetail { HASU_CHOSEI_CD = "千円", HANI_MIN = 0.5m, HANI_MAX = null, YUKO_KETA_NUM = 4, MARUME_KBN = 2 };

            string xml = XmlSerializerUtility.InstanceToString(detail);
            var back = XmlSerializerUtility.StringToInstance<UdtMstHasuKbnDetail>(xml);

            // The declaration must name utf-8.
            Assert.StartsWith("<?xml version=\"1.0\" encoding=\"utf-8\"?>", xml);
            Assert.Equal("千円", back.HASU_CHOSEI_CD);
            Assert.Equal(0.5m, back.HANI_MIN);
            // A null HANI_MAX must stay null on the way back, not become 0.
            Assert.Null(back.HANI_MAX);
            Assert.Equal(4, back.YUKO_KETA_NUM);

            string list = XmlSerializerUtility.InstanceToString(new List<int> { 3, 1, 2 });
            // The list's order must survive the round trip.
            Assert.Equal(new List<int> { 3, 1, 2 }, XmlSerializerUtility.StringToInstance<List<int>>(list));

            // Reading the detail's XML as List<int> must throw InvalidOperationException rather
            // than return an empty list.
            Assert.Throws<InvalidOperationException>(() => XmlSerializerUtility.StringToInstance<List<int>>(xml));
        }
    }
}
