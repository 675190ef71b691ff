using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using BRATEFEN.Utility;
using SYMETEC_KBL_LIB;
using Xunit;

namespace Tests.Start
{
    /// <summary>
    /// The program's start as App runs it: the HASP check, then the KBL licence client against the
    /// KBL server stand-in (stubs/KBLServer), which refuses.
    /// </summary>
    // The program's settings and configuration are read by one test at a time.
    [Collection("Start")]
    public class StartTest : IDisposable
    {
        private readonly Process server;

        public StartTest()
        {
            int port;
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            var prefix = "http://localhost:" + port + "/kbl/";

            var exe = FindServer();
            var mono = Type.GetType("Mono.Runtime") != null;
            this.server = Process.Start(new ProcessStartInfo(mono ? "mono" : exe, (mono ? "\"" + exe + "\" " : "") + prefix)
            {
                UseShellExecute = false,
                RedirectStandardOutput = true,
            });
            // The stand-in prints its first line once it listens.
            Assert.Contains("listening", this.server.StandardOutput.ReadLine());
            KblSetting.ServerUrl = prefix;
        }

        public void Dispose()
        {
            KblSetting.ServerUrl = null;
            if (!this.server.HasExited)
            {
                this.server.Kill();
            }
            this.server.Dispose();
        }

        private static string FindServer()
        {
            for (var dir = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory); dir != null; dir = dir.Parent)
            {
                var exe = Path.Combine(dir.FullName, "stubs", "KBLServer", "bin", "Debug", "net48", "KBLServer.exe");
                if (File.Exists(exe))
                {
                    return exe;
                }
            }
            throw new FileNotFoundException("stubs/KBLServer is not built");
        }

        [Fact]
        public void StartIsRefusedWithoutAKeyAndWithoutALicence()
        {
            // App: HaspUtility.HaspCheckNoMsg() == false, so the KBL login decides.
            Assert.False(HaspUtility.HaspCheckNoMsg());

            var login = new Login(new List<string>() { "YOUR_KBL_APP_CODE_ES" }, "client", "password",
                string.Empty, string.Empty, string.Empty, Login.AUTH_TARGET.USER, false);
            Assert.False(login.InquireKBL(Login.CERTIFICATION_MODE.START));
            Assert.False(login.Result);
            // The refusal is the server's answer, not a failed connection.
            Assert.EndsWith("refused", this.server.StandardOutput.ReadLine());

            var userLogin = new Auth_User_Login(new List<string>() { "YOUR_KBL_APP_CODE_ES" }, "kokyaku", "user", "password");
            Assert.False(userLogin.InquireKBL(Auth_User_Login.CERTIFICATION_MODE.START));
            Assert.False(userLogin.Result);
            Assert.EndsWith("refused", this.server.StandardOutput.ReadLine());
        }
    }
}
