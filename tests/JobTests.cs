/*
 * Tests each job of the airport list end to end through Form1. Driver.Open writes MyAirports.csv
 * and opens the form, then each test clicks designer buttons, sets text boxes and checks the list
 * rows and fields. Message boxes are answered in order by Driver.Answering, which returns
 * "caption: text" for each box it met. The tests share the working folder's file and the static
 * default proxy, and they run one at a time because of the assembly attribute in Driver.
 */
using System.IO;
using System.Net;
using System.Windows.Forms;
using FsxDb;
using Xunit;
using static FlightSimAddonTracker.Tests.Driver;

namespace FlightSimAddonTracker.Tests
{
    /// <summary>One test a job of the program, through Form1 as Program opens it.</summary>
    public class JobTests
    {
        /// <summary>
        /// Each line has nine semicolon fields: ICAO, country, city, name, a number, comment (empty
        /// for EDDM), latitude, longitude and link. They are listed as KJFK, EDDM, EDDF, out of
        /// display order.
        /// </summary>
        static readonly string[] ThreeAirports =
        {
            "KJFK;USA;New York;John F Kennedy;4;busy;40.64;-73.78;http://fsxdb.com/Airports/Details/KJFK",
            "EDDM;Germany;Munich;Franz Josef Strauss;3;;48.35;11.78;http://fsxdb.com/Airports/Details/EDDM",
            "EDDF;Germany;Frankfurt;Frankfurt Main;5;good;50.03;8.57;http://fsxdb.com/Airports/Details/EDDF",
        };

        [Fact]
        public void Start_ShowsAirportsSortedByCountryThenCity()
        {
            using (Form1 form = Open(ThreeAirports))
            {
                // Rows read "ICAO Country City Name". The file order KJFK, EDDM, EDDF comes back
                // as Germany before USA, and within Germany Frankfurt before Munich.
                Assert.Equal(new[]
                {
                    "EDDF Germany Frankfurt Frankfurt Main",
                    "EDDM Germany Munich Franz Josef Strauss",
                    "KJFK USA New York John F Kennedy",
                }, Rows(form));
                // Nothing is selected yet, so Edit is disabled, and Save stays hidden while the
                // list matches the file.
                Assert.False(Get<Button>(form, "btnEdit").Enabled);
                Assert.False(Get<Button>(form, "btnSave").Visible);
            }
        }

        [Fact]
        public void Select_FillsFieldsAndEnablesEditAndRemove()
        {
            using (Form1 form = Open(ThreeAirports))
            {
                // After sorting, row 2 is KJFK. The comment and longitude are not list columns, so
                // this shows that selection fills every field.
                SelectRow(form, 2);
                Assert.Equal("KJFK", Text(form, "txtIcao"));
                Assert.Equal("busy", Text(form, "txtComment"));
                Assert.Equal("-73.78", Text(form, "txtLong"));
                Assert.True(Get<Button>(form, "btnEdit").Enabled);
                Assert.True(Get<Button>(form, "btnRemove").Enabled);
            }
        }

        [Fact]
        public void New_AddsUpperCasedEntrySortedAndSelected()
        {
            using (Form1 form = Open(ThreeAirports))
            {
                // A row is selected first so the next asserts prove New clears the fields that the
                // selection filled.
                SelectRow(form, 0);
                Click(form, "btnNew");
                Assert.Equal("", Text(form, "txtIcao"));
                Assert.Equal("", Text(form, "txtCity"));
                Type(form, "txtIcao", "edds");
                // Setting Text alone is not relied on to upper-case the code. The active control
                // moves off txtIcao, and only then is "EDDS" expected.
                form.ActiveControl = Get<TextBox>(form, "txtIcao");
                form.ActiveControl = Get<TextBox>(form, "txtCountry");
                Assert.Equal("EDDS", Text(form, "txtIcao"));
                Type(form, "txtCountry", "Germany");
                Type(form, "txtCity", "Stuttgart");
                Type(form, "txtName", "Echterdingen");
                Click(form, "btnOK");
                // Germany/Stuttgart sorts after Frankfurt and Munich and before USA, so the new
                // entry lands at index 2 and stays selected. The changed list also makes Save
                // visible.
                Assert.Equal("EDDS Germany Stuttgart Echterdingen", Rows(form)[2]);
                Assert.Equal(new[] { 2 }, Selected(form));
                Assert.True(Get<Button>(form, "btnSave").Visible);
            }
        }

