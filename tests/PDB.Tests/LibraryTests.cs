/*
 * Unit tests for the performance data library, apart from the forms and the database. They cover
 * SQL name mapping, threshold filters, assembling and flattening per-time object data, change
 * tracking, registry help text and sample value parsing. The help text test reads the Perflib
 * registry of the machine it runs on. The parsing test captures Trace output.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Trace = System.Diagnostics.Trace;
using TextWriterTraceListener = System.Diagnostics.TextWriterTraceListener;
using System.IO;
using RALMEDEX.Common.PerformanceData;
using Xunit;

namespace PDB.Tests
{
    public class LibraryTests
    {
        [Fact]
        public void SQLCompliantNamesGoBothWays()
        {
            // % becomes PCT and spaces become underscores, and the mapping also works in reverse.
            Assert.Equal("PCT_Processor_Time", SQLIdentifierTransformer.TransformToSQLCompliant("% Processor Time"));
            Assert.Equal("% Processor Time", SQLIdentifierTransformer.TransformFromSQLCompliant("PCT_Processor_Time"));
            // Slashes turn into underscores, a leading digit gets an underscore prefix, a comma
            // disappears, and References maps to a longer Print_Job_ name. So some names don't map
            // character for character.
            Assert.Equal("Pages_sec", new PerformanceCounter("Pages/sec").SQLCompliantName);
            Assert.Equal("_2nd_Level", SQLIdentifierTransformer.TransformToSQLCompliant("2nd Level"));
            Assert.Equal("Bytes_Sent_Received", SQLIdentifierTransformer.TransformToSQLCompliant("Bytes Sent, Received"));
            Assert.Equal("Print_Job_References", SQLIdentifierTransformer.TransformToSQLCompliant("References"));
            Assert.Equal("Network_Interface", new PerformanceObject("Network Interface").SQLCompliantName);
            // This is a round-trip check only: whatever & becomes, it must come back as &.
            Assert.Equal("Reads & Writes", SQLIdentifierTransformer.TransformFromSQLCompliant(SQLIdentifierTransformer.TransformToSQLCompliant("Reads & Writes")));

            // A renamed object or counter gives the SQL name of its new name.
            PerformanceObject renamedObject = new PerformanceObject("Memory");
            PerformanceCounter renamedCounter = new PerformanceCounter("Pages/sec");
            Assert.Equal("Memory", renamedObject.SQLCompliantName);
            Assert.Equal("Pages_sec", renamedCounter.SQLCompliantName);
            // SQLCompliantName follows later changes to Name instead of keeping the name given to
            // the constructor.
            renamedObject.Name = "Network Interface";
            renamedCounter.Name = "Bytes Sent/sec";
            Assert.Equal("Network_Interface", renamedObject.SQLCompliantName);
            Assert.Equal("Bytes_Sent_sec", renamedCounter.SQLCompliantName);
        }

        [Theory]
        [InlineData(PerformanceCounterThresholdTestType.GT, 5.0, 6.0, 5.0)]
        [InlineData(PerformanceCounterThresholdTestType.GTE, 5.0, 5.0, 4.9)]
        [InlineData(PerformanceCounterThresholdTestType.LT, 5.0, 4.0, 5.0)]
        [InlineData(PerformanceCounterThresholdTestType.LTE, 5.0, 5.0, 5.1)]
        [InlineData(PerformanceCounterThresholdTestType.EQ, 5.0, 5.0, 5.5)]
        public void EvaluateTestsEachType(PerformanceCounterThresholdTestType type, double threshold, double passing, double failing)
        {
            // Each row gives one value that must pass and one that must fail, e.g. GTE at 5 passes
            // 5 and fails 4.9. A missing (null) value fails every type.
            PerformanceCounterThresholdTestFilter filter = new PerformanceCounterThresholdTestFilter("Processor", "% Processor Time", threshold, type);
            Assert.True(filter.Evaluate(passing));
            Assert.False(filter.Evaluate(failing));
            Assert.False(filter.Evaluate(null));
        }

        /// <summary>
        /// Arguments alternate an instance name and a double?[] of counter values, giving one
        /// sample per pair, all for Processor at one time.
        /// </summary>
        private static PerformanceObjectData ObjectData(DateTime time, params object[] instanceAndValues)
        {
            PerformanceObjectData data = new PerformanceObjectData("Processor", time);
            for (int i = 0; i < instanceAndValues.Length; i += 2)
            {
                PerformanceObjectSample sample = new PerformanceObjectSample((string)instanceAndValues[i]);
                foreach (double? value in (double?[])instanceAndValues[i + 1])
                    sample.Values.Add(value);
                data.PerformanceObjectSamples.Add(sample);
            }
            return data;
        }

        [Fact]
        public void CreateOrdersSamplesByTimeAndToSamplesFlattensThem()
        {
            DateTime t0 = new DateTime(2026, 12, 1, 10, 0, 0);
            Hashtable table = new Hashtable();
            PerformanceObjectData later = ObjectData(t0.AddMinutes(5), "0", new double?[] { 30, 3 });
            // The later entry is inserted first to show that Create sorts by time; instance 1 has
            // no value for the first counter.
            PerformanceObjectData earlier = ObjectData(t0, "0", new double?[] { 10, 1 }, "1", new double?[] { null, 2 });
            table.Add(later, later);
            table.Add(earlier, earlier);
            // Keys compare by object name and time, not by reference: a fresh Processor key at t0
            // finds the stored entry, but a Memory key does not.
            Assert.True(table.ContainsKey(new PerformanceObjectData("Processor", t0)));
            Assert.False(table.ContainsKey(new PerformanceObjectData("Memory", t0)));

            PerformanceData data = PerformanceData.Create(new string[] { "Processor", "Memory" }, t0, t0.AddMinutes(10), table);
            Assert.Equal(new DateTime[] { t0, t0.AddMinutes(5) }, new DateTime[] { data.ObjectData[0][0].CollectionTime, data.ObjectData[0][1].CollectionTime });
            // Memory was requested but has no data, so its slot stays null.
            Assert.Null(data.ObjectData[1]);
            Assert.Equal(new string[] { "0", "1" }, data.ObjectData[0][0].InstanceNames);

            PerformanceObject po = new PerformanceObject("Processor");
            po.Counters.Add(new PerformanceCounter("% Processor Time"));
            po.Counters.Add(new PerformanceCounter("% Privileged Time"));
            PerformanceDataSamples samples = new PerformanceDataSamples();
            // % Processor Time is the first of po's counters, so each sample's first value is
            // read: 10 at minute 0 and 30 at minute 5. Instance 1, whose value is null, gives no
            // sample.
            data.ToSamples(po, "% Processor Time", samples);
            List<string> flat = new List<string>();
            foreach (PerformanceDataSample s in samples)
                flat.Add(s.CollectionTime.Minute + " " + s.InstanceName + " " + s.CounterName + " " + s.DValue);
            Assert.Equal(new string[] { "0 0 % Processor Time 10", "5 0 % Processor Time 30" }, flat.ToArray());
        }

        [Fact]
        public void ObjectsTrackChangesAndNotifyOfItemChanges()
        {
            PerformanceObject po = new PerformanceObject("Process");
            // A new object starts clean, and assigning Name marks it dirty even when the value is
            // unchanged.
            Assert.False(po.IsDirty);
            po.Name = "Process";
            Assert.True(po.IsDirty);
            List<string> itemChanges = new List<string>();
            PerformanceObjects objects = new PerformanceObjects();
            // The handler collects the property names of changes made to member items.
            objects.CollectionItemPropertyChangedHandler += delegate(object sender, System.ComponentModel.PropertyChangedEventArgs e) { itemChanges.Add(e.PropertyName); };
            objects.Add(po);
            Assert.True(objects.IsDirty);
            objects.IsDirty = false;

            po.Name = "Thread";
            Assert.True(po.IsDirty);
            Assert.True(objects.IsDirty);
            Assert.Contains("Name", itemChanges);

            // A removed item is unhooked: its later changes neither notify the collection nor make
            // it dirty.
            objects.Remove(po);
            objects.IsDirty = false;
            itemChanges.Clear();
            po.Name = "Memory";
            Assert.Empty(itemChanges);
            Assert.False(objects.IsDirty);
        }

        [Fact]
        public void HelpTextComesFromThePerflibExplainTexts()
        {
            // Reads this machine's Perflib registry. The \r\n shows the long Processor text was
            // wrapped, and an unknown name yields an empty string.
            string objectHelp = new PerformanceObject("Processor").HelpText;
            Assert.StartsWith("The Processor object measures", objectHelp);
            Assert.Contains("\r\n", objectHelp);
            Assert.StartsWith("Working Set is the number of bytes", new PerformanceCounter("Working Set").HelpText);
            Assert.Equal("", new PerformanceCounter("No Such Counter").HelpText);
        }

        [Fact]
        public void SampleValueIsParsedAndABadOneIsLogged()
        {
            PerformanceDataSample sample = new PerformanceDataSample("Memory", "Available Bytes", "1024.5", DateTime.Now, "", "");
            Assert.Equal(1024.5, sample.DValue);

            // A listener backed by a StringWriter captures Trace output. Flush pushes buffered
            // text into it, and the finally block removes it so other tests don't write there.
            StringWriter log = new StringWriter();
            TextWriterTraceListener listener = new TextWriterTraceListener(log);
            Trace.Listeners.Add(listener);
            try
            {
                sample.Value = "n/a";
                Trace.Flush();
            }
            finally
            {
                Trace.Listeners.Remove(listener);
            }
            // A value that doesn't parse leaves the previous DValue of 1024.5 and logs a line
            // naming the bad value.
            Assert.Equal(1024.5, sample.DValue);
            Assert.Contains("PerformanceDataSample.DValue conversion error", log.ToString());
            Assert.Contains("n/a", log.ToString());
        }
    }
}
