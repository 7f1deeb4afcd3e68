/*
 * Calls two JSON endpoints on a local HTTP service at port 1280 and returns their string results.
 * GetText reads the reply to a GET request, while RepeatText wraps its argument in a JSON object,
 * merges it into an empty object with CombineJson and posts it. Both methods share one static
 * serializer to encode requests and decode replies.
 */
using System;
using System.Text;
using System.Net;
using System.IO;
using System.Web;
using System.Web.Script.Serialization;

namespace ContractEndPoint
{
    public class MvcProxy
    {
        //
        // Serializer that is used to convert objects <-> JSON strings
        private static readonly JavaScriptSerializer jsonSer =
            new JavaScriptSerializer();

        //
        // stub to acess the JSON Web Service 
        public string GetText()
        {
            string returnArg = null;
            using (WebClient downloader = new WebClient())
            {
                downloader.Headers.Add("Content-Type", "application/json");
                using (Stream stream = downloader.OpenRead(
                           "http://localhost:1280" +
                           "/Mvc/GetText"))
                {
                    StreamReader reader = new StreamReader(stream);
                    // The response body must be a JSON string literal to deserialize into a
                    // string.
                    returnArg = jsonSer.Deserialize<string>
                        (reader.ReadToEnd());
                }
            }
            return returnArg;
        }

        //
        //  stub with parameters to access JSON Web Service 
        public string RepeatText(string text)
        {
            string returnArg = null;
            using (WebClient uploader = new WebClient())
            {
                uploader.Headers.Add("Content-Type", "application/json");
                // The anonymous type's property name becomes the JSON key, giving {"text":...}.
                string args = jsonSer.Serialize(new { text = text });
                returnArg = jsonSer.Deserialize<string>
                    (uploader.UploadString("http://localhost:1280" + "/Mvc/RepeatText", CombineJson("{}"
                    , args)));
            }
            return returnArg;
        }

        /// <summary>
        /// Each input must be a JSON object starting with '{' and ending with '}'; for "{}" and
        /// {"text":"hi"} the result is {"text":"hi"}, and later objects are joined with ", ".
        /// </summary>
        private string CombineJson(string jsonObj, params string[] jsonObjs)
        {
            string combinedJson = jsonObj;
            for (int i = 0; i < jsonObjs.Length; i++)
            {
                // Drops the closing brace, then appends the next object's members after its
                // opening brace.
                combinedJson = combinedJson.Substring(0, combinedJson.Length - 1) +
                    (combinedJson.Equals("{}") ? jsonObjs[i].Substring(1) : ", " + jsonObjs[i].Substring(1));
            }
            return combinedJson;
        }

        private Encoding ParseEncoding(string value)
        {
            Encoding e = null;
            // Matching is exact and case-sensitive; an unknown name returns null.
            switch (value)
            {
                case "utf-7": e = Encoding.UTF7; break;
                case "utf-8": e = Encoding.UTF8; break;
                case "utf-32": e = Encoding.UTF32; break;
                case "ascii": e = Encoding.ASCII; break;
                case "unicode": e = Encoding.Unicode; break;
                default: break;
            }
            return e;
        }
    }
}
