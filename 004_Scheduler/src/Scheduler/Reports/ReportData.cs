using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using DevExpress.XtraReports.UI;
using Valrovio.DevExpressExtra;

namespace Scheduler
{
    /// <summary>
    /// What the reports share: reading their rows from the database and laying out their bands
    /// (a title, column captions, an optional group header and a detail line of bound labels).
    /// </summary>
    internal static class ReportData
    {
        /// <summary>Appointments with their resource, client, status and label names.</summary>
        private const string ScheduleSelect = "SELECT appointment.*, resource.resource_name, client.client_name, client.client_homephone, client.client_workphone, status.status_displayname, label.label_displayname FROM appointment LEFT OUTER JOIN resource ON appointment.appointment_resource_id = resource.resource_id LEFT OUTER JOIN client ON appointment.appointment_client_id = client.client_id LEFT OUTER JOIN status ON appointment.appointment_status_id = status.status_id LEFT OUTER JOIN label ON appointment.appointment_label_id = label.label_id ";

        /// <summary>
        /// The appointments of the resources (ids separated by commas; 0 is "no resource") in the date
        /// range [start, end), of one client when clientId is given.
        /// </summary>
        public static DataTable Schedule(string resources, string clientId, DateTime start, DateTime end)
        {
            string where = ScheduleReportsFilterHelper.GetFilter(resources, clientId, start, end);
            List<SqlParameter> parameters = new List<SqlParameter>();
            if (!string.IsNullOrEmpty(clientId))
            {
                where += (where.Length == 0 ? "where " : " and ") + "appointment_client_id = @clientId";
                parameters.Add(new SqlParameter("@clientId", int.Parse(clientId)));
            }
            return Select(ScheduleSelect + where, parameters.ToArray());
        }

        /// <summary>The appointment with this guid.</summary>
        public static DataTable Schedule(string appointmentGuid, DateTime start, DateTime end)
        {
            return Select(ScheduleSelect + ScheduleReportsFilterHelper.GetFilter(appointmentGuid, start, end));
        }

        public static DataTable Select(string sql, params SqlParameter[] parameters)
        {
            DataTable table = new DataTable("Report");
            using (SqlConnection connection = new SqlConnection(Globals.Gl.ConnectionString))
            using (SqlDataAdapter adapter = new SqlDataAdapter(sql, connection))
            {
                adapter.SelectCommand.Parameters.AddRange(parameters);
                adapter.Fill(table);
            }
            return table;
        }

        /// <summary>
        /// Bands of a report: a title, the column captions, a header line per value of groupField
        /// (none when null) and a detail line per row with a label bound to each field, in order of
        /// sortField.
        /// </summary>
        public static void Layout(XtraReport report, DataTable data, string title, string groupField, string sortField, params string[] fieldsAndCaptions)
        {
            report.DataSource = data;
            report.DisplayName = title;
            ReportHeaderBand header = new ReportHeaderBand();
            header.Controls.Add(new XRLabel { Text = title, Font = new Font("Tahoma", 14f, FontStyle.Bold) });
            PageHeaderBand captions = new PageHeaderBand();
            DetailBand detail = new DetailBand();
            for (int i = 0, x = groupField == null ? 0 : 14; i < fieldsAndCaptions.Length; i += 2, x += 140)
            {
                captions.Controls.Add(new XRLabel { Text = fieldsAndCaptions[i + 1], Location = new Point(x, 0) });
                XRLabel value = new XRLabel { Location = new Point(x, 0) };
                value.DataBindings.Add("Text", null, fieldsAndCaptions[i], data.Columns[fieldsAndCaptions[i]].DataType == typeof(DateTime) ? "{0:g}" : null);
                detail.Controls.Add(value);
            }
            if (sortField != null) detail.SortFields.Add(new GroupField(sortField, XRColumnSortOrder.Ascending));
            report.Bands.AddRange(new Band[] { header, captions, detail });
            if (groupField != null)
            {
                GroupHeaderBand group = new GroupHeaderBand();
                group.GroupFields.Add(new GroupField(groupField, XRColumnSortOrder.Ascending));
                XRLabel groupLabel = new XRLabel { Font = new Font("Tahoma", 10f, FontStyle.Bold) };
                groupLabel.DataBindings.Add("Text", null, groupField);
                group.Controls.Add(groupLabel);
                report.Bands.Add(group);
            }
        }
    }
}
