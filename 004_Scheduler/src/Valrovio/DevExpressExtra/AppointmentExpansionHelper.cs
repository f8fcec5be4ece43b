/*
 * Turns rows of a schedule table into a new table of concrete appointments for a time interval,
 * expanding recurring patterns through the DevExpress occurrence calculator. GetRecurrence and
 * ExpandRecurrence first build a lookup of recurrence Id plus index from rows that carry their own
 * recurrence XML. They then copy plain rows and one row per pattern occurrence, leaving out any
 * occurrence whose key is in the lookup. GetRecurrence keeps only times that equal the interval
 * exactly, while ExpandRecurrence keeps whatever overlaps it. An error on a single row is
 * swallowed and that row is dropped, and the input table is only read.
 */
using System;
using System.Data;
using System.Collections.Generic;
using Scheduler;
using System.Xml;

using DevExpress.XtraScheduler;
using DevExpress.XtraScheduler.Xml;

namespace Valrovio.DevExpressExtra
{
    /// <summary>
    /// Has no state; every method builds and returns a new table or collection.
    /// </summary>
    public class AppointmentExpansionHelper
    {
        //====================================================================
        //   Get Recurrence 
        // the function does the expansion
        //====================================================================
        public static dsSchedule.ScheduleDataTable GetRecurrence(dsSchedule.ScheduleDataTable datatable, TimeInterval limitexpansion)
        {
            // Rows are imported into a fresh typed table. Its constraints are cleared so that
            // several copies of one pattern row, one per occurrence, are not refused as
            // duplicates.
            dsSchedule.ScheduleDataTable newTable = new dsSchedule.ScheduleDataTable();
            newTable.Constraints.Clear();

            //First get all Occurrences and Modified Occurrences except the Master Recurringce. Put them in the dictionary
            DataRow[] Occurrences = datatable.Select("appointment_type = 2 or appointment_type = 3 or appointment_type = 4");

            // Each key is the recurrence Id text followed directly by the occurrence index; for
            // example, Id X with Index 3 gives "X3". XML without an Index attribute counts as
            // index 0.
            SortedDictionary<string, bool> Occurrencelookup = new SortedDictionary<string, bool>();
            // One XmlDocument is reused for every row, and each LoadXml replaces its previous
            // content.
            XmlDocument xmlDoc = new XmlDocument();
            //2 is occurence, 3 is modified occurence
            for (int j = 0; j < Occurrences.Length; j++)
            {
                Appointment apt = new Appointment(AppointmentType.Occurrence);

                dsSchedule.ScheduleRow occurrenceRow = (dsSchedule.ScheduleRow)Occurrences[j];

                if (!string.IsNullOrEmpty(occurrenceRow.appointment_recurrenceinfo))
                {
                    try
                    {
                        xmlDoc.LoadXml(occurrenceRow.appointment_recurrenceinfo);
                        // Only a document whose first node is RecurrenceInfo is used. If the XML
                        // begins with a declaration or a comment, FirstChild is that node and the
                        // row adds no key.
                        if (xmlDoc.FirstChild.Name == "RecurrenceInfo" )
                        {
                            string index = "0";
                            if (xmlDoc.FirstChild.Attributes["Index"] != null)
                            {
                                index = xmlDoc.FirstChild.Attributes["Index"].Value;
                            }

                            // Add throws on a duplicate key or a missing Id attribute. The empty
                            // catch skips that row, and any key added earlier stays.
                            Occurrencelookup.Add(xmlDoc.FirstChild.Attributes["Id"].Value + index, true);
                        }
                    }
                    catch { }
                }
            }

            //then get all recuncente appointments and expand them
            int k = datatable.Rows.Count;
            // Each row is handled on its own, so any exception, such as a cast failure or bad
            // recurrence XML, drops just that row.
            for (int i = 0; i < k; i++)
            {
                try
                {
                    dsSchedule.ScheduleRow inputrow = (dsSchedule.ScheduleRow)datatable.Rows[i];

                    //exclude 
                    if (inputrow.appointment_type != 4)
                    {
                        // Types 0, 2 and 3 are copied unchanged, but only when their start and end
                        // equal the interval's exactly. For an interval 09:00–10:00, an
                        // appointment 09:00–10:00 passes and one 09:00–10:30 does not.
                        if (inputrow.appointment_type == 0 || inputrow.appointment_type == 2 || inputrow.appointment_type == 3)
                        {
                            dsSchedule.ScheduleRow addrow = inputrow;
                            if (addrow.appointment_starttime == limitexpansion.Start && addrow.appointment_endtime == limitexpansion.End)
                            {
                                newTable.ImportRow(addrow);
                            }
                        }
                        else if (inputrow.appointment_type == 1)
                        {
                            //create the recurrence appointment
                            Appointment apt = new Appointment(AppointmentType.Pattern);
                            // Parses the pattern row's XML as local time. Bad XML throws, and the
                            // outer catch drops the row.
                            RecurrenceInfo recinfo = RecurrenceInfoXmlPersistenceHelper.ObjectFromXml(inputrow.appointment_recurrenceinfo, DateSavingType.LocalTime);

                            apt.Start = inputrow.appointment_starttime;
                            apt.End = inputrow.appointment_endtime;
                            apt.Subject = inputrow.appointment_subject;

                            // Matches the Id part of the lookup keys built above.
                            string recurrencekey = recinfo.Id.ToString();

                            // Yields each occurrence of the pattern that the calculator places
                            // within limitexpansion.
                            AppointmentBaseCollection appointmentcollection = AppointmentExpansionHelper.ExpandAppointments(apt, recinfo, limitexpansion);

                            for (int facount = 0; facount < appointmentcollection.Count; facount++)
                            {
                                // The occurrence's times go to the imported copy, so the source
                                // row in datatable keeps the pattern's times.
                                if (appointmentcollection[facount].Start == limitexpansion.Start && appointmentcollection[facount].End == limitexpansion.End)
                                {
                                    //only exclude occurence  for master
                                    if (!Occurrencelookup.ContainsKey(recurrencekey + appointmentcollection[facount].RecurrenceIndex.ToString()))
                                    {
                                        newTable.ImportRow(inputrow);
                                        // ImportRow appends, so the last row of newTable is the
                                        // copy just made.
                                        dsSchedule.ScheduleRow addrow = (dsSchedule.ScheduleRow)newTable.Rows[newTable.Rows.Count - 1];
                                        addrow.appointment_starttime = appointmentcollection[facount].Start;
                                        addrow.appointment_endtime = appointmentcollection[facount].End;
                                    }
                                }
                            }
                        }
                    }
                }
                catch (Exception)
                {
                }
            }

            return newTable;
        }

