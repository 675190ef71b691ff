/*
 * Sends the client's HTTP requests to its web service through one shared HttpClient subclass
 * instance, adding identifying headers to each request and turning non-success responses into
 * exceptions. Callers get the instance through Instance; the overloads that take a window grey out
 * an active window and show a wait cursor while the request runs, then restore both in a finally
 * block. Each send builds its body through ServiceUtility and adds x-user-id, x-program-name and
 * x-com-id headers, plus an RSA-encrypted x-cloud-guid in cloud mode. Non-success responses go to
 * checkOneTimePassError, which throws a dedicated exception when the server reports a
 * one-time-password conflict. In cloud mode TLS 1.2 and a strict certificate check are set
 * process-wide through ServicePointManager.
 */
using BRATEFEN.Utility;
using K_ESCOMPASS_COMMON_LIB.Constant;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Reflection;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Input;

namespace K_ESCOMPASS_CLIENT.Common.Utility
{
    /// <summary>
    /// Eスコンパス用HTTPクライアントUtility
    /// </summary>
    partial class EsHttpClient : KHttpClient
    {
        //Eスコンパスのプログラムにて使用する公開鍵
        public const string clientToServerPublicKey = @"<RSAKeyValue><Modulus>3o4+aFYih2UtzS5xD6ZBy/Lxl+nOVkvDY/PnehnAAZV3RB0H43Cgdp5gXJPmFtXONyEr6wo4XwwXke+Yogci89hhfF3QT+IJRoWRNaTUhyLclS2LnE8knfFSoRGsSgmVgziwOFzVjU6IMmLzxDmhagg1SQzSQFJkn5hPgJX8Qmk=</Modulus><Exponent>AQAB</Exponent></RSAKeyValue>";

        //Eスコンパスのサーバにて使用する秘密鍵
        public const string serverToClientPrivateKey = @"<RSAKeyValue>PLACEHOLDER_PRIVATE_KEY</RSAKeyValue>";

        /// <summary>
        /// EsHttpClient
        /// </summary>
        private static EsHttpClient _EsInstance;

        /// <summary>
        /// Eスコンパス用HTTPクライアントUtility
        /// </summary>
        public static EsHttpClient Instance
        {
            get
            {
                // The instance is created on the first read and reused until DisposeInstance
                // clears the field; the 24-hour timeout is applied only at that creation, so a
                // later change to Timeout on the shared instance affects every caller.
                if (_EsInstance == null)
                {
                    _EsInstance = new EsHttpClient();
                    // タイムアウトを24時間に設定
                    _EsInstance.Timeout = new TimeSpan(24, 0, 0);
                }

                return EsHttpClient._EsInstance;
            }
        }

        /// <summary>
        /// ServicePointManager is static, so in cloud mode the protocol and certificate callback
        /// set here apply to every HTTP connection in the process, not only to this client.
        /// </summary>
        private EsHttpClient()
        {
            //クラウドモードか判別
            if (((App)Application.Current).isCloudMode)
            {
                // TLS1.2にプロトコルで固定する
                System.Net.ServicePointManager.SecurityProtocol = System.Net.SecurityProtocolType.Tls12;
                // 証明書の検証コールバックを設定する
                System.Net.ServicePointManager.ServerCertificateValidationCallback = OnRemoteCertificateValidationCallback;
            }
        }

