using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace FlightSimAddonTracker.Tests
{
    /// <summary>
    /// Drives Form1 through its designer's controls, answering the message boxes it opens with a
    /// timer that runs in the box's own modal loop.
    /// </summary>
    static class Driver
    {
        /// <summary>The message boxes that the last Open answered.</summary>
        public static List<string> StartMessages;

        /// <summary>
        /// Writes the lines as MyAirports.csv into the working folder (null: no file), then opens
        /// and shows Form1 as Program does.
        /// </summary>
        public static Form1 Open(string[] lines, params string[] answers)
        {
            File.Delete("MyAirports.csv");
            if (lines != null) { File.WriteAllLines("MyAirports.csv", lines); }
            Form1 form = null;
            StartMessages = Answering(() => form = new Form1(), answers);
            form.Show();
            Application.DoEvents();
            return form;
        }

        /// <summary>
        /// Runs the action and answers each message box opened meanwhile with the next button
        /// text; returns "caption: text" of each box.
        /// </summary>
        public static List<string> Answering(Action action, params string[] answers)
        {
            List<string> shown = new List<string>();
            List<Form> answered = new List<Form>();
            Timer timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                foreach (Form box in Application.OpenForms.Cast<Form>().ToList())
                {
                    FieldInfo text = box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                    if (text == null || answered.Contains(box)) { continue; }
                    string answer = shown.Count < answers.Length ? answers[shown.Count] : null;
                    shown.Add(box.Text + ": " + text.GetValue(box));
                    answered.Add(box);
                    Button button = box.Controls.OfType<Button>().FirstOrDefault(b => b.Text == answer);
                    if (button != null) { button.PerformClick(); } else { box.Close(); }
                }
            };
            timer.Start();
            try { action(); }
            finally { timer.Dispose(); }
            Assert.Equal(answers.Length, shown.Count);
            return shown;
        }

        public static T Get<T>(Form1 form, string name)
        {
            return (T)typeof(Form1).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
        }

        public static void Click(Form1 form, string button)
        {
            Get<Button>(form, button).PerformClick();
            Application.DoEvents();
        }

        public static void Type(Form1 form, string textBox, string text)
        {
            Get<TextBox>(form, textBox).Text = text;
        }

        public static string Text(Form1 form, string textBox)
        {
            return Get<TextBox>(form, textBox).Text;
        }

        public static void SelectRow(Form1 form, int row)
        {
            Get<ListView>(form, "lstAirportList").Items[row].Selected = true;
            Application.DoEvents();
        }

        /// <summary>The rows of the list as "ICAO Country City Name".</summary>
        public static string[] Rows(Form1 form)
        {
            return Get<ListView>(form, "lstAirportList").Items.Cast<ListViewItem>()
                .Select(i => string.Join(" ", i.SubItems.Cast<ListViewItem.ListViewSubItem>().Select(s => s.Text)))
                .ToArray();
        }

        public static int[] Selected(Form1 form)
        {
            return Get<ListView>(form, "lstAirportList").SelectedIndices.Cast<int>().ToArray();
        }
    }
}
