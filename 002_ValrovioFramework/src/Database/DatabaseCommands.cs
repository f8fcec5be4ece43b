/*
 * Runs single SQL statements against SQL Server. Every static method creates its own SqlConnection
 * from a connection string, opens it, runs one command and closes and disposes it in a finally
 * block, so no connection outlives a call. Update and plain commands return the affected-row count
 * from ExecuteNonQuery. The insert helpers build the column list and "@name" placeholders from the
 * SqlParameter names, and the identity variants append SELECT @@IDENTITY and return that scalar.
 * AttachParameters is the shared step that swaps null input values for DBNull before adding each
 * parameter.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Collections.Generic;
using System.Linq;

namespace Valrovio.Framework.Database
{
  public class DatabaseCommands
  {
    /// <summary>
    /// Connection held by an instance, opened by nothing here; it is closed and disposed in the
    /// finalizer.
    /// </summary>
    SqlConnection m_Conn;

    public DatabaseCommands(string Connection)
    {
      m_Conn = new SqlConnection(Connection);
    }

    /// <summary>
    /// Runs on the garbage collector's finalizer thread at an unpredictable time, not when the
    /// caller finishes with the object.
    /// </summary>
    ~DatabaseCommands()
    {
      m_Conn.Close();
      m_Conn.Dispose();
    }
    public static int UpdateValues(string Column, string Table, string Value, string Filter, string Connection)
    {
      var conn = new SqlConnection(Connection);

      var returnvalue = 0;
      try
      {
        conn.Open();
        var cmd = new SqlCommand
        {
          Connection = conn,
          CommandType = CommandType.Text,
          CommandText = string.Format("UPDATE {0} SET {1} = @value WHERE {2}", Table, Column, Filter)
        };
        cmd.Parameters.AddWithValue("@value", Value);
        returnvalue = cmd.ExecuteNonQuery();
      }
      catch (System.Exception ex)
      {
        throw ex;
      }
      finally
      {
        // Runs on both success and failure, so the connection is released even when the command
        // throws.
        conn.Close();
        conn.Dispose();
      }

      return returnvalue;
    }

    /// <summary>
    /// Same statement as the string overload. AddWithValue infers the SQL type from the value's
    /// runtime type, so an int is sent as int rather than as text.
    /// </summary>
    public static int UpdateValues(string Column, string Table, object Value, string Filter, string Connection)
    {
      var conn = new SqlConnection(Connection);

      var returnvalue = 0;
      try
      {
        conn.Open();
        var cmd = new SqlCommand
        {
          Connection = conn,
          CommandType = CommandType.Text,
          CommandText = string.Format("UPDATE {0} SET {1} = @value WHERE {2}", Table, Column, Filter)
        };
        cmd.Parameters.AddWithValue("@value", Value);
        returnvalue = cmd.ExecuteNonQuery();
      }
      catch (System.Exception ex)
      {
        throw ex;
      }
      finally
      {
        conn.Close();
        conn.Dispose();
      }

      return returnvalue;
    }

    public static int InsertValues(string Table, string Connection, params SqlParameter[] parameters)
    {
      var conn = new SqlConnection(Connection);

      System.Collections.Generic.List<string> listParamNames = new System.Collections.Generic.List<string>();
      System.Collections.Generic.List<string> listParamValues = new System.Collections.Generic.List<string>();
      int returnvalue = 0;


      foreach (SqlParameter parameter in parameters)
      {
        listParamNames.Add(parameter.ParameterName);
        listParamValues.Add("@" + parameter.ParameterName);
      }

      string strParamNames = String.Join(",", listParamNames.ToArray());
      string strParamValues = String.Join(",", listParamValues.ToArray());

      var cmd = new SqlCommand(String.Format("INSERT INTO {0} ({1}) VALUES ({2})", Table, strParamNames, strParamValues), conn);
      // The parameters are attached before the connection opens. Because a SqlParameter can belong
      // to only one command's collection, the same parameter objects cannot be passed to another
      // call while this command holds them.
      AttachParameters(cmd, parameters);

      try
      {
        conn.Open();
        returnvalue = cmd.ExecuteNonQuery();
      }
      catch (System.Exception ex)
      {
        throw ex;
      }
      finally
      {
        conn.Close();
        conn.Dispose();
      }

      return returnvalue; ;
    }

    /// <summary>
    /// Runs arbitrary SQL text with no parameters. ExecuteNonQuery returns the affected-row count,
    /// or -1 for statements that change no rows.
    /// </summary>
    public static int RunCommand(string commandstring,string Connection)
    {
      var conn = new SqlConnection(Connection);

      var returnvalue = 0;
      try
      {
        var cmd = new SqlCommand(commandstring, conn);

        conn.Open();
        returnvalue=cmd.ExecuteNonQuery();

      }
      catch (System.Exception ex)
      {
        throw ex;
      }
      finally
      {
        conn.Close();
        conn.Dispose();
      }

      return returnvalue;
    }

    public static object InsertValuesReturnIdentity(string Table, string IdentityColumn, string Connection, params SqlParameter[] parameters)
    {
      var conn = new SqlConnection(Connection);

      List<string> listParamNames = new List<string>();
      List<string> listParamValues = new List<string>();
      object returnvalue = null;

      foreach (SqlParameter parameter in parameters)
      {
        listParamNames.Add(parameter.ParameterName);
        listParamValues.Add("@" + parameter.ParameterName);
      }

      string strParamNames = String.Join(",", listParamNames.ToArray());
      string strParamValues = String.Join(",", listParamValues.ToArray());

      try
      {
        var cmd = new SqlCommand(String.Format("SET NOCOUNT ON;INSERT INTO {0} ({1}) VALUES ({2}); SELECT @@IDENTITY AS NewID;", Table, strParamNames, strParamValues), conn);
        AttachParameters(cmd, parameters);

        conn.Open();
        returnvalue = cmd.ExecuteScalar();
      }
      catch (System.Exception ex)
      {
        throw ex;
      }
      finally
      {
        conn.Close();
        conn.Dispose();
      }

      return returnvalue;
    }

    /// <summary>
    /// Same as InsertValuesReturnIdentity, except that ANSI_WARNINGS is switched off for the batch.
    /// With it off, values too long for a column are truncated instead of raising an error. The
    /// setting is switched back on at the end of the batch.
    /// </summary>
    public static object InsertValuesReturnIdentityAnsiWarningsOff(string Table, string IdentityColumn, string Connection, params SqlParameter[] parameters)
    {
      SqlConnection conn = new System.Data.SqlClient.SqlConnection(Connection);

      System.Collections.Generic.List<string> listParamNames = new System.Collections.Generic.List<string>();
      System.Collections.Generic.List<string> listParamValues = new System.Collections.Generic.List<string>();
      object returnvalue=null;

      foreach (SqlParameter parameter in parameters)
      {
        listParamNames.Add(parameter.ParameterName);
        listParamValues.Add("@" + parameter.ParameterName);
      }

      string strParamNames = String.Join(",", listParamNames.ToArray());
      string strParamValues = String.Join(",", listParamValues.ToArray());

      var cmd = new System.Data.SqlClient.SqlCommand(String.Format("set ansi_warnings off;SET NOCOUNT ON;INSERT INTO {0} ({1}) VALUES ({2}); SELECT @@IDENTITY AS NewID;set ansi_warnings on;", Table, strParamNames, strParamValues), conn);
      AttachParameters(cmd, parameters);

      try
      {
        conn.Open();
        returnvalue = cmd.ExecuteScalar();
      }
      catch (System.Exception ex)
      {
        throw ex;
      }
      finally
      {
        conn.Close();
        conn.Dispose();
      }

      return returnvalue;
    }

    /// <summary>
    /// Throws when command is null. A null array, or null entries in it, are skipped. An Input or
    /// InputOutput parameter whose Value is null is set to DBNull, because a null Value would be
    /// treated as a parameter that was never supplied.
    /// </summary>
    public static void AttachParameters(System.Data.SqlClient.SqlCommand command, System.Data.SqlClient.SqlParameter[] commandParameters)
    {
      if (command == null) throw new System.ArgumentNullException("command");
      if (commandParameters != null)
      {
        foreach (System.Data.SqlClient.SqlParameter p in commandParameters)
        {
          if (p != null)
          {
            if ((p.Direction == System.Data.ParameterDirection.InputOutput || p.Direction ==System.Data.ParameterDirection.Input) && 
                (p.Value == null))
            {
              p.Value = System.DBNull.Value;
            }
            command.Parameters.Add(p);
          }
        }
      }
    }

  }



}
