// Stand-in for DevExpress (DevExpress.Xpo): a persistent class maps a table ([Persistent("table")]) and its
// members map columns ([Persistent("column")], [DisplayName] names the member). XPServerCollectionSource lists
// the rows of that table that pass its fixed filter, read through the session's SqlConnection.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Reflection;
using System.Text.RegularExpressions;
using DevExpress.Xpo.DB;
using DevExpress.Xpo.Metadata;

namespace DevExpress.Xpo
{
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Property | AttributeTargets.Field)]
    public class PersistentAttribute : Attribute
    {
        public PersistentAttribute() { }
        public PersistentAttribute(string mapTo) { MapTo = mapTo; }
        public string MapTo { get; }
    }

    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Field)]
    public class KeyAttribute : Attribute { }

    public interface IDataLayer { IDataStore Store { get; } }

    public class SimpleDataLayer : IDataLayer
    {
        public SimpleDataLayer(IDataStore store) { Store = store; }
        public IDataStore Store { get; }
    }

    public static class XpoDefault
    {
        public static IDataLayer DataLayer { get; set; }
    }

    public class Session
    {
        public Session() : this(XpoDefault.DataLayer) { }
        public Session(IDataLayer dataLayer) { DataLayer = dataLayer; }
        public IDataLayer DataLayer { get; }
        public XPClassInfo GetClassInfo(Type type) { return new XPClassInfo(type); }
    }

    /// <summary>A persistent object without the built-in OID: the class names its own key.</summary>
    public abstract class XPLiteObject
    {
        protected XPLiteObject(Session session) { Session = session; }
        public Session Session { get; }
    }

    public class ServerExceptionThrownEventArgs : EventArgs
    {
        public ServerExceptionThrownEventArgs(Exception exception) { Exception = exception; }
        public Exception Exception { get; }
    }
    public delegate void ServerExceptionThrownEventHandler(object sender, ServerExceptionThrownEventArgs e);

    /// <summary>Lists a persistent class's rows for a grid; FixedFilterString takes "[Member] = value" terms
    /// joined by "And". A server error while reading raises ServerExceptionThrown and leaves the list empty.</summary>
    public class XPServerCollectionSource : Component, IListSource
    {
        public XPServerCollectionSource(Session session, XPClassInfo classInfo) { Session = session; ObjectClassInfo = classInfo; }
        public Session Session { get; }
        public XPClassInfo ObjectClassInfo { get; }
        public string FixedFilterString { get; set; }
        public event ServerExceptionThrownEventHandler ServerExceptionThrown;
        public bool ContainsListCollection { get { return false; } }

        /// <summary>
        /// GetList reads every matching row at once into a DataTable and returns its view, whereas
        /// the DevExpress server-mode source fetches rows from the server on demand as the grid
        /// scrolls, sorts and groups; here the store must also be an MSSqlConnectionProvider.
        /// </summary>
        public IList GetList()
        {
            var table = new DataTable(ObjectClassInfo.TableName);
            foreach (var m in ObjectClassInfo.Members) table.Columns.Add(m.Name, m.MemberType);
            try
            {
                var conn = ((MSSqlConnectionProvider)Session.DataLayer.Store).Connection;
                using (var cmd = conn.CreateCommand())
                {
                    var cols = new List<string>();
                    foreach (var m in ObjectClassInfo.Members) cols.Add("[" + m.MappingField + "]");
                    var where = new List<string>();
                    if (!string.IsNullOrEmpty(FixedFilterString))
                        foreach (var term in Regex.Split(FixedFilterString, @"\s+And\s+", RegexOptions.IgnoreCase))
                        {
                            var t = Regex.Match(term.Trim(), @"^\[(?<m>[^\]]+)\]\s*=\s*(?<v>.+)$");
                            if (!t.Success) throw new NotSupportedException("Filter term not understood: " + term);
                            var member = ObjectClassInfo.FindMember(t.Groups["m"].Value) ?? throw new ArgumentException("No member " + t.Groups["m"].Value);
                            var p = "@p" + where.Count;
                            where.Add("[" + member.MappingField + "] = " + p);
                            var v = t.Groups["v"].Value.Trim();
                            long number;
                            cmd.Parameters.AddWithValue(p, long.TryParse(v, out number) ? (object)number : v.Trim('\''));
                        }
                    cmd.CommandText = "SELECT " + string.Join(", ", cols) + " FROM [" + ObjectClassInfo.TableName + "]" + (where.Count > 0 ? " WHERE " + string.Join(" AND ", where) : "");
                    bool close = conn.State != ConnectionState.Open;
                    if (close) conn.Open();
                    try
                    {
                        using (var r = cmd.ExecuteReader())
                            while (r.Read())
                            {
                                var row = table.NewRow();
                                for (int i = 0; i < r.FieldCount; i++) row[i] = r.IsDBNull(i) ? DBNull.Value : Convert.ChangeType(r.GetValue(i), Nullable.GetUnderlyingType(table.Columns[i].DataType) ?? table.Columns[i].DataType);
                                table.Rows.Add(row);
                            }
                    }
                    finally { if (close) conn.Close(); }
                }
            }
            catch (Exception ex) when (!(ex is NotSupportedException) && !(ex is ArgumentException))
            {
                ServerExceptionThrown?.Invoke(this, new ServerExceptionThrownEventArgs(ex));
            }
            return table.DefaultView;
        }
    }
}

