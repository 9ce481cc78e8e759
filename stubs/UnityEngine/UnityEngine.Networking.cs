// Stands in for the Unity engine: networking part (namespace UnityEngine.Networking).
// This is not Unity's code; it was written from the calls made in src/ so that src/ compiles and runs outside Unity.
using System;
using System.IO;
using System.Net;
using System.Text;

namespace UnityEngine.Networking
{
    public class DownloadHandler
    {
        internal DownloadHandler()
        {
        }

        public string text { get; internal set; } = "";
    }

    public class UnityWebRequest : IDisposable
    {
        public enum Result
        {
            InProgress,
            Success,
            ConnectionError,
            ProtocolError
        }

        private readonly string uri;

        private UnityWebRequest(string uri)
        {
            this.uri = uri;
        }

        public int timeout { get; set; }
        public bool isDone { get; private set; }
        public Result result { get; private set; } = Result.InProgress;
        public string error { get; private set; }
        public DownloadHandler downloadHandler { get; } = new DownloadHandler();

        public static UnityWebRequest Get(string uri)
        {
            return new UnityWebRequest(uri);
        }

        // Synchronous: the request is complete when this returns.
        public void SendWebRequest()
        {
            try
            {
                WebRequest request = WebRequest.Create(uri);
                if (timeout > 0)
                {
                    request.Timeout = timeout * 1000;
                }
                using (WebResponse response = request.GetResponse())
                {
                    downloadHandler.text = ReadBody(response);
                }
                result = Result.Success;
            }
            catch (WebException e) when (e.Response is HttpWebResponse)
            {
                HttpWebResponse response = (HttpWebResponse)e.Response;
                // This stub leaves downloadHandler.text empty on an HTTP error status, unlike
                // Unity, which still receives the response body there.
                result = Result.ProtocolError;
                error = "HTTP/1.1 " + (int)response.StatusCode + " " + response.StatusDescription;
            }
            catch (Exception e) when (e is WebException || e is IOException || e is UnauthorizedAccessException
                || e is NotSupportedException || e is UriFormatException || e is System.Security.SecurityException)
            {
                result = Result.ConnectionError;
                error = "Cannot connect to destination host";
            }
            finally
            {
                isDone = true;
            }
        }

        // The stand-in holds no native resources; the response is closed in SendWebRequest.
        public void Dispose()
        {
        }

        private static string ReadBody(WebResponse response)
        {
            using (Stream stream = response.GetResponseStream())
            using (StreamReader reader = new StreamReader(stream, Encoding.UTF8))
            {
                return reader.ReadToEnd();
            }
        }
    }
}
