// Stand-in for AxInetCtlsObjects.AxInet, the wrapper of Microsoft's Internet Transfer ActiveX
// control. There is no COM on this machine, so this plain control fetches the page over HTTP with
// WebClient (which honours the http_proxy environment variable under Mono).
using System;
using System.ComponentModel;
using System.Net;
using System.Windows.Forms;

namespace AxInetCtlsObjects
{
    public class AxInet : Control, ISupportInitialize
    {
        /// <summary>
        /// The control's saved state from the form's resources; nothing here reads it, and it may
        /// be null.
        /// </summary>
        public AxHost.State OcxState { get; set; }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }

        /// <summary>
        /// Returns the text of the page at url, or null when no connection can be made. A timeout
        /// throws TimeoutException; any other failure throws its WebException.
        /// </summary>
        public object OpenURL(string url, object dataType)
        {
            try
            {
                using (WebClient client = new WebClient())
                {
                    return client.DownloadString(url);
                }
            }
            catch (WebException ex)
            {
                switch (ex.Status)
                {
                    case WebExceptionStatus.ConnectFailure:
                    case WebExceptionStatus.NameResolutionFailure:
                    case WebExceptionStatus.ProxyNameResolutionFailure:
                        return null;
                    case WebExceptionStatus.Timeout:
                        throw new TimeoutException(ex.Message, ex);
                    default:
                        throw;
                }
            }
        }
    }
}