        //====================================================================
        //   Filter the table by client
        //====================================================================
        public static dsSchedule.ScheduleDataTable FilterDataDatableByClient(dsSchedule.ScheduleDataTable datatable, string clientid)
        {
            // The primary key is removed so that imports are not refused for repeating key values.
            dsSchedule.ScheduleDataTable newTable = new dsSchedule.ScheduleDataTable();
            newTable.PrimaryKey = null;

            // clientid is inserted straight into the DataTable filter expression, so it must form
            // a valid comparison, such as a number. An invalid expression makes Select throw, and
            // that exception is not caught in this method.
            foreach (DataRow clientRow in datatable.Select("appointment_client_id = " + clientid))
            {
                try
                {
                    newTable.ImportRow(clientRow);
                }
                catch (Exception)
                {
                }
            }

            return newTable;
        }

        //====================================================================
        //   Expand Recurrence 
        // expands the recurrences that fall into the given interval
        //====================================================================
        public static dsSchedule.ScheduleDataTable ExpandRecurrence(dsSchedule.ScheduleDataTable datatable, TimeInterval limitexpansion)
        {
            // Same setup as GetRecurrence.
            dsSchedule.ScheduleDataTable newTable = new dsSchedule.ScheduleDataTable();
            newTable.Constraints.Clear();

            //First get all Occurrences and Modified Occurrences except the Master Recurringce. Put them in the dictionary
            DataRow[] Occurrences = datatable.Select("appointment_type = 2 or appointment_type = 3 or appointment_type = 4");

            // Built exactly as in GetRecurrence, with the same key format and the same skipping of
            // bad or duplicate entries.
            SortedDictionary<string, bool> Occurrencelookup = new SortedDictionary<string, bool>();
            XmlDocument xmlDoc = new XmlDocument();
            // The row count is read once, before the loop. newTable is a separate table, so
            // importing into it never changes this count.
            int k = datatable.Rows.Count;
            for (int j = 0; j < Occurrences.Length; j++)
            {
                Appointment apt = new Appointment(AppointmentType.Occurrence);

                dsSchedule.ScheduleRow occurrenceRow = (dsSchedule.ScheduleRow)Occurrences[j];

                if (!string.IsNullOrEmpty(occurrenceRow.appointment_recurrenceinfo))
                {
                    try
                    {
                        xmlDoc.LoadXml(occurrenceRow.appointment_recurrenceinfo);
                        if (xmlDoc.FirstChild.Name == "RecurrenceInfo")
                        {
                            string index = "0";
                            if (xmlDoc.FirstChild.Attributes["Index"] != null)
                            {
                                index = xmlDoc.FirstChild.Attributes["Index"].Value;
                            }

                            Occurrencelookup.Add(xmlDoc.FirstChild.Attributes["Id"].Value + index, true);
                        }
                    }
                    catch { }
                }
            }

            //then get all recurrent appointments and expand them
            for (int i = 0; i < k; i++)
            {
                try
                {
                    dsSchedule.ScheduleRow inputrow = (dsSchedule.ScheduleRow)datatable.Rows[i];

                    if (inputrow.appointment_type != 4)
                    {
                        // Unlike GetRecurrence, type 2 rows are not copied here. Only types 0 and
                        // 3 are, and only when they overlap the interval.
                        if (inputrow.appointment_type == 0 || inputrow.appointment_type == 3)
                        {
                            // Overlap test: with an interval 09:00–10:00, a row 08:00–09:00 is
                            // kept because its end equals the start. A row 10:00–11:00 is left out
                            // because its start is not before the end.
                            if (inputrow.appointment_starttime < limitexpansion.End && inputrow.appointment_endtime >= limitexpansion.Start)
                            {
                                newTable.ImportRow(inputrow);
                            }
                        }
                        else if (inputrow.appointment_type == 1)
                        {
                            //create the recurrence appointment
                            Appointment apt = new Appointment(AppointmentType.Pattern);
                            RecurrenceInfo recinfo = RecurrenceInfoXmlPersistenceHelper.ObjectFromXml(inputrow.appointment_recurrenceinfo, DateSavingType.LocalTime);

                            apt.Start = inputrow.appointment_starttime;
                            apt.End = inputrow.appointment_endtime;
                            apt.Subject = inputrow.appointment_subject;

                            string recurrencekey = recinfo.Id.ToString();

                            // Every occurrence in the interval is kept, not only exact matches,
                            // unless the lookup holds its Id and index.
                            AppointmentBaseCollection appointmentcollection = AppointmentExpansionHelper.ExpandAppointments(apt, recinfo, limitexpansion);

                            for (int facount = 0; facount < appointmentcollection.Count; facount++)
                            {
                                //only exclude occurence  for master
                                if (!Occurrencelookup.ContainsKey(recurrencekey + appointmentcollection[facount].RecurrenceIndex.ToString()))
                                {
                                    // ImportRow copies the pattern row; the occurrence's times go
                                    // to the copy, so the source row in datatable is left as it was.
                                    newTable.ImportRow(inputrow);
                                    dsSchedule.ScheduleRow addrow = (dsSchedule.ScheduleRow)newTable.Rows[newTable.Rows.Count - 1];
                                    addrow.appointment_starttime = appointmentcollection[facount].Start;
                                    addrow.appointment_endtime = appointmentcollection[facount].End;
                                }
                            }
                        }
                    }
                }
                catch (Exception)
                {
                }
            }

            return newTable;
        }

