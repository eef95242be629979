using System;

namespace aldevo
{
    public static class MainActivity_MVVM
    {
        /// <summary>
        /// API urls go to the host named by the API_SERVER environment variable, with the same path
        /// and query; without it they stay as written.
        /// </summary>
        public static class URLSource
        {
            public static string Api(string url)
            {
                string server = Environment.GetEnvironmentVariable("API_SERVER");
                if (string.IsNullOrEmpty(server))
                    return url;
                int path = url.IndexOf('/', url.IndexOf("://") + 3);
                return server.TrimEnd('/') + (path < 0 ? "/" : url.Substring(path));
            }
        }
    }
}