namespace DevExpress.Xpo.Metadata
{
    public class XPMemberInfo
    {
        public string Name { get; internal set; }
        public string MappingField { get; internal set; }
        public Type MemberType { get; internal set; }
        public bool IsKey { get; internal set; }
    }

    /// <summary>The table and mapped members of a persistent class (one marked [Persistent("table")]).</summary>
    public class XPClassInfo
    {
        internal XPClassInfo(Type type)
        {
            var table = type.GetCustomAttribute<PersistentAttribute>();
            if (table == null) throw new InvalidOperationException("The type " + type.FullName + " is not a persistent class.");
            ClassType = type;
            TableName = table.MapTo ?? type.Name;
            // Only public properties marked [Persistent] become members here, and a member is
            // named by its DisplayName when it has one; in XPO public properties are persistent by
            // default and each member is named after its property.
            foreach (var p in type.GetProperties(BindingFlags.Public | BindingFlags.Instance))
            {
                var col = p.GetCustomAttribute<PersistentAttribute>();
                if (col == null) continue;
                var t = p.PropertyType;
                Members.Add(new XPMemberInfo { Name = p.GetCustomAttribute<DisplayNameAttribute>()?.DisplayName ?? p.Name, MappingField = col.MapTo ?? p.Name, MemberType = Nullable.GetUnderlyingType(t) ?? t, IsKey = p.GetCustomAttribute<KeyAttribute>() != null });
            }
        }
        public Type ClassType { get; }
        public string TableName { get; }
        public List<XPMemberInfo> Members { get; } = new List<XPMemberInfo>();
        public XPMemberInfo FindMember(string name) { return Members.Find(m => m.Name == name); }
    }
}

namespace DevExpress.Xpo.DB
{
    public enum AutoCreateOption { DatabaseAndSchema, SchemaOnly, None, SchemaAlreadyExists }

    public interface IDataStore { }

    /// <summary>A data store over an SQL Server connection.</summary>
    public class MSSqlConnectionProvider : IDataStore
    {
        /// <summary>
        /// AutoCreateOption is only stored and no database or schema is ever created, whereas the
        /// DevExpress provider creates them when the option allows it.
        /// </summary>
        public MSSqlConnectionProvider(SqlConnection connection, AutoCreateOption autoCreateOption) { Connection = connection; AutoCreateOption = autoCreateOption; }
        public SqlConnection Connection { get; }
        public AutoCreateOption AutoCreateOption { get; }
    }
}
