using System;
using System.Data;
using System.Text;

namespace Scheduler
{
    /// <summary>
    /// A constraint error with the rows of the table that broke a constraint, each with its error
    /// text, in the message.
    /// </summary>
    public class DetailedConstraintException : Exception
    {
        public DetailedConstraintException(string message, DataTable table, ConstraintException inner)
            : base(Describe(message, table), inner)
        {
            Table = table;
        }

        public DataTable Table { get; private set; }

        static string Describe(string message, DataTable table)
        {
            StringBuilder text = new StringBuilder(message);
            text.Append(" (").Append(table.TableName).Append(")");
            foreach (DataRow row in table.GetErrors())
            {
                text.AppendLine().Append(row.RowError);
                foreach (DataColumn column in row.GetColumnsInError())
                    text.Append(" [").Append(column.ColumnName).Append(": ").Append(row.GetColumnError(column)).Append("]");
            }
            return text.ToString();
        }
    }
}
