// Stand-in for the Facebook SDK (Facebook.Unity). No Facebook server is reached: the account is
// the one named by the setting FB_FIRST_NAME (none set: the login fails), and each call answers
// with a result built from its own arguments and prints what was done.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

namespace Facebook.Unity
{
    public delegate void InitDelegate();
    public delegate void HideUnityDelegate(bool isUnityShown);
    public delegate void FacebookDelegate<T>(T result) where T : IResult;

    public enum HttpMethod { GET, POST, DELETE }

    public interface IResult
    {
        string Error { get; }
        string RawResult { get; }
        bool Cancelled { get; }
        IDictionary<string, object> ResultDictionary { get; }
    }

    public interface IGraphResult : IResult
    {
        Texture2D Texture { get; }
    }

    public interface ILoginResult : IResult { }
    public interface IShareResult : IResult { }
    public interface IAppInviteResult : IResult { }

    class Result : IGraphResult, ILoginResult, IShareResult, IAppInviteResult
    {
        public string Error { get; set; }
        public string RawResult { get; set; }
        public bool Cancelled { get; set; }
        public IDictionary<string, object> ResultDictionary { get; set; } = new Dictionary<string, object>();
        public Texture2D Texture { get; set; }
    }

    public static class FB
    {
        public static bool IsLoggedIn { get; private set; }

        static string FirstName { get { return Environment.GetEnvironmentVariable("FB_FIRST_NAME"); } }

        public static void Init(InitDelegate onInitComplete, HideUnityDelegate onHideUnity = null)
        {
            onInitComplete();
        }

        public static void LogInWithReadPermissions(IEnumerable<string> permissions, FacebookDelegate<ILoginResult> callback)
        {
            var result = new Result();
            if (string.IsNullOrEmpty(FirstName))
                result.Error = "No Facebook account (FB_FIRST_NAME is not set)";
            else
            {
                IsLoggedIn = true;
                result.RawResult = "{\"granted_permissions\":\"" + string.Join(",", permissions) + "\"}";
                Console.WriteLine("Facebook: logged in as " + FirstName);
            }
            callback(result);
        }

        /// <summary>
        /// The method is ignored, and only /me/picture and /me?fields= queries are answered, here
        /// from FB_FIRST_NAME; the real SDK sends the query to the Graph API.
        /// </summary>
        public static void API(string query, HttpMethod method, FacebookDelegate<IGraphResult> callback)
        {
            var result = new Result();
            if (!IsLoggedIn)
                result.Error = "Not logged in";
            else if (query.StartsWith("/me/picture"))
                result.Texture = new Texture2D { name = FirstName };
            else if (query.StartsWith("/me?fields="))
            {
                foreach (var field in query.Substring(11).Split(','))
                    result.ResultDictionary[field] = field == "first_name" ? FirstName : "";
                result.RawResult = "{" + string.Join(",", result.ResultDictionary.Select(f => "\"" + f.Key + "\":\"" + f.Value + "\"")) + "}";
            }
            else
                result.Error = "Unknown query " + query;
            callback(result);
        }

        /// <summary>
        /// No share dialog opens: the callback gets a success at once and is never cancelled, and
        /// the description and photo are ignored.
        /// </summary>
        public static void ShareLink(Uri contentURL, string contentTitle = "", string contentDescription = "", Uri photoURL = null, FacebookDelegate<IShareResult> callback = null)
        {
            Console.WriteLine("Facebook: shared \"" + contentTitle + "\" " + contentURL);
            if (callback != null) callback(new Result { RawResult = "{\"shared\":\"" + contentTitle + "\",\"link\":\"" + contentURL + "\"}" });
        }

        public static class Mobile
        {
            public static void AppInvite(Uri appLinkUrl, Uri previewImageUrl = null, FacebookDelegate<IAppInviteResult> callback = null)
            {
                Console.WriteLine("Facebook: invite sent with " + appLinkUrl);
                if (callback != null) callback(new Result { RawResult = "{\"invited\":\"" + appLinkUrl + "\"}" });
            }
        }
    }
}
