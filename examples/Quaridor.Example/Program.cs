/*
 * Checks that a request and a response message survive a DataContractSerializer round trip, the
 * way the web service sends them. Each message is written to memory, its XML is printed, and it is
 * read back into a new object. The fields are then compared, and the result sets the exit code, 0
 * for a match and 1 otherwise.
 */
using System;
using System.IO;
using System.Runtime.Serialization;
using System.Text;
using QUARIDOR.DataObject.DObject;
using QUARIDOR.DataObject.UserDataType;
using QUARIDOR.DataObject.WebService;

namespace Quaridor.Example
{
    /// <summary>
    /// Sends a request (WsHaitaStatus) and a response (WsIntData) of part 007 through
    /// DataContractSerializer, as the web service does, and prints what comes back.
    /// </summary>
    internal static class Program
    {
        /// <summary>
        /// The object returned is freshly deserialised, not the argument, so comparing its fields
        /// really tests the data contract.
        /// </summary>
        private static T RoundTrip<T>(T message)
        {
            var serializer = new DataContractSerializer(typeof(T));
            using (var stream = new MemoryStream())
            {
                serializer.WriteObject(stream, message);
                Console.WriteLine(Encoding.UTF8.GetString(stream.ToArray()));
                // The stream is rewound because ReadObject reads from the current position, which
                // is at the end after writing.
                stream.Position = 0;
                return (T)serializer.ReadObject(stream);
            }
        }

        private static int Main(string[] args)
        {
            // The building name comes from the first command-line argument, or a default. The
            // nested objects are left empty so the check is only whether they come back non-null.
            var request = new WsHaitaStatus
            {
                LoginInfo = new DObjLoginInfo(),
                BukenName = args.Length > 0 ? args[0] : "Sample building",
                HaitaStatsus = new UdtBukenHaita(),
            };
            WsHaitaStatus requestBack = RoundTrip(request);
            Console.WriteLine("WsHaitaStatus: BukenName={0}, LoginInfo={1}, HaitaStatsus={2}",
                requestBack.BukenName,
                requestBack.LoginInfo == null ? "null" : "present",
                requestBack.HaitaStatsus == null ? "null" : "present");

            // A single int field, 42, checks that a plain value keeps its number.
            WsIntData responseBack = RoundTrip(new WsIntData { data = 42 });
            Console.WriteLine("WsIntData: data={0}", responseBack.data);

            // All four checks must pass for a 0 exit code.
            bool same = requestBack.BukenName == request.BukenName && requestBack.LoginInfo != null
                && requestBack.HaitaStatsus != null && responseBack.data == 42;
            Console.WriteLine(same ? "round trip OK" : "round trip FAILED");
            return same ? 0 : 1;
        }
    }
}