        #region 関数
        /// <summary>
		/// リクエストを送信後、レスポンスを取得し自前でハンドリングを行える状態にします。
        /// WEBサーバ不正時対応
		/// </summary>
        /// <typeparam name="Type">パラメータ</typeparam>
        /// <param name="win">ウィンドウ</param>
        /// <param name="requestUri">Uri</param>
        /// <param name="obj">パラメータオブジェクト</param>
        /// <param name="methodName">呼び出し元メソッド名 (x-program-name に使う。省略時はスタックから求める)</param>
        /// <returns>レスポンス</returns>
        public async Task<HttpResponseMessage> SendRequestAsync<Type>(Window win, string requestUri, Type obj, string methodName = null)
        {
            // isChange records whether this call itself disables the window, so the finally block
            // re-enables only what it disabled; a null, inactive or already disabled window is
            // left untouched.
            bool isChange = false;

            if (win != null && win.IsActive)
            {
                isChange = win.IsEnabled;
            }

            try
            {
                if (isChange)
                {
                    //マウスカーソルを砂時計にする
                    Mouse.OverrideCursor = Cursors.Wait;
                    win.IsEnabled = false;
                }


                // Headers are added to the content object rather than to the client, so they
                // belong to this request only and do not pile up on the shared instance.
                HttpContent content = ServiceUtility.GetHttpContent<Type>(obj);

                //ユーザID設定
                content.Headers.Add("x-user-id", ((App)Application.Current).loginInfo.userId);

                //クラウドモードの場合はワンタイムパスワードユーザIDを送信
                if (((App)Application.Current).isCloudMode)
                {
                    // The one-time-password GUID is encrypted with the public key, so only a
                    // holder of the matching private key can read it; see Encrypt for the padding
                    // and size limit.
                    content.Headers.Add("x-cloud-guid", Encrypt(((App)Application.Current).OneTimePassGuid, clientToServerPublicKey));
                }

                // The frame five levels above this one is taken as the caller, so the result
                // depends on how deep the call chain is; the last dot-separated part of its type's
                // full name is used, for example "Sample.Views.OrderWindow" gives "OrderWindow".
                StackFrame sf = new StackFrame(5);
                var currentMethod = sf.GetMethod();
                var callingMain = sf.GetMethod().ReflectedType.FullName;
                var clientName = callingMain.Split('.').DefaultIfEmpty(string.Empty).LastOrDefault();

                // methodName replaces only the method part; the class part still comes from the
                // stack, so the header reads like "OrderWindow/Load".
                content.Headers.Add("x-program-name", clientName + "/" + (methodName ?? currentMethod.Name));

                // ユーザー識別IDを破棄→マイクラウドのActivateCodeを送る用に変更
                content.Headers.Add("x-com-id", ((App)Application.Current).isCloudMode ? Properties.Settings.Default.KOKYAKU_ID : Properties.Settings.Default.USER_IDENTIFICATION_ID);

                // DefaultRequestHeaders is shared by all requests of this instance; false means
                // the body is sent at once without waiting for a 100 Continue reply.
                this.DefaultRequestHeaders.ExpectContinue = false;
                HttpResponseMessage response = await this.PostAsync(requestUri, content);

                //ワンタイムパスワード認証エラー
                if (response.IsSuccessStatusCode)
                {
                    // On a success code EnsureSuccessStatusCode returns without throwing, so the
                    // response passes through unchanged.
                    response.EnsureSuccessStatusCode();                    
                }
                else
                {
                    // For a non-success code checkOneTimePassError always throws, so the return
                    // below is reached only with a success response.
                    this.checkOneTimePassError(response);
                }
                return response;
            }
            finally
            {
                // The finally block runs on exceptions as well, so the window and cursor are
                // restored even when encryption, header building or the send fails.
                if (isChange)
                {
                    win.IsEnabled = true;
                    Mouse.OverrideCursor = null;
                }
            }
        }

