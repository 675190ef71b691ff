/*
 * Checks that a web-service request and a response survive a write and a read through
 * DataContractSerializer with their values intact, including nested objects that must not come
 * back null.
 */
using System.IO;
using System.Runtime.Serialization;
using QUARIDOR.DataObject.DObject;
using QUARIDOR.DataObject.UserDataType;
using QUARIDOR.DataObject.WebService;
using Xunit;

namespace Tests.Quaridor
{
    public class MessageRoundTripTest
    {
        private static T RoundTrip<T>(T message)
        {
            var serializer = new DataContractSerializer(typeof(T));
            using (var stream = new MemoryStream())
            {
                serializer.WriteObject(stream, message);
                // The stream has to be rewound before reading; otherwise the reader starts at the
                // end of what was just written.
                stream.Position = 0;
                return (T)serializer.ReadObject(stream);
            }
        }

        [Fact]
        public void RequestAndResponseComeBackWithTheirValues()
        {
            WsHaitaStatus request = RoundTrip(new WsHaitaStatus
            {
                LoginInfo = new DObjLoginInfo(),
                BukenName = "B-001",
                HaitaStatsus = new UdtBukenHaita(),
            });
            WsIntData response = RoundTrip(new WsIntData { data = 7 });

            Assert.Equal("B-001", request.BukenName);
            Assert.NotNull(request.LoginInfo);
            Assert.NotNull(request.HaitaStatsus);
            Assert.Equal(7, response.data);
        }
    }
}
