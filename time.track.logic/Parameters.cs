using System;
using System.Data;
using System.Reflection;
using DataLayer;
using time.track.logic.Dtos;
using time.track.utils.Shared;

namespace time.track.logic
{
    public class Parameters
    {
        public ParametersDto ParametersDto { get; } = new ParametersDto();

        public Parameters(DbMethods dbMethods)
        {
            DataTable parameters = dbMethods.GetParameters();
            if (parameters == null)
            {
                return;
            }
            foreach (DataRow row in parameters.Rows)
            {
                PropertyInfo property = typeof(ParametersDto).GetProperty(row["name"].ToString());
                if (property == null || row["value"] == DBNull.Value)
                {
                    continue;
                }
                try
                {
                    Type type = Nullable.GetUnderlyingType(property.PropertyType) ?? property.PropertyType;
                    object value = type == typeof(TimeSpan) ? TimeSpan.Parse(row["value"].ToString()) : Convert.ChangeType(row["value"], type, System.Globalization.CultureInfo.InvariantCulture);
                    property.SetValue(ParametersDto, value);
                }
                catch (Exception ex)
                {
                    Log.Error("Parameter " + row["name"] + " has an invalid value: " + row["value"], ex);
                }
            }
        }
    }
}