        /// <summary>
        /// リクエストを送信後、レスポンスを取得し自前でハンドリングを行える状態にします。
        /// WEBサーバ不正時対応 
        /// </summary>
        /// <param name="win">ウィンドウ</param>
        /// <param name="requestUri">Uri</param>
        /// <param name="stream">パラメータオブジェクト</param>
        /// <returns>レスポンス</returns>
        public async Task<HttpResponseMessage> SendRequestAsStreamAsync(Window win, string requestUri, Stream stream)
        {
            bool isChange = false;

            if (win != null && win.IsActive)
            {
                isChange = win.IsEnabled;
            }

            try
            {
                if (isChange)
                {
                    //マウスカーソルを砂時計にする
                    Mouse.OverrideCursor = Cursors.Wait;
                    win.IsEnabled = false;
                }

                // Same flow as the object overload, but the body comes from the stream through
                // ServiceUtility, and x-program-name always uses the stack-derived method name
                // because there is no methodName parameter.
                HttpContent content = ServiceUtility.GetHttpStreamContent(stream);

                //ユーザID設定
                content.Headers.Add("x-user-id", ((App)Application.Current).loginInfo.userId);

                //クラウドモードの場合はワンタイムパスワードユーザIDを送信
                if (((App)Application.Current).isCloudMode)
                {
                    content.Headers.Add("x-cloud-guid", Encrypt(((App)Application.Current).OneTimePassGuid, clientToServerPublicKey));
                }

                StackFrame sf = new StackFrame(5);
                var currentMethod = sf.GetMethod();
                var callingMain = sf.GetMethod().ReflectedType.FullName;
                var clientName = callingMain.Split('.').DefaultIfEmpty(string.Empty).LastOrDefault();

                content.Headers.Add("x-program-name", clientName + "/" + currentMethod.Name);

                // ユーザー識別IDを破棄→マイクラウドのActivateCodeを送る用に変更
                content.Headers.Add("x-com-id", ((App)Application.Current).isCloudMode ? Properties.Settings.Default.KOKYAKU_ID : Properties.Settings.Default.USER_IDENTIFICATION_ID);

                this.DefaultRequestHeaders.ExpectContinue = false;
                HttpResponseMessage response = await this.PostAsync(requestUri, content);

                //ワンタイムパスワード認証エラー
                if (response.IsSuccessStatusCode)
                {
                    response.EnsureSuccessStatusCode();
                }
                else
                {
                    // Non-success responses end in an exception here, as in the object overload.
                    this.checkOneTimePassError(response);
                }
                return response;
            }
            finally
            {
                if (isChange)
                {
                    win.IsEnabled = true;
                    Mouse.OverrideCursor = null;
                }
            }
        }

        /// <summary>
		/// リクエストを送信後、レスポンスを取得し自前でハンドリングを行える状態にします。
        /// WEBサーバ不正時対応
		/// </summary>
        /// <param name="win">ウィンドウ</param>
        /// <param name="requestUri">Uri</param>
        /// <returns>レスポンス</returns>
        public async Task<HttpResponseMessage> SendRequestAsync(Window win, string requestUri)
        {
            bool isChange = false;

            if (win != null && win.IsActive)
            {
                isChange = win.IsEnabled;
            }

            try
            {
                if (isChange)
                {
                    //マウスカーソルを砂時計にする
                    Mouse.OverrideCursor = Cursors.Wait;
                    win.IsEnabled = false;
                }

                // An empty string is serialized as the body so that a content object exists to
                // carry the per-request headers.
                HttpContent content = ServiceUtility.GetHttpContent<string>(string.Empty);

                //ユーザID設定
                content.Headers.Add("x-user-id", ((App)Application.Current).loginInfo.userId);

                //クラウドモードの場合はワンタイムパスワードユーザIDを送信
                if (((App)Application.Current).isCloudMode)
                {
                    content.Headers.Add("x-cloud-guid", Encrypt(((App)Application.Current).OneTimePassGuid, clientToServerPublicKey));
                }

                StackFrame sf = new StackFrame(5);
                var currentMethod = sf.GetMethod();
                var callingMain = sf.GetMethod().ReflectedType.FullName;
                var clientName = callingMain.Split('.').DefaultIfEmpty(string.Empty).LastOrDefault();

                content.Headers.Add("x-program-name", clientName + "/" + currentMethod.Name);

                // ユーザー識別IDを破棄→マイクラウドのActivateCodeを送る用に変更
                content.Headers.Add("x-com-id", ((App)Application.Current).isCloudMode ? Properties.Settings.Default.KOKYAKU_ID : Properties.Settings.Default.USER_IDENTIFICATION_ID);

                this.DefaultRequestHeaders.ExpectContinue = false;
                HttpResponseMessage response = await this.PostAsync(requestUri, content);

                //ワンタイムパスワード認証エラー
                if (response.IsSuccessStatusCode)
                {
                    response.EnsureSuccessStatusCode();                    
                }
                else
                {
                    this.checkOneTimePassError(response);
                }

                return response;
            }
            finally
            {
                if (isChange)
                {
                    win.IsEnabled = true;
                    Mouse.OverrideCursor = null;
                }
            }
        }

