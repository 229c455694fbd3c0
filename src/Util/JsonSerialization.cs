/*
 * Wraps Json.NET. One serializer writes camel-case names and dates in a fixed format, another uses
 * the library defaults, deserialization turns any failure into default(T), and two methods convert
 * between JSON and XML.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using Newtonsoft.Json.Serialization;
using System;
using System.Xml;

namespace Util
{
    public class JsonSerialization
    {
        /// <summary>
        /// 序列化
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        public static string JsonSerializationFun(object model)
        {
            IsoDateTimeConverter timeConverter = new IsoDateTimeConverter();
            JsonSerializerSettings jsonSetting = new JsonSerializerSettings()
            {
                ContractResolver = new CamelCasePropertyNamesContractResolver(),
                Converters = { timeConverter },
                DateFormatHandling = DateFormatHandling.IsoDateFormat
            };
            // The settings hold this same converter instance, so setting its format after building
            // them still applies; dates come out as year-month-day and 24-hour time with no time
            // zone.
            timeConverter.DateTimeFormat = "yyyy-MM-dd HH:mm:ss";

            return JsonConvert.SerializeObject(model, jsonSetting);
        }
        /// <summary>
        /// 序列化
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        public static string JsonSerializationFunEx(object model)
        {
            // Default settings keep property names as declared.
            return JsonConvert.SerializeObject(model);
        }


        /// <summary>
        /// 反序列化=字符转object
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="jsonString"></param>
        /// <returns></returns>
        public static T JsonDeserializationFun<T>(string jsonString)
        {
            try
            {
                return JsonConvert.DeserializeObject<T>(jsonString);
            }
            catch (Exception)
            {
                // This is null for reference types and 0 for numbers, so callers cannot tell bad
                // input from JSON that really holds null or zero.
                return default(T);
            }
        }

        /// <summary>
        /// Json转Xml
        /// </summary>
        /// <returns>XmlDocument</returns>
        public static XmlDocument Json2Xml(string json)
        {
            // The "Root" element gives JSON objects with several top-level properties the single
            // root element that XML requires.
            XmlDocument xml = JsonConvert.DeserializeXmlNode(json, "Root");
            return xml;
        }

        /// <summary>
        /// Xml转Json字符串
        /// </summary>
        /// <returns></returns>
        public static string Xml2Json(XmlNode xml)
        {
            // Passing true leaves out the root element, so output from Json2Xml comes back without
            // the "Root" wrapper.
            string jsonStr = JsonConvert.SerializeXmlNode(xml, Newtonsoft.Json.Formatting.None, true);
            return jsonStr;
        }
    }

}