        [Fact]
        public void Edit_ChangesEntryInPlaceAndCancelLeavesIt()
        {
            using (Form1 form = Open(ThreeAirports))
            {
                // Row 0 is EDDF. Its new country, Switzerland, sorts between Germany and USA, so
                // it moves to index 1 and the selection follows it.
                SelectRow(form, 0);
                Click(form, "btnEdit");
                Type(form, "txtCity", "Zurich");
                Type(form, "txtCountry", "Switzerland");
                Click(form, "btnOK");
                string[] edited =
                {
                    "EDDM Germany Munich Franz Josef Strauss",
                    "EDDF Switzerland Zurich Frankfurt Main",
                    "KJFK USA New York John F Kennedy",
                };
                Assert.Equal(edited, Rows(form));
                Assert.Equal(new[] { 1 }, Selected(form));

                // Cancel must discard the typed city "Basel", so the rows stay exactly as they
                // were after the first edit.
                Click(form, "btnEdit");
                Type(form, "txtCity", "Basel");
                Click(form, "btnCancel");
                Assert.Equal(edited, Rows(form));
            }
        }

        [Fact]
        public void Remove_AsksThenYesRemovesAndNoKeeps()
        {
            using (Form1 form = Open(ThreeAirports))
            {
                SelectRow(form, 1);
                // Row 1 is EDDM, which the question names as "ICAO - City, Country". "No" keeps
                // all three rows, and the later "Yes" removes only EDDM.
                string asked = Answering(() => Click(form, "btnRemove"), "No")[0];
                Assert.Contains("Do you really want to delete this entry?", asked);
                Assert.Contains("EDDM - Munich, Germany", asked);
                Assert.Equal(3, Rows(form).Length);

                Answering(() => Click(form, "btnRemove"), "Yes");
                Assert.Equal(new[] { "EDDF Germany Frankfurt Frankfurt Main", "KJFK USA New York John F Kennedy" }, Rows(form));
            }
        }

        [Fact]
        public void Autofill_FillsFieldsFromFsxDbPage()
        {
            // Port 0 lets the system choose a port. The page data comes from airports.csv in the
            // working folder, so LOWI must be listed there. Setting the default proxy sends the
            // form's web requests to this server.
            int port = new FsxDbServer(0, "airports.csv").Start();
            WebRequest.DefaultWebProxy = new WebProxy("127.0.0.1", port);
            using (Form1 form = Open(ThreeAirports))
            {
                Click(form, "btnNew");
                Type(form, "txtIcao", "LOWI");
                Click(form, "btnAutofill");
                // The page title is "LOWI - Innsbruck Kranebitten - Innsbruck, Tyrol, Austria".
                // The last comma part becomes the country, and the parts before it stay together
                // as the city "Innsbruck, Tyrol".
                Assert.Equal("Austria", Text(form, "txtCountry"));
                Assert.Equal("Innsbruck, Tyrol", Text(form, "txtCity"));
                Assert.Equal("Innsbruck Kranebitten", Text(form, "txtName"));
                // Latitude and longitude are read from the map link's q parameter, which has
                // latitude before the comma.
                Assert.Equal("47.2602", Text(form, "txtLat"));
                Assert.Equal("11.3440", Text(form, "txtLong"));
                Assert.True(Get<Button>(form, "btnOK").Enabled);
            }
        }