        //====================================================================
        //   Expand Appointments 
        // calculates the occurrences of the pattern within the interval
        //====================================================================
        public static AppointmentBaseCollection ExpandAppointments(Appointment apt, RecurrenceInfo recurrenceinfo, TimeInterval limitexpansion)
        {
            // Copies the parsed pattern's fields onto the appointment's own RecurrenceInfo, so the
            // calculator works from the appointment's start and end. Id is not copied, so callers
            // read it from the parsed object.
            apt.RecurrenceInfo.Type = recurrenceinfo.Type;
            apt.RecurrenceInfo.Start = recurrenceinfo.Start;
            apt.RecurrenceInfo.End = recurrenceinfo.End;
            apt.RecurrenceInfo.Range = recurrenceinfo.Range;
            apt.RecurrenceInfo.Periodicity = recurrenceinfo.Periodicity;
            apt.RecurrenceInfo.OccurrenceCount = recurrenceinfo.OccurrenceCount;
            apt.RecurrenceInfo.DayNumber = recurrenceinfo.DayNumber;
            apt.RecurrenceInfo.WeekDays = recurrenceinfo.WeekDays;
            apt.RecurrenceInfo.WeekOfMonth = recurrenceinfo.WeekOfMonth;
            apt.RecurrenceInfo.Month = recurrenceinfo.Month;

            // Creates the calculator for this recurrence type and asks it for the occurrences of
            // apt within limitexpansion.
            return OccurrenceCalculator.CreateInstance(apt.RecurrenceInfo).CalcOccurrences(limitexpansion, apt);
        }
    }
}
