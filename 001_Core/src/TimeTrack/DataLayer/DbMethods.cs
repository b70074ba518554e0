using System;
using System.Data;
using Data;
using time.track.utils.Shared;

namespace DataLayer
{
    public class DbMethods : MainObject
    {
        public DataTable GetParameters()
        {
            return GetTable("SELECT name, value FROM [Parameters]");
        }

        private DataTable GetTable(string sql)
        {
            DataSet ds = GetFromDB(sql);
            if (ds != null && ds.Tables.Count > 0)
            {
                return ds.Tables[0];
            }
            Log.Info(sql);
            Log.Error("Error select !");
            return null;
        }
    }
}
