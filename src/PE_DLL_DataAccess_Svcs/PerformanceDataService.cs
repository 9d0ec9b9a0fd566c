/*
 * Reads machine lists, object and counter catalogues, and time-ranged counter values from the PDB,
 * working out its layout from INFORMATION_SCHEMA.COLUMNS. GetAllMachines, GetCollectionObjects and
 * GetCounters each turn table or column names back into display names. GetPerformanceData then
 * runs one query per machine and requested object through ReadObjectData. It gathers the rows in a
 * Hashtable keyed by object and time stamp, and PerformanceData.Create assembles them for each
 * machine. Every database call opens its own connection with the stored connection string.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data.SqlClient;

using RALMEDEX.Common.PerformanceData;

namespace RALMEDEX.Common.DataAccess.Services
{
    /// <summary>
    /// Reads the PDB: one table per machine and object, named MACHINE@Object, with a TimeStamp column,
    /// an Instance column where the object is instanced, and one column per counter.
    /// </summary>
    public class PerformanceDataService
    {
        private string _ConnectionString;

        public PerformanceDataService()
            : this(Properties.Settings.Default.PDBConnectionString)
        {
        }

        public PerformanceDataService(string ConnectionString)
        {
            _ConnectionString = ConnectionString;
        }

        public List<Machine> GetAllMachines()
        {
            List<Machine> machines = new List<Machine>();
            foreach (string[] column in GetTableColumns("%@%"))
            {
                // Table names look like MACHINE@Object, so the part before the first @ is the
                // machine. HOSTA@Process and HOSTA@Memory give a single HOSTA, because duplicates
                // are skipped.
                string machineName = column[0].Substring(0, column[0].IndexOf('@'));
                if (machines.Find(delegate(Machine m) { return m.MachineName == machineName; }) == null)
                {
                    Machine machine = new Machine();
                    machine.MachineName = machineName;
                    machines.Add(machine);
                }
            }
            return machines;
        }

        public PerformanceObjects GetCollectionObjects(Machine machine)
        {
            PerformanceObjects objects = new PerformanceObjects();
            string prefix = machine.MachineName + "@";
            PerformanceObject po = null;
            foreach (string[] column in GetTableColumns(prefix + "%"))
            {
                // LIKE treats _ and % in a machine name as wildcards, so each table name is
                // checked again for the literal prefix.
                if (!column[0].StartsWith(prefix, StringComparison.OrdinalIgnoreCase))
                    continue;
                string sqlName = column[0].Substring(prefix.Length);
                // Columns come sorted by table name, so one table's columns are consecutive and a
                // new object starts only when the name after the prefix changes. An Instance
                // column anywhere in the table marks the object as instanced.
                if (po == null || po.SQLCompliantName != sqlName)
                {
                    po = new PerformanceObject(SQLIdentifierTransformer.TransformFromSQLCompliant(sqlName));
                    po.SQLCompliantName = sqlName;
                    po.IsInstanced = false;
                    objects.Add(po);
                }
                if (column[1] == "Instance")
                    po.IsInstanced = true;
            }
            return objects;
        }

        public PerformanceCounters GetCounters(string machine, PerformanceObject po)
        {
            PerformanceCounters counters = new PerformanceCounters();
            foreach (string column in GetColumnNames(machine + "@" + po.SQLCompliantName))
            {
                // TimeStamp and Instance are row keys, not counters. Every other column becomes a
                // counter named from its SQL form, e.g. PCT_Processor_Time gives % Processor Time.
                if (column == "TimeStamp" || column == "Instance")
                    continue;
                PerformanceCounter counter = new PerformanceCounter(SQLIdentifierTransformer.TransformFromSQLCompliant(column));
                counter.SQLCompliantName = column;
                counters.Add(counter);
            }
            return counters;
        }

        public List<RALMEDEX.Common.PerformanceData.PerformanceData> GetPerformanceData(PerformanceDataRequest request)
        {
            List<RALMEDEX.Common.PerformanceData.PerformanceData> result = new List<RALMEDEX.Common.PerformanceData.PerformanceData>();
            // Without machines or objects there is nothing to query, so the result is an empty
            // list rather than an error.
            if (request.Machines == null || request.ObjectsRequested == null)
                return result;
            foreach (string machine in request.Machines)
            {
                string[] objectNames = new string[request.ObjectsRequested.Count];
                // All of this machine's objects share this table, so every sample of one object at
                // one time stamp, however many instances, lands in one PerformanceObjectData.
                Hashtable objectData = new Hashtable();
                for (int i = 0; i < request.ObjectsRequested.Count; i++)
                {
                    PerformanceObject po = request.ObjectsRequested[i];
                    objectNames[i] = po.SQLCompliantName;
                    // When IsInstanced is unknown, it is settled from the table's columns before
                    // ReadObjectData needs it to place the counter columns. The result is stored
                    // on the requested object.
                    if (po.IsInstanced == null)
                        po.IsInstanced = GetColumnNames(machine + "@" + po.SQLCompliantName).Contains("Instance");
                    ReadObjectData(request, machine, po, objectData);
                }
                RALMEDEX.Common.PerformanceData.PerformanceData data = RALMEDEX.Common.PerformanceData.PerformanceData.Create(objectNames, request.StartTime, request.EndTime, objectData);
                data.MachineName = machine;
                result.Add(data);
            }
            return result;
        }

        // Adds one PerformanceObjectSample per row of the object's query to the PerformanceObjectData of its time stamp.
        private void ReadObjectData(PerformanceDataRequest request, string machine, PerformanceObject po, Hashtable objectData)
        {
            string query = PerformanceDataServiceSQLHelper.buildSQLQueryforObjectByMachine(request, machine, po, request.StartTime, request.EndTime);
            string objectName = SQLIdentifierTransformer.TransformFromSQLCompliant(po.SQLCompliantName);
            // Row layout: column 0 is TimeStamp, then Instance when the object is instanced, then
            // the counters in po.Counters order, so counter v sits at column firstCounter + v.
            int firstCounter = (bool)po.IsInstanced ? 2 : 1;
            using (SqlConnection connection = new SqlConnection(_ConnectionString))
            {
                connection.Open();
                SqlCommand command = new SqlCommand(query, connection);
                command.Parameters.AddWithValue("@startTime", request.StartTime);
                command.Parameters.AddWithValue("@endTime", request.EndTime);
                using (SqlDataReader reader = command.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        // The new object serves as the lookup key, and also becomes the stored
                        // entry when its object name and time are new.
                        PerformanceObjectData key = new PerformanceObjectData(objectName, (DateTime)reader[0]);
                        PerformanceObjectData data = objectData[key] as PerformanceObjectData;
                        if (data == null)
                        {
                            data = key;
                            objectData.Add(key, data);
                        }
                        string instanceName = firstCounter == 2 ? reader[1].ToString() : "";
                        PerformanceObjectSample sample = new PerformanceObjectSample(instanceName);
                        // Windows names a repeated instance name#1, name#2, ...
                        int repeats = 0;
                        foreach (PerformanceObjectSample other in data.PerformanceObjectSamples)
                        {
                            if (other.InstanceName == instanceName)
                                repeats++;
                        }
                        // For example, a third row named a at one time stamp finds two earlier a
                        // samples and becomes a#2; the first one keeps its plain name.
                        if (repeats > 0)
                            sample.UniqueInstanceName = instanceName + "#" + repeats;
                        for (int v = 0; v < po.Counters.Count; v++)
                        {
                            object value = reader[firstCounter + v];
                            // A NULL cell stays a missing value (null) instead of becoming 0;
                            // other values are converted to double.
                            sample.Values.Add(value is DBNull ? (double?)null : Convert.ToDouble(value));
                        }
                        data.PerformanceObjectSamples.Add(sample);
                    }
                }
            }
        }

        // The column names of one table, in column order.
        private List<string> GetColumnNames(string tableName)
        {
            List<string> names = new List<string>();
            foreach (string[] column in GetTableColumns(tableName))
            {
                // The LIKE match can return other tables too, since a _ in a name matches any
                // character, so only the exact name, ignoring case, is kept.
                if (column[0].Equals(tableName, StringComparison.OrdinalIgnoreCase))
                    names.Add(column[1]);
            }
            return names;
        }

        // The {table name, column name} pairs of the tables whose names are LIKE the pattern, in column order.
        private List<string[]> GetTableColumns(string tableNamePattern)
        {
            List<string[]> columns = new List<string[]>();
            using (SqlConnection connection = new SqlConnection(_ConnectionString))
            {
                connection.Open();
                // GetCollectionObjects and GetCounters rely on this ordering by table and ordinal
                // position to group columns and keep counters in table order.
                SqlCommand command = new SqlCommand("SELECT TABLE_NAME, COLUMN_NAME FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME LIKE @tableName ORDER BY TABLE_NAME, ORDINAL_POSITION", connection);
                command.Parameters.AddWithValue("@tableName", tableNamePattern);
                using (SqlDataReader reader = command.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        columns.Add(new string[] { reader[0].ToString(), reader[1].ToString() });
                    }
                }
            }
            return columns;
        }
    }
}