        /// <summary>
        /// リクエストを送信後、レスポンスを取得し自前でハンドリングを行える状態にします。
        /// ウィンドウを操作不可にせずに送信します。
        /// </summary>
        /// <typeparam name="Type">パラメータ</typeparam>
        /// <param name="url">Uri</param>
        /// <param name="content">パラメータオブジェクト</param>
        /// <returns>レスポンス</returns>
        public async Task<HttpResponseMessage> SendAbsoluteRequestAsync<Type>(string url, Type content)
        {
            // No window is disabled and no cursor changed, so this overload can be used without
            // any UI; otherwise the headers match the window-taking sends.
            HttpContent httpContent = ServiceUtility.GetHttpContent<Type>(content);

            //ユーザID設定
            httpContent.Headers.Add("x-user-id", ((App)Application.Current).loginInfo.userId);

            //クラウドモードの場合はワンタイムパスワードユーザIDを送信
            if (((App)Application.Current).isCloudMode)
            {
                httpContent.Headers.Add("x-cloud-guid", Encrypt(((App)Application.Current).OneTimePassGuid, clientToServerPublicKey));
            }

            StackFrame sf = new StackFrame(5);
            var currentMethod = sf.GetMethod();
            var callingMain = sf.GetMethod().ReflectedType.FullName;
            var clientName = callingMain.Split('.').DefaultIfEmpty(string.Empty).LastOrDefault();

            httpContent.Headers.Add("x-program-name", clientName + "/" + currentMethod.Name);

            // ユーザー識別IDを破棄→マイクラウドのActivateCodeを送る用に変更
            httpContent.Headers.Add("x-com-id", ((App)Application.Current).isCloudMode ? Properties.Settings.Default.KOKYAKU_ID : Properties.Settings.Default.USER_IDENTIFICATION_ID);

            this.DefaultRequestHeaders.ExpectContinue = false;
            HttpResponseMessage response = await this.PostAsync(url, httpContent);

            //ワンタイムパスワード認証エラー
            if (!response.IsSuccessStatusCode)
            {
                // Only non-success responses are checked, and those always end in an exception.
                this.checkOneTimePassError(response);
            }
            return response;
        }

        /// <summary>
        /// パラメータなしでリクエストを送信します (空文字列を送信)。ウィンドウを操作不可にしません。
        /// </summary>
        /// <param name="url">Uri</param>
        /// <returns>レスポンス</returns>
        public Task<HttpResponseMessage> SendAbsoluteRequestAsync(string url)
        {
            // Sends an empty-string body so the request still carries the same headers as the
            // generic overload.
            return this.SendAbsoluteRequestAsync<string>(url, string.Empty);
        }

