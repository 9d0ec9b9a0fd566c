/*
 * Builds a small SQLite performance database from inline SQL before each test. Each test then
 * checks what PerformanceDataService returns for it: listings of machines, objects and counters,
 * and queries on HOSTA's Process table with time-range, instance, threshold, top-X and join
 * filters. Most tests build a request with ProcessRequest and run it through Query, which flattens
 * the result into "minute instance=values" strings. Expected strings are worked out by hand from
 * the rows in the Pdb script.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using RALMEDEX.Common.DataAccess.Services;
using RALMEDEX.Common.PerformanceData;
using Xunit;
using PerformanceCounter = RALMEDEX.Common.PerformanceData.PerformanceCounter;

namespace PDB.Tests
{
    public class ServiceTests
    {
        /// <summary>
        /// Initial Catalog names the same ServiceTest catalog that the constructor passes to
        /// MakePdb.
        /// </summary>
        public const string ConnectionString = "Data Source=localhost;Initial Catalog=ServiceTest;Integrated Security=True";
        /// <summary>
        /// Start of every request's range; the 11:00 row lies outside the five-minute window, so it
        /// never appears in query results.
        /// </summary>
        public static readonly DateTime T1 = new DateTime(2026, 1, 1, 10, 0, 0);

        // A small PDB: HOSTA with Process (instanced, svchost twice), Thread and Memory; HOSTB with Memory.
        private const string Pdb = @"
CREATE TABLE ""HOSTA@Process"" (TimeStamp DATETIME, Instance TEXT, PCT_Processor_Time REAL, ID_Process REAL);
CREATE TABLE ""HOSTA@Thread"" (TimeStamp DATETIME, Instance TEXT, ID_Process REAL);
CREATE TABLE ""HOSTA@Memory"" (TimeStamp DATETIME, Available_Bytes REAL);
CREATE TABLE ""HOSTB@Memory"" (TimeStamp DATETIME, Available_Bytes REAL);
INSERT INTO ""HOSTA@Process"" VALUES
 ('2026-01-01 10:00:00', 'a', 10, 1), ('2026-01-01 10:00:00', 'svchost', 30, 2), ('2026-01-01 10:00:00', 'svchost', 20, 3), ('2026-01-01 10:00:00', 'c', NULL, 4),
 ('2026-01-01 10:05:00', 'a', 11, 1), ('2026-01-01 10:05:00', 'svchost', 31, 2), ('2026-01-01 10:05:00', 'svchost', 21, 3), ('2026-01-01 10:05:00', 'c', 5, 4),
 ('2026-01-01 11:00:00', 'a', 99, 1);
INSERT INTO ""HOSTA@Thread"" VALUES ('2026-01-01 10:00:00', 'a/0', 1), ('2026-01-01 10:05:00', 'a/0', 1), ('2026-01-01 10:00:00', 'svchost/0', 2);
INSERT INTO ""HOSTA@Memory"" VALUES ('2026-01-01 10:00:00', 1000);
INSERT INTO ""HOSTB@Memory"" VALUES ('2026-01-01 10:00:00', 2000);";

        /// <summary>
        /// Recreates catalog.sqlite by piping the SQL script into the sqlite3 command-line tool, so
        /// sqlite3 must be on the PATH. Deleting first makes the CREATE TABLE statements run
        /// against an empty file; File.Delete does nothing when the file is absent.
        /// </summary>
        internal static void MakePdb(string catalog, string sql)
        {
            System.IO.File.Delete(catalog + ".sqlite");
            ProcessStartInfo info = new ProcessStartInfo("sqlite3", catalog + ".sqlite");
            // Redirecting standard input requires UseShellExecute to be false.
            info.UseShellExecute = false;
            info.RedirectStandardInput = true;
            using (Process sqlite = Process.Start(info))
            {
                sqlite.StandardInput.Write(sql);
                // Closing the stream signals end of input; without it sqlite3 keeps waiting for
                // commands and WaitForExit would block.
                sqlite.StandardInput.Close();
                sqlite.WaitForExit();
            }
        }

        /// <summary>
        /// xUnit creates a new instance for each test, so every test starts from a freshly built
        /// database.
        /// </summary>
        public ServiceTests()
        {
            MakePdb("ServiceTest", Pdb);
        }

        /// <summary>
        /// Requests the given Process counters for HOSTA from 10:00 to 10:05; the expected results
        /// include the 10:05 samples, so the end time counts as inside the range.
        /// </summary>
        private static PerformanceDataRequest ProcessRequest(params string[] counters)
        {
            PerformanceObject po = new PerformanceObject("Process");
            foreach (string counter in counters)
                po.Counters.Add(new PerformanceCounter(counter));
            PerformanceDataRequest request = new PerformanceDataRequest();
            request.ObjectsRequested = new PerformanceObjects();
            request.ObjectsRequested.Add(po);
            request.Machines = new string[] { "HOSTA" };
            request.StartTime = T1;
            request.EndTime = T1.AddMinutes(5);
            return request;
        }

        // "minute unique-instance=value" for each value the service returns.
        private static List<string> Query(PerformanceDataRequest request)
        {
            List<string> result = new List<string>();
            List<RALMEDEX.Common.PerformanceData.PerformanceData> data = new PerformanceDataService(ConnectionString).GetPerformanceData(request);
            Assert.Equal("HOSTA", data[0].MachineName);
            // A null first entry means the object returned no data, which yields an empty list
            // rather than a failure.
            if (data[0].ObjectData[0] == null)
                return result;
            foreach (PerformanceObjectData od in data[0].ObjectData[0])
            {
                // Values[i] holds one value per requested counter in request order, so "10/1" is %
                // Processor Time then ID Process.
                for (int i = 0; i < od.UniqueInstanceNames.Length; i++)
                    result.Add(od.CollectionTime.Minute + " " + od.UniqueInstanceNames[i] + "=" + string.Join("/", Array.ConvertAll(od.Values[i], v => v == null ? "null" : v.ToString())));
            }
            return result;
        }

        [Fact]
        public void ListsMachinesObjectsAndCounters()
        {
            PerformanceDataService service = new PerformanceDataService(ConnectionString);
            // Each host prefix of the table names is expected once, in alphabetical order.
            Assert.Equal(new string[] { "HOSTA", "HOSTB" }, service.GetAllMachines().ConvertAll(m => m.MachineName).ToArray());

            Machine machine = new Machine();
            machine.MachineName = "HOSTA";
            PerformanceObjects objects = service.GetCollectionObjects(machine);
            List<string> names = new List<string>();
            foreach (PerformanceObject po in objects)
                names.Add(po.Name + ":" + po.IsInstanced);
            // Only tables with an Instance column are expected to report IsInstanced, so Memory is
            // False.
            Assert.Equal(new string[] { "Memory:False", "Process:True", "Thread:True" }, names.ToArray());

            List<string> counters = new List<string>();
            foreach (PerformanceCounter counter in service.GetCounters("HOSTA", objects[1]))
                counters.Add(counter.Name);
            // objects[1] is Process in the sorted list; its columns PCT_Processor_Time and
            // ID_Process are expected back as display names, with TimeStamp and Instance left out.
            Assert.Equal(new string[] { "% Processor Time", "ID Process" }, counters.ToArray());
        }

        [Fact]
        public void QueriesTheTimeRangeWithUniqueInstanceNamesAndNulls()
        {
            // The second svchost row at each timestamp gets the suffix #1, and c's NULL at 10:00
            // comes back as null instead of being dropped.
            Assert.Equal(new string[] { "0 a=10/1", "0 svchost=30/2", "0 svchost#1=20/3", "0 c=null/4", "5 a=11/1", "5 svchost=31/2", "5 svchost#1=21/3", "5 c=5/4" },
                Query(ProcessRequest("% Processor Time", "ID Process")).ToArray());
        }

        [Fact]
        public void AppliesInstanceThresholdAndTopXFilters()
        {
            PerformanceDataRequest request = ProcessRequest("% Processor Time");
            request.InstanceFilters = new PerformanceObjectInstanceFilters();
            request.InstanceFilters.Add(new PerformanceObjectInstanceFilter("Process", new string[] { "a", "c" }));
            Assert.Equal(new string[] { "0 a=10", "0 c=null", "5 a=11", "5 c=5" }, Query(request).ToArray());

            request = ProcessRequest("% Processor Time");
            request.PerformanceCounterTestFilters = new PerformanceCounterThresholdTestFilters();
            // Keeps samples at or above 20: a's 10 and 11, c's 5 and the null all fail.
            request.PerformanceCounterTestFilters.Add(new PerformanceCounterThresholdTestFilter("Process", "% Processor Time", 20, PerformanceCounterThresholdTestType.GTE));
            Assert.Equal(new string[] { "0 svchost=30", "0 svchost#1=20", "5 svchost=31", "5 svchost#1=21" }, Query(request).ToArray());

            request = ProcessRequest("% Processor Time");
            request.PerformanceCounterTopXFilters = new PerformanceCounterTopXFilters();
            request.PerformanceCounterTopXFilters.Add(new PerformanceCounterTopXFilter("Process", "% Processor Time", 3));
            // The top three are taken over all eight samples in the range, not per timestamp: 31,
            // 30 and 21 win, so svchost#1's 20 at minute 0 is dropped.
            Assert.Equal(new string[] { "0 svchost=30", "5 svchost=31", "5 svchost#1=21" }, Query(request).ToArray());
        }

        [Fact]
        public void JoinsToAnObjectOnIdProcessAndRequiresTheJoinCounter()
        {
            PerformanceDataRequest request = ProcessRequest("% Processor Time", "ID Process");
            request.JoinToFilters = new PerformanceObjectJoinToFilters();
            request.JoinToFilters.Add(new PerformanceObjectJoinToFilter("Process", "Thread", "ID Process"));
            // A row is kept only when Thread has a row with the same ID Process at the same
            // timestamp: a (1) matches at both times and svchost (2) only at 10:00, while
            // svchost#1 (3) and c (4) have none.
            Assert.Equal(new string[] { "0 a=10/1", "0 svchost=30/2", "5 a=11/1" }, Query(request).ToArray());

            request.InstanceFilters = new PerformanceObjectInstanceFilters();
            request.InstanceFilters.Add(new PerformanceObjectInstanceFilter("Process", new string[] { "a" }));
            // The instance filter applies on top of the join.
            Assert.Equal(new string[] { "0 a=10/1", "5 a=11/1" }, Query(request).ToArray());

            // Removes ID Process, the join counter, leaving only % Processor Time.
            request.ObjectsRequested[0].Counters.RemoveAt(1);
            // Assert.Throws checks for exactly System.Exception, not a derived type.
            Exception error = Assert.Throws<Exception>(() => Query(request));
            Assert.Contains("The join to counter ID Process must be specified", error.Message);
        }
    }
}
