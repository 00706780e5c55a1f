// A small working replacement for the Bmob cloud store's Unity SDK: the query, file, response,
// exception, settings, table reading and row mapping that BmobUnity.Find is built from.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using cn.bmob.exception;
using cn.bmob.io;
using LitJson;
using UnityEngine;

namespace cn.bmob.io
{
    public class BmobQuery
    {
        internal readonly Dictionary<string, object> equalTo = new Dictionary<string, object>();

        public BmobQuery WhereEqualTo(string column, object value)
        {
            equalTo[column] = value;
            return this;
        }
    }

    public class BmobFile
    {
        public string url;
    }
}

namespace cn.bmob.response
{
    public class QueryCallbackData<T>
    {
        public List<T> results;
    }
}

namespace cn.bmob.exception
{
    public class BmobException : Exception
    {
        public BmobException(string message, Exception inner = null) : base(message, inner) { }
    }
}

namespace cn.bmob.config
{
    public static class BmobConfig
    {
        public static string DefaultFolder => Path.Combine(Application.persistentDataPath, "bmob");

        /// <summary>Each table is the JSON array of its rows in a file named after it.</summary>
        public static string TableFile(string folder, string tableName) => Path.Combine(folder, tableName + ".json");
    }
}

namespace cn.bmob.http
{
    public static class TableFile
    {
        public static IEnumerable<JsonData> Read(string path)
        {
            try
            {
                JsonData rows = JsonMapper.ToObject(File.ReadAllText(path));
                return Enumerable.Range(0, rows.Count).Select(i => rows[i]).ToList();
            }
            catch (Exception e) when (e is IOException || e is JsonException || e is InvalidOperationException)
            {
                throw new BmobException("table not readable: " + Path.GetFileNameWithoutExtension(path), e);
            }
        }
    }
}

namespace cn.bmob.tools
{
    public static class RowTools
    {
        public static bool Matches(JsonData row, BmobQuery query) => query.equalTo.All(w =>
            row.ContainsKey(w.Key) && row[w.Key] != null && row[w.Key].ToString() == Convert.ToString(w.Value));

        public static T ToObject<T>(JsonData row) => JsonMapper.ToObject<T>(row.ToJson());
    }
}
