// A small working replacement for the Bmob cloud store's Unity SDK: tables are JSON files in a
// folder on this machine, and a query returns the rows that match, mapped with LitJson.
using System.Linq;
using cn.bmob.config;
using cn.bmob.exception;
using cn.bmob.http;
using cn.bmob.io;
using cn.bmob.response;
using cn.bmob.tools;
using UnityEngine;

namespace cn.bmob.api
{
    public delegate void BmobCallback<T>(T response, BmobException exception);

    public class BmobUnity : MonoBehaviour
    {
        /// <summary>The folder that holds the tables, one file each.</summary>
        public string DataFolder = BmobConfig.DefaultFolder;

        /// <summary>Calls back with the rows of the table that match the query, or with the
        /// exception when the table can't be read.</summary>
        public void Find<T>(string tableName, BmobQuery query, BmobCallback<QueryCallbackData<T>> callback)
        {
            QueryCallbackData<T> response;
            try
            {
                response = new QueryCallbackData<T>
                {
                    results = TableFile.Read(BmobConfig.TableFile(DataFolder, tableName))
                        .Where(row => RowTools.Matches(row, query)).Select(RowTools.ToObject<T>).ToList()
                };
            }
            catch (BmobException e)
            {
                callback(null, e);
                return;
            }
            callback(response, null);
        }
    }
}