        [Fact]
        public void Save_WritesNineFieldsWithRebuiltLinkAndHidesSave()
        {
            using (Form1 form = Open(ThreeAirports))
            {
                // KJFK (row 2) is renamed to KLGA, and its comment gets a semicolon that would
                // otherwise split the saved line.
                SelectRow(form, 2);
                Click(form, "btnEdit");
                Type(form, "txtIcao", "KLGA");
                Type(form, "txtComment", "busy; loud");
                Click(form, "btnOK");
                Click(form, "btnSave");
                string[] saved = File.ReadAllLines("MyAirports.csv");
                // The semicolon is saved as a comma so the line keeps nine fields. The link is
                // rebuilt from the new ICAO code instead of keeping the old one.
                Assert.Equal("KLGA;USA;New York;John F Kennedy;4;busy, loud;40.64;-73.78;http://fsxdb.com/Airports/Details/KLGA", saved[2]);
                Assert.Equal(3, saved.Length);
                Assert.False(Get<Button>(form, "btnSave").Visible);
            }
        }

        [Fact]
        public void Export_WritesOneFolderPerCountryOrWarnsOfEmptyList()
        {
            // The KML file goes to the program's startup folder, not the working folder. Deleting
            // it first makes sure the later read sees this run's output.
            string kml = Application.StartupPath + "\\" + "MyAirports.kml";
            File.Delete(kml);
            // The third airport's comment has "&", "<" and ">" to check escaping. LoadXml below
            // throws if the written file is not well-formed XML.
            using (Form1 form = Open(new[] { ThreeAirports[0], ThreeAirports[1], ThreeAirports[2].Replace(";good;", ";good & <quiet>;") }))
            {
                // "No" answers the one box the export opens, whose text is not checked.
                Answering(() => Click(form, "btnMakeKml"), "No");
                string text = File.ReadAllText(kml);
                new System.Xml.XmlDocument().LoadXml(text);
                Assert.Contains("good &amp; &lt;quiet&gt;", text);
                // Splitting on "<Folder>" gives one more piece than there are folders: here
                // Germany and USA, so 2.
                Assert.Equal(2, text.Split(new[] { "<Folder>" }, System.StringSplitOptions.None).Length - 1);
                Assert.Contains("<name>Germany</name>", text);
                Assert.Contains("<name>EDDF - Frankfurt - Frankfurt Main</name>", text);
                // KML coordinates put longitude first, so KJFK's -73.78 comes before 40.64.
                Assert.Contains("<coordinates>-73.78,40.64</coordinates>", text);
            }
            // An empty file gives an empty list, and exporting it only shows a warning, answered
            // with "OK".
            using (Form1 form = Open(new string[0]))
            {
                string shown = Answering(() => Click(form, "btnMakeKml"), "OK")[0];
                Assert.Contains("The list is empty. Add at least one airport.", shown);
            }
        }

        [Fact]
        public void Exit_AsksToSaveUnsavedChanges()
        {
            using (Form1 form = Open(ThreeAirports))
            {
                // Removing a row leaves unsaved changes, so Exit asks to save, and "Cancel" keeps
                // the form open.
                SelectRow(form, 1);
                Answering(() => Click(form, "btnRemove"), "Yes");
                Assert.Contains("Would you like to save the changes?", Answering(() => Click(form, "btnExit"), "Cancel")[0]);
                Assert.True(form.Visible);
                // A folder named MyAirports.csv makes writing the file fail. "Yes" then "OK"
                // answer the save question and the error box, which is at index 1.
                File.Delete("MyAirports.csv");
                Directory.CreateDirectory("MyAirports.csv");
                string failed = Answering(() => Click(form, "btnExit"), "Yes", "OK")[1];
                Directory.Delete("MyAirports.csv");
                Assert.Contains("Cannot write to", failed);
                Assert.True(form.Visible);
                // With the folder gone, "Yes" writes the two remaining airports and the form
                // closes.
                Answering(() => Click(form, "btnExit"), "Yes");
                Assert.Equal(2, File.ReadAllLines("MyAirports.csv").Length);
                Assert.False(form.Visible);
            }
        }
    }
}
