/*
 * Exercises the two desktop clients end to end. Each test builds a small PDB, shows a form, drives
 * it by finding controls by name, and checks the rows of its values list. Modal dialogs are
 * answered from a timer, because ShowDialog blocks the clicking test until the dialog closes. A
 * shared helper checks the behaviour that both forms have under the same control names.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using RALMEDEX.Common.DataAccess.Services.Example;
using Xunit;

namespace PDB.Tests
{
    // Drives the programs' forms through their own controls (under Xvfb), on a PDB named as their
    // connection strings name it, time-stamped within their default duration (the last 30 minutes).
    [Collection("Forms")]
    public class FormTests
    {
        /// <summary>
        /// The two Process time stamps give a=10, b=7 and then a=20, b=8 for % Processor Time.
        /// Thread's one instance carries ID Process 2, which only process b has. The table prefixes
        /// make the machines HOSTA and HOSTB.
        /// </summary>
        private const string Pdb = @"
CREATE TABLE ""HOSTA@Process"" (TimeStamp DATETIME, Instance TEXT, PCT_Processor_Time REAL, ID_Process REAL);
CREATE TABLE ""HOSTA@Thread"" (TimeStamp DATETIME, Instance TEXT, ID_Process REAL);
CREATE TABLE ""HOSTA@Memory"" (TimeStamp DATETIME, Available_Bytes REAL);
CREATE TABLE ""HOSTB@Memory"" (TimeStamp DATETIME, Available_Bytes REAL);
INSERT INTO ""HOSTA@Process"" VALUES
 (datetime('now', 'localtime', '-10 minutes'), 'a', 10, 1), (datetime('now', 'localtime', '-10 minutes'), 'b', 7, 2),
 (datetime('now', 'localtime', '-5 minutes'), 'a', 20, 1), (datetime('now', 'localtime', '-5 minutes'), 'b', 8, 2);
INSERT INTO ""HOSTA@Thread"" VALUES (datetime('now', 'localtime', '-10 minutes'), 'b/0', 2), (datetime('now', 'localtime', '-5 minutes'), 'b/0', 2);
INSERT INTO ""HOSTA@Memory"" VALUES (datetime('now', 'localtime', '-5 minutes'), 1000);
INSERT INTO ""HOSTB@Memory"" VALUES (datetime('now', 'localtime', '-5 minutes'), 2000);";

        /// <summary>
        /// xUnit builds a new instance for each test, so the PDB is recreated before each one.
        /// </summary>
        public FormTests()
        {
            ServiceTests.MakePdb("PDB", Pdb);
        }

        private static T Find<T>(Form form, string name) where T : Control
        {
            // The search covers nested containers too and takes the first match; a missing name
            // throws IndexOutOfRangeException.
            return (T)form.Controls.Find(name, true)[0];
        }

        private static void Select(ListBox list, string text)
        {
            // Setting SelectedIndex raises the list's selection change, as a user's pick would.
            // With duplicate texts, the last one wins.
            for (int i = 0; i < list.Items.Count; i++)
            {
                if (list.Items[i].ToString() == text)
                    list.SelectedIndex = i;
            }
        }

        // Answers the dialog of that title once it is open.
        private static void Answer(string title, Action<Form> answer)
        {
            // A WinForms Timer ticks on the UI thread, which keeps pumping messages while a dialog
            // is modal. So the timer must be started before the click that opens the dialog, and
            // it stops before answering so it answers only once.
            Timer timer = new Timer();
            timer.Interval = 50;
            timer.Tick += delegate(object sender, EventArgs e)
            {
                foreach (Form open in Application.OpenForms)
                {
                    if (open.Text == title)
                    {
                        timer.Stop();
                        answer(open);
                        break;
                    }
                }
            };
            timer.Start();
        }

        // "instance=value" rows of the values list.
        private static string[] Values(Form form)
        {
            List<string> rows = new List<string>();
            foreach (ListViewItem item in Find<ListView>(form, "lvValues").Items)
                rows.Add(item.SubItems[1].Text + "=" + item.SubItems[2].Text);
            return rows.ToArray();
        }

        // Picks Process / % Processor Time and checks the values list, the counter filter and "Use Current",
        // which both forms hold under the same control names.
        private static void PickCounterThenFilterAndUseCurrent(Form form)
        {
            Select(Find<ListBox>(form, "lbCollectedObjects"), "Process");
            Select(Find<ListBox>(form, "lbCounters"), "% Processor Time");
            Assert.Equal(new string[] { "a=10", "b=7", "a=20", "b=8" }, Values(form));

            Find<TextBox>(form, "tbCounterFilterValue").Text = "9";
            Find<CheckBox>(form, "cbUseCounterFilter").Checked = true;
            // A filter value of 9 keeps 10 and 20 and drops 7 and 8.
            Assert.Equal(new string[] { "a=10", "a=20" }, Values(form));

            DateTimePicker endTime = Find<DateTimePicker>(form, "EndTime");
            // Moving the end time a day back first proves that the button, not the initial value,
            // brings it to the current time.
            endTime.Value = DateTime.Now.AddDays(-1);
            Find<Button>(form, "btnUseCurrentEndTime").PerformClick();
            Assert.True(endTime.Value > DateTime.Now.AddMinutes(-1));
        }

        [Fact]
        public void QueryClientListsTheValuesOfThePickedCounter()
        {
            using (PdbQueryClientForm form = new PdbQueryClientForm())
            {
                form.Show();
                ComboBox machines = Find<ComboBox>(form, "cbMachine");
                // HOSTA's three tables yield a single machine entry.
                Assert.Equal(new object[] { "HOSTA", "HOSTB" }, System.Linq.Enumerable.ToArray(System.Linq.Enumerable.Cast<object>(machines.Items)));
                PickCounterThenFilterAndUseCurrent(form);

                // The instance filter dialog is handed the picked counter, and its instances filter the list.
                Find<CheckBox>(form, "cbUseCounterFilter").Checked = false;
                Find<CheckBox>(form, "cbUseInstanceFilter").Checked = true;
                string dialogCounter = null;
                Answer("Instance Filter", delegate(Form open)
                {
                    // Read by reflection from the open dialog's public CounterName field.
                    dialogCounter = (string)open.GetType().GetField("CounterName").GetValue(open);
                    // Keeps only instance b, so a's rows disappear.
                    Find<TextBox>(open, "tbInstances").Text = "b";
                    Find<Button>(open, "btnOK").PerformClick();
                });
                Find<Button>(form, "btnFilters").PerformClick();
                Assert.Equal("% Processor Time", dialogCounter);
                Assert.Equal(new string[] { "b=7", "b=8" }, Values(form));
                Find<CheckBox>(form, "cbUseInstanceFilter").Checked = false;

                // Only the processes whose ID Process the Thread object holds.
                Find<CheckBox>(form, "cbIdProcess").Checked = true;
                // Thread holds only ID Process 2, so only process b, whose ID is 2, stays.
                Find<ComboBox>(form, "cbObjectNames").SelectedItem = "Thread";
                Find<Button>(form, "btnRefresh").PerformClick();
                Assert.Equal(new string[] { "b=7", "b=8" }, Values(form));
                form.Close();
            }
        }

        [Fact]
        public void SampleClientBrowsesForTheMachineAndListsTheValuesOfThePickedCounter()
        {
            using (ClientExForm form = new ClientExForm())
            {
                form.Show();
                // The title is the one the sample form gives its browse dialog; the answer types
                // HOSTA over the preset local machine name.
                Answer("Browse for Computer Processes", delegate(Form open)
                {
                    Find<TextBox>(open, "tbComputer").Text = "HOSTA";
                    Find<Button>(open, "btnOK").PerformClick();
                });
                Find<Button>(form, "btnBrowseMachine").PerformClick();
                Assert.Equal("HOSTA", Find<TextBox>(form, "tbMachineName").Text);
                PickCounterThenFilterAndUseCurrent(form);
                form.Close();
            }
        }
    }
}
