using System;
using System.Collections.Generic;

namespace Valrovio.DevExpressExtra
{
    /// <summary>
    /// Builds SQL WHERE clauses for schedule reports; returns an empty string when no condition
    /// applies.
    /// </summary>
    public class ScheduleReportsFilterHelper
    {
        //====================================================================================
        //the is to get the filter, ving the resources and dates as parameters
        //====================================================================================
        public static string GetFilter(string Resources,string Client, DateTime start, DateTime end)
        {
            // At most two conditions; i counts how many are filled and limits the Join.
            string[] filter=new string[2];
            string wherefilter = "";
            int i=0;
            //If Resources is not empty then add the filter.
            if (!string.IsNullOrEmpty(Resources))
            {
                List<string> resourceIds = new List<string>();
                foreach (string resourceId in Resources.Split(','))
                {
                    long id;
                    // Only entries that parse as long are kept, so no raw text from Resources
                    // reaches the SQL. Example: "3, x,7" gives "in (3,7)".
                    if (long.TryParse(resourceId.Trim(), out id))
                    {
                        resourceIds.Add(id.ToString());
                    }
                }
                // If no entry parses, this becomes "in ()", which is not valid SQL.
                filter[i++] = "isnull(appointment_resource_id,0) in ("+string.Join(",", resourceIds.ToArray())+")";    
            }
            //if value is not empty and start date is not default,then add the filter
            if (start != DateTime.MinValue)
            {
                //many to many with nonrecurrence appointment types and recurrence/occurrence with nonrecurrence appointments
                filter[i++] = "(appointment_type in (1,3,4) or (appointment_type = 0 and ( appointment_starttime < '" + end.ToString(new System.Globalization.CultureInfo("en-US")) + "' and appointment_endtime >= '" + start.ToString(new System.Globalization.CultureInfo("en-US")) + "') ))";
            }

            //if the filter array has some values,format the where caulse
            if (!string.IsNullOrEmpty(filter[0])){
                // filter[0] is set whenever any condition was added, since conditions fill from
                // index 0 upward.
                wherefilter = "where "+string.Join(" and ", filter, 0, i);
            }

            return wherefilter;
        }

        //====================================================================================
        //the is to get the filter, ving the appointment guid and dates as parameters
        //====================================================================================
        public static string GetFilter(string appointment_guid, DateTime start, DateTime end)
        {
            // Only one condition is ever added; start and end are not used by this overload.
            string[] filter = new string[3];
            string wherefilter = "";
            int i = 0;

            if (!string.IsNullOrEmpty(appointment_guid))
            {
                // Single quotes are doubled so the value stays inside the SQL string literal.
                filter[i++] = string.Format("appointment_guid = '{0}'",  appointment_guid.Replace("'", "''"));
            }

            //if the filter array has some values,format the where caulse
            if (!string.IsNullOrEmpty(filter[0]))
            {
                wherefilter = "where " + string.Join(" and ", filter, 0, i);
            }

            return wherefilter;
        }
    }
}
