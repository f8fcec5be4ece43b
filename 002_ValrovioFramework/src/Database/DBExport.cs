/*
 * Writes text files or strings from a list of objects or from a DataTable, either delimited or
 * fixed-width. The list export reads property values by reflection, and the table exports read row
 * values by column, using each column's Caption for the header. Every form writes one header line
 * and then one line per item, and each line ends with CRLF. Fields are wrapped in the qualifier
 * only when a qualifier is passed. The file forms overwrite any file already at the path.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Reflection;
using System.Text;
namespace Valrovio.Framework.Database {
    public class DBExport {

        /// <summary>
        /// The default flags take only the public instance properties declared on T itself, so
        /// properties inherited from a base class are neither headed nor written.
        /// </summary>
        public static void ExportListToFile<T>(List<T> models, string FilePath, string DelimeterCharacter, string QualifierCharacter, BindingFlags bindingAttr = (BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Public)) {

            object val;
            PropertyInfo pi;

            PropertyInfo[] pis = typeof(T).GetProperties(bindingAttr);

            bool useQualifier = !string.IsNullOrEmpty(QualifierCharacter);
            StreamWriter sw = File.CreateText(FilePath);

            foreach (PropertyInfo pix in pis) {
                // An indexer needs arguments and cannot be read as a plain value, so it is left
                // out of the header. The row loop applies the same test to the same pis array, so
                // values stay aligned with the header names.
                if (pix.GetIndexParameters().GetLength(0) == 0) {
                    sw.Write(pix.Name);
                    // Each header name is followed by the delimiter, including the last one, and
                    // names are never qualified.
                    sw.Write(DelimeterCharacter);
                }
            }
            sw.Write("\r\n");

            foreach (T model in models) {

                object modelObj = model;

                for (int pixx = 0, loopTo = pis.GetLength(0) ;  pixx < loopTo ;  pixx++) {
                    pi = (PropertyInfo)pis.GetValue(pixx);

                    if (pi.GetIndexParameters().GetLength(0) == 0) {
                        val = pi.GetValue(modelObj, null);
                        // A null property value becomes an empty field.
                        if (val == null)
                            val = "";

                        if (useQualifier) {
                            sw.Write(QualifierCharacter);
                            // Qualifier characters inside a value are doubled so a reader can tell
                            // them from the closing qualifier. With the qualifier " the value a"b
                            // is written as "a""b".
                            sw.Write(val.ToString().Replace(QualifierCharacter, QualifierCharacter + QualifierCharacter));
                            sw.Write(QualifierCharacter);
                        } else {
                            sw.Write(val.ToString());
                        }

                        if (pixx < loopTo) {
                            sw.Write(DelimeterCharacter);
                        }
                    }
                }
                sw.Write("\r\n");
            }
            sw.Close();
        }

        public static void ExportDataTableToFile(DataTable DataTable, string FilePath, string DelimeterCharacter, string QualifierCharacter) {
            StreamWriter sw = File.CreateText(FilePath);

            foreach (DataColumn dc in DataTable.Columns) {
                sw.Write(dc.Caption);
                sw.Write(DelimeterCharacter);
            }
            sw.Write("\r\n");

            foreach (DataRow dr in DataTable.Rows) {
                foreach (DataColumn dc in dr.Table.Columns) {

                    // An empty or null qualifier writes values unwrapped. DBNull cells print as
                    // empty text.
                    if (string.IsNullOrEmpty(QualifierCharacter)) {
                        sw.Write(dr[dc].ToString());
                    } else {
                        sw.Write(QualifierCharacter);
                        sw.Write(dr[dc].ToString().Replace(QualifierCharacter, QualifierCharacter + QualifierCharacter));
                        sw.Write(QualifierCharacter);
                    }

                    if (DataTable.Columns.IndexOf(dc) < DataTable.Columns.Count) {
                        sw.Write(DelimeterCharacter);
                    }
                }
                sw.Write("\r\n");
            }
            sw.Close();

        }

        /// <summary>
        /// Writes only the named columns, in the order given, and uses count to put the delimiter
        /// only between fields. Columns {"Id","Name"} with delimiter ";" gives the header Id;Name.
        /// Every name must exist in the table, because an unknown name gives a null column and
        /// Caption then throws. Values are not qualified.
        /// </summary>
        public static void ExportDataTableToFile(DataTable DataTable, string FilePath, string DelimeterCharacter, string[] Columns) {

            StreamWriter sw = File.CreateText(FilePath);
            int count = 0;

            foreach (string s in Columns) {
                sw.Write(DataTable.Columns[s].Caption);
                if (count < Columns.Length - 1) {
                    sw.Write(DelimeterCharacter);
                }
                count += 1;
            }
            sw.Write("\r\n");

            foreach (DataRow dr in DataTable.Rows) {
                count = 0;
                foreach (string s in Columns) {
                    sw.Write(dr[s]);
                    if (count < Columns.Length - 1) {
                        sw.Write(DelimeterCharacter);
                    }
                    count += 1;
                }
                sw.Write("\r\n");
            }
            sw.Close();
        }

        /// <summary>
        /// Pads each caption and value on the right with spaces to FixedColumnWidthCharacters, with
        /// no separator between columns. Longer text is not cut: with width 5 the value Id becomes
        /// "Id   ", while Identifier stays whole and pushes the following columns to the right.
        /// </summary>
        public static string ExportDataTableToString(DataTable DataTable, int FixedColumnWidthCharacters) {

            StringBuilder sr = new StringBuilder(1024);

            foreach (DataColumn dc in DataTable.Columns) {
                sr.Append(dc.Caption.PadRight(FixedColumnWidthCharacters, ' '));
            }
            sr.Append("\r\n");

            foreach (DataRow dr in DataTable.Rows) {
                foreach (DataColumn dc in dr.Table.Columns) {
                    sr.Append(dr[dc].ToString().PadRight(FixedColumnWidthCharacters, ' '));
                }
                sr.Append("\r\n");
            }

            return sr.ToString();
        }

        /// <summary>
        /// Same layout as the unqualified file export, but built in memory.
        /// StringBuilder.Append(object) turns DBNull into empty text.
        /// </summary>
        public static string ExportDataTableToString(DataTable DataTable, string DelimeterCharacter) {

            StringBuilder sr = new StringBuilder(1024);

            foreach (DataColumn dc in DataTable.Columns) {
                sr.Append(dc.Caption);
                sr.Append(DelimeterCharacter);
            }
            sr.Append("\r\n");

            foreach (DataRow dr in DataTable.Rows) {
                foreach (DataColumn dc in dr.Table.Columns) {
                    sr.Append(dr[dc]);
                    if (DataTable.Columns.IndexOf(dc) < DataTable.Columns.Count) {
                        sr.Append(DelimeterCharacter);
                    }
                }
                sr.Append("\r\n");
            }

            return sr.ToString();
        }

        /// <summary>
        /// String form of the column-list file export. It uses the same column order and
        /// between-field delimiters, and likewise needs every name to exist in the table.
        /// </summary>
        public static string ExportDataTableToString(DataTable DataTable, string DelimeterCharacter, string[] Columns) {

            StringBuilder sr = new StringBuilder(1024);
            int count = 0;

            foreach (string s in Columns) {
                sr.Append(DataTable.Columns[s].Caption);
                if (count < Columns.Length - 1) {
                    sr.Append(DelimeterCharacter);
                }
                count += 1;
            }
            sr.Append("\r\n");

            foreach (DataRow dr in DataTable.Rows) {
                count = 0;
                foreach (string s in Columns) {
                    sr.Append(dr[s]);
                    if (count < Columns.Length - 1) {
                        sr.Append(DelimeterCharacter);
                    }
                    count += 1;
                }
                sr.Append("\r\n");
            }

            return sr.ToString();
        }

    }
}
