/*
 * Builds six report classes that differ only in title, grouping column and shown columns. Every
 * constructor gets its rows from ReportData.Schedule and hands them, with a title, to
 * ReportData.Layout. After the title, each Layout call passes a column that matches the class's
 * grouping (null where rows run in time order), then appointment_starttime, then column names each
 * followed by their caption. The column names must exist in the rows that Schedule returns.
 */
using System;
using DevExpress.XtraReports.UI;

namespace Scheduler
{
    /// <summary>Appointments grouped by resource.</summary>
    public class rptSchedulebyResource : XtraReport
    {
        /// <summary>
        /// Groups on resource_name and shows start, end, subject, client and status for each
        /// appointment.
        /// </summary>
        public rptSchedulebyResource(string resources, string clientId, DateTime start, DateTime end)
        {
            ReportData.Layout(this, ReportData.Schedule(resources, clientId, start, end), "Schedule by Resource", "resource_name", "appointment_starttime",
                "appointment_starttime", "Start", "appointment_endtime", "End", "appointment_subject", "Subject", "client_name", "Client", "status_displayname", "Status");
        }
    }

    /// <summary>Appointments grouped by resource, with their details.</summary>
    public class rptSchedulebyResourceDetail : XtraReport
    {
        /// <summary>
        /// Same grouping as the summary report, with location, label and description added.
        /// </summary>
        public rptSchedulebyResourceDetail(string resources, string clientId, DateTime start, DateTime end)
        {
            ReportData.Layout(this, ReportData.Schedule(resources, clientId, start, end), "Schedule by Resource (Detail)", "resource_name", "appointment_starttime",
                "appointment_starttime", "Start", "appointment_endtime", "End", "appointment_subject", "Subject", "client_name", "Client", "appointment_location", "Location",
                "status_displayname", "Status", "label_displayname", "Label", "appointment_description", "Description");
        }
    }

    /// <summary>Appointments grouped by client.</summary>
    public class rptScheduleByClient : XtraReport
    {
        /// <summary>
        /// Groups on client_name and shows the resource instead of the client.
        /// </summary>
        public rptScheduleByClient(string resources, string clientId, DateTime start, DateTime end)
        {
            ReportData.Layout(this, ReportData.Schedule(resources, clientId, start, end), "Schedule by Client", "client_name", "appointment_starttime",
                "appointment_starttime", "Start", "appointment_endtime", "End", "appointment_subject", "Subject", "resource_name", "Resource", "status_displayname", "Status");
        }
    }

    /// <summary>Appointments grouped by client, with their details; also one appointment by its guid.</summary>
    public class rptScheduleByClientDetail : XtraReport
    {
        /// <summary>
        /// Both constructors share Layout, so the report shows the same columns whether it filters
        /// by resources and client or by one appointment.
        /// </summary>
        public rptScheduleByClientDetail(string resources, string clientId, DateTime start, DateTime end)
        {
            Layout(ReportData.Schedule(resources, clientId, start, end));
        }

        /// <summary>
        /// This overload takes a guid instead of a resource list and client id, and calls the
        /// three-argument Schedule overload.
        /// </summary>
        public rptScheduleByClientDetail(string appointmentGuid, DateTime start, DateTime end)
        {
            Layout(ReportData.Schedule(appointmentGuid, start, end));
        }

        /// <summary>
        /// Besides the appointment fields, this detail report also shows the client's home and work
        /// phone numbers.
        /// </summary>
        private void Layout(System.Data.DataTable data)
        {
            ReportData.Layout(this, data, "Schedule by Client (Detail)", "client_name", "appointment_starttime",
                "appointment_starttime", "Start", "appointment_endtime", "End", "appointment_subject", "Subject", "resource_name", "Resource", "appointment_location", "Location",
                "client_homephone", "Home Phone", "client_workphone", "Work Phone", "status_displayname", "Status", "appointment_description", "Description");
        }
    }

    /// <summary>Appointments in time order.</summary>
    public class rptScheduleByNone : XtraReport
    {
        public rptScheduleByNone(string resources, string clientId, DateTime start, DateTime end)
        {
            // The null grouping column puts every appointment in one run, ordered by
            // appointment_starttime.
            ReportData.Layout(this, ReportData.Schedule(resources, clientId, start, end), "Schedule", null, "appointment_starttime",
                "appointment_starttime", "Start", "appointment_endtime", "End", "appointment_subject", "Subject", "resource_name", "Resource", "client_name", "Client", "status_displayname", "Status");
        }
    }

    /// <summary>Every detail of the appointments, in time order.</summary>
    public class rptAppointmentDetailsList : XtraReport
    {
        /// <summary>
        /// Shows the widest set of columns with no grouping: location, resource, client, status,
        /// label and description.
        /// </summary>
        public rptAppointmentDetailsList(string resources, string clientId, DateTime start, DateTime end)
        {
            ReportData.Layout(this, ReportData.Schedule(resources, clientId, start, end), "Appointment Details", null, "appointment_starttime",
                "appointment_starttime", "Start", "appointment_endtime", "End", "appointment_subject", "Subject", "appointment_location", "Location", "resource_name", "Resource",
                "client_name", "Client", "status_displayname", "Status", "label_displayname", "Label", "appointment_description", "Description");
        }
    }
}
