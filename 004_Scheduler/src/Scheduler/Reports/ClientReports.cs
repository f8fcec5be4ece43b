using System;
using System.Collections.Generic;
using System.Data;
using DevExpress.XtraReports.UI;

namespace Scheduler
{
    /// <summary>Every client with its contact details, by name.</summary>
    public class rptClientListDetail : XtraReport
    {
        public rptClientListDetail()
        {
            ReportData.Layout(this, ReportData.Select("SELECT * FROM client"), "Client List", null, "client_name",
                "client_name", "Name", "client_companyname", "Company", "client_address", "Address", "client_city", "City", "client_homephone", "Home Phone",
                "client_workphone", "Work Phone", "client_mobilephone", "Mobile Phone", "client_emailaddress", "E-mail");
        }
    }

    /// <summary>Clients' birthdays in calendar order; those of the given clients falling in a date range.</summary>
    public class rptClientBirthdayList : XtraReport
    {
        public rptClientBirthdayList()
        {
            Layout(Birthdays(null, DateTime.MinValue, DateTime.MaxValue));
        }

        /// <param name="clientIds">Client ids separated by commas; empty for every client.</param>
        /// <param name="start">First day of the range.</param>
        /// <param name="end">Last day of the range (included).</param>
        public rptClientBirthdayList(string clientIds, DateTime start, DateTime end)
        {
            Layout(Birthdays(clientIds, start.Date, end.Date));
        }

        private void Layout(DataTable data)
        {
            ReportData.Layout(this, data, "Client Birthdays", null, "client_birthday",
                "client_birthdate", "Birth Date", "client_name", "Name", "client_homephone", "Home Phone", "client_workphone", "Work Phone", "client_emailaddress", "E-mail");
        }

        /// <summary>The clients with a birth date whose birthday (month and day) falls in [start, end]; client_birthday orders them by month and day.</summary>
        private static DataTable Birthdays(string clientIds, DateTime start, DateTime end)
        {
            DataTable clients = ReportData.Select("SELECT * FROM client WHERE client_birthdate IS NOT NULL");
            clients.Columns.Add("client_birthday", typeof(int));
            List<string> ids = new List<string>();
            if (!string.IsNullOrEmpty(clientIds))
                foreach (string id in clientIds.Split(',')) ids.Add(id.Trim());
            foreach (DataRow row in clients.Select())
            {
                DateTime birthdate = (DateTime)row["client_birthdate"];
                if ((ids.Count > 0 && !ids.Contains(Convert.ToString(row["client_id"]))) || !HasBirthdayIn(birthdate, start, end))
                {
                    row.Delete();
                    continue;
                }
                row["client_birthday"] = birthdate.Month * 100 + birthdate.Day;
            }
            clients.AcceptChanges();
            return clients;
        }

        private static bool HasBirthdayIn(DateTime birthdate, DateTime start, DateTime end)
        {
            if (start == DateTime.MinValue && end == DateTime.MaxValue) return true;
            for (int year = start.Year; year <= end.Year; year++)
            {
                int day = Math.Min(birthdate.Day, DateTime.DaysInMonth(year, birthdate.Month));
                DateTime birthday = new DateTime(year, birthdate.Month, day);
                if (birthday >= start && birthday <= end) return true;
            }
            return false;
        }
    }
}