        /// <summary>
        /// GET リクエストを、名前付きの内容 (マルチパート) を付けて送信します。
        /// </summary>
        /// <param name="requestUri">Uri</param>
        /// <param name="param">内容の名前と内容</param>
        /// <returns>レスポンス</returns>
        public async Task<HttpResponseMessage> SendGetAsyncWithStringContent(string requestUri, KeyValuePair<string, HttpContent> param)
        {
            // The content is a multipart form with a single part named by param.Key.
            MultipartFormDataContent content = new MultipartFormDataContent();
            content.Add(param.Value, param.Key);

            //ユーザID設定
            content.Headers.Add("x-user-id", ((App)Application.Current).loginInfo.userId);

            // GetAsync takes no body, so a GET with content is built by hand and sent through
            // SendAsync; only x-user-id is added, without the cloud GUID, program name or x-com-id
            // headers.
            HttpRequestMessage request = new HttpRequestMessage(HttpMethod.Get, requestUri) { Content = content };
            HttpResponseMessage response = await this.SendAsync(request);

            //ワンタイムパスワード認証エラー
            if (!response.IsSuccessStatusCode)
            {
                // A non-success status ends in an exception here, as in the POST helpers.
                this.checkOneTimePassError(response);
            }
            return response;
        }

        /// <summary>
        /// ワンタイムパスワード認証エラー時のエラーメッセージ操作
        /// </summary>
        /// <param name="response">HttpResponseMessage</param>
        private void checkOneTimePassError(HttpResponseMessage response)
        {
            // The x-status header decides whether the failure is checked as a service status or
            // treated as a plain HTTP error.
            var hasStatus = response.Headers.Any(x => x.Key == "x-status");

            if (!hasStatus)
            {
                // Without x-status a non-success response throws HttpRequestException here, before
                // any status parsing.
                response.EnsureSuccessStatusCode();
            }
            
            // The text from ServiceUtility.GetStatus must parse as a ONE_TIME_PASS_ERROR member
            // name or number; otherwise Enum.Parse throws ArgumentException instead of the
            // messages below.
            var isOneTimePassError = (ServiceStatusConstant.ONE_TIME_PASS_ERROR)Enum.Parse(typeof(ServiceStatusConstant.ONE_TIME_PASS_ERROR), ServiceUtility.GetStatus(response)) == ServiceStatusConstant.ONE_TIME_PASS_ERROR.ONE_TIME_PASS_ERROR;

            if (hasStatus)
            {
                if (isOneTimePassError)
                {
                    // Source is set so that callers can tell a one-time-password conflict apart
                    // from other failures by checking the exception's Source.
                    throw new Exception("同一ユーザーでログインされたため、接続が切れました。\n再起動してください。")
                    {
                        Source = "ﾜﾝﾀｲﾑﾊﾟｽﾜｰﾄﾞ認証"
                    };
                }
            }
            
            // Any other status still throws HttpRequestException; because every caller here passes
            // only non-success responses, this method always ends in an exception.
            response.EnsureSuccessStatusCode();
        }

        /// <summary>
        /// 公開鍵で文字列を暗号化します。
        /// </summary>
        /// <param name="text">暗号化する文字列</param>
        /// <param name="publickey">公開鍵</param>
        /// <returns>暗号化した文字列(Base64)</returns>
        public static string Encrypt(string text, string publickey)
        {
            // A new provider is used for each call and disposed afterwards, so no key state is
            // kept between calls.
            using (RSACryptoServiceProvider rsa = new RSACryptoServiceProvider())
            {
                // The key is read from the RSAKeyValue XML format; the public part is enough for
                // encryption.
                rsa.FromXmlString(publickey);
                byte[] data = Encoding.UTF8.GetBytes(text);
                // false selects PKCS#1 v1.5 padding rather than OAEP; the UTF-8 input must fit
                // within the modulus size minus 11 bytes, or a CryptographicException is thrown.
                data = rsa.Encrypt(data, false);
                // Base64 turns the binary ciphertext into text that can go into an HTTP header.
                return Convert.ToBase64String(data);
            }
        }

