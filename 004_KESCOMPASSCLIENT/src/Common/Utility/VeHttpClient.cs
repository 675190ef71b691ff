/*
 * Keeps one shared HttpClient subclass and posts objects to a URL as UTF-8 JSON. While a request
 * runs, it disables an active window and shows a wait cursor, and it restores both afterwards even
 * when the request fails. A non-success status code is raised as an exception, so callers only
 * ever receive successful responses.
 */
using Newtonsoft.Json;
using System;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Input;

namespace K_ESCOMPASS_CLIENT.Common.Utility
{
    public class VeHttpClient : HttpClient
    {
        private static VeHttpClient _VeInstance;

        public static VeHttpClient Instance
        {
            get
            {
                // The instance is created on first access, and the 24-hour timeout and
                // ConnectionClose header are set only here, so every caller shares them.
                if (_VeInstance == null)
                {
                    _VeInstance = new VeHttpClient();
                    _VeInstance.Timeout = TimeSpan.FromHours(24);
                    _VeInstance.DefaultRequestHeaders.ConnectionClose = true;
                }
                return _VeInstance;
            }
        }

        /// <summary>
        /// The constructor is private, so outside code can obtain an instance only through
        /// Instance.
        /// </summary>
        private VeHttpClient()
        {
        }

        /// <summary>
        /// VE Agent用HttpPost
        /// </summary>
        public async Task<HttpResponseMessage> postAsync<Type>(Window win, string URL, Type obj)
        {
            HttpResponseMessage response;
            // The flag is true only when the window is non-null, active and already enabled, so
            // the finally block re-enables only windows that this call disabled.
            bool actiFlg = false;
            //Windowが有効フラグ
            if (win != null && win.IsActive == true)
            {
                actiFlg = win.IsEnabled;
            }
            try
            {
                if (actiFlg == true)
                {
                    System.Windows.Input.Mouse.OverrideCursor = System.Windows.Input.Cursors.Wait;
                    win.IsEnabled = false;
                }

                // Setting ExpectContinue to false sends the body at once instead of waiting for a
                // 100-Continue reply.
                this.DefaultRequestHeaders.ExpectContinue = false;
                var jsonData = JsonConvert.SerializeObject(obj);
                var contentPost = new StringContent(jsonData, Encoding.UTF8, "application/json");
                response = await this.PostAsync(URL, contentPost);

                // A non-2xx status throws here, and the finally block still restores the window
                // and cursor.
                response.EnsureSuccessStatusCode();
            }
            catch (Exception)
            {
                throw;
            }
            finally
            {
                if (actiFlg == true)
                {
                    win.IsEnabled = true;
                    System.Windows.Input.Mouse.OverrideCursor = null;
                }
            }
            return response;
        }
    }
}