        /// <summary>
        /// リクエストを送信後、レスポンスを取得し自前でハンドリングを行える状態にします。
        /// </summary>
        /// <typeparam name="Type">パラメータ</typeparam>
        /// <param name="requestUri">Uri</param>
        /// <param name="obj">パラメータオブジェクト</param>
        /// <returns>レスポンス</returns>
        [Obsolete("Task<HttpResponseMessage> SendRequestAsync<Type>(string requestUri, Type obj, Window win)を使用してください", true)]
        new public async Task<HttpResponseMessage> SendRequestAsync<Type>(string requestUri, Type obj)
        {
            //処理は行わない
            return null;
        }

        /// <summary>
        /// リクエストを送信後、レスポンスを取得し自前でハンドリングを行える状態にします。
        /// </summary>
        /// <param name="requestUri">Uri</param>
        /// <returns>レスポンス</returns>
        [Obsolete("Task<HttpResponseMessage> SendRequestAsync(string requestUri, Window win)を使用してください", true)]
        new public async Task<HttpResponseMessage> SendRequestAsync(string requestUri)
        {
            //処理は行わない
            return null;
        }

        public void DisposeInstance()
        {
            // After disposal the field is cleared so the next Instance read builds a fresh client,
            // running the constructor and timeout setup again; calling this when no instance
            // exists throws NullReferenceException.
            EsHttpClient._EsInstance.Dispose();
            EsHttpClient._EsInstance = null;
        }

        /// <summary>
        /// Installed on the process-wide ServicePointManager, so it judges every TLS connection
        /// made after it is set.
        /// </summary>
        private bool OnRemoteCertificateValidationCallback(Object sender, System.Security.Cryptography.X509Certificates.X509Certificate certificate,
            System.Security.Cryptography.X509Certificates.X509Chain chain,
            System.Net.Security.SslPolicyErrors sslPolicyErrors)
        {
            // 検証エラーのない証明書のみ受け付ける
            return sslPolicyErrors == System.Net.Security.SslPolicyErrors.None;
        }

        /// <summary>
        /// リクエストを送信後、レスポンスを取得し自前でハンドリングを行える状態にします。
        /// </summary>
        /// <typeparam name="Type">パラメータ</typeparam>
        /// <param name="requestUri">Uri</param>
        /// <param name="obj">パラメータオブジェクト</param>
        /// <returns>レスポンス</returns>
        public async Task<HttpResponseMessage> SendCloudRequestAsync<Type>(string baseUri, string requestUri, Type obj)
        {
            // The headers here are fixed values, not the login user or a stack-derived name, and
            // no x-cloud-guid or x-com-id is sent.
            HttpContent content = ServiceUtility.GetHttpContent<Type>(obj);

            content.Headers.Add("x-user-id", "userID");

            content.Headers.Add("x-program-name", "testPg");

            // This also changes the shared default headers for later requests from this instance.
            this.DefaultRequestHeaders.ExpectContinue = false;

            // The current protocol setting is saved so that it can be put back after the request
            // outside cloud mode.
            var tsl = ServicePointManager.SecurityProtocol;
            // In cloud mode the constructor has already set TLS 1.2 and the callback, so only the
            // non-cloud case switches them temporarily here.
            if ((Application.Current as App).isCloudMode == false)
            {
                // TLS1.2にプロトコルで固定する
                System.Net.ServicePointManager.SecurityProtocol = System.Net.SecurityProtocolType.Tls12;
                // 証明書の検証コールバックを設定する
                System.Net.ServicePointManager.ServerCertificateValidationCallback = OnRemoteCertificateValidationCallback;
            }

            HttpResponseMessage response = await this.PostAsync(baseUri + requestUri, content);
            // Unlike the other sends, a failure here throws HttpRequestException directly, without
            // the one-time-password check.
            response.EnsureSuccessStatusCode();

            if ((Application.Current as App).isCloudMode == false)
            {
                // The saved protocol is put back and the callback is cleared to null rather than
                // restored, so default certificate checking applies afterwards.
                System.Net.ServicePointManager.SecurityProtocol = tsl;
                System.Net.ServicePointManager.ServerCertificateValidationCallback = null;
            }
            return response;
        }
        #endregion
    }
}
