/*
 * Checks the rules behind the jobs. It covers the warnings shown while loading MyAirports.csv and
 * how the private ExtractInfo reads an airport page title, called through reflection. It also
 * covers the messages that Autofill gives for a bad code, an unknown airport and a refused
 * connection. Each message box is answered with "OK" through Driver, and the test checks its text.
 */
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using FsxDb;
using Xunit;
using static FlightSimAddonTracker.Tests.Driver;

namespace FlightSimAddonTracker.Tests
{
    /// <summary>The rules and error paths that the jobs rest on.</summary>
    public class RuleTests
    {
        static readonly string[] OneAirport = { "EDDF;Germany;Frankfurt;Frankfurt Main;5;;50.03;8.57;x" };

        [Fact]
        public void Start_WarnsOfMissingFileAndSkipsShortLine()
        {
            // Open(null) writes no file. The form still opens after the "File not found" box, with
            // an empty list.
            using (Form1 form = Open(null, "OK"))
            {
                Assert.StartsWith("There was an error...: File not found: MyAirports.csv", StartMessages[0]);
                Assert.Empty(Rows(form));
            }
            string[] lines = { OneAirport[0], "EDDM;Germany;Munich;Franz Josef Strauss;3;;48.35;11.78", "KJFK;USA;New York;JFK;4;;40.64;-73.78;x" };
            using (Form1 form = Open(lines, "OK"))
            {
                Assert.StartsWith("Misformatted csv...: Error in MyAirports.csv in line 2", StartMessages[0]);
                Assert.Equal(new[] { "EDDF Germany Frankfurt Frankfurt Main", "KJFK USA New York JFK" }, Rows(form));
            }
        }

        [Fact]
        public void ExtractInfo_ReadsTitlesOfThreeAndFourPartsAndRejectsFewer()
        {
            using (Form1 form = Open(OneAirport))
            {
                MethodInfo extract = typeof(Form1).GetMethod("ExtractInfo", BindingFlags.NonPublic | BindingFlags.Instance);
                // Only the three-part title gets the map link. The four-part title shows that
                // coordinates are not needed to read the names.
                string link = "\n  <a href=\"http://maps.google.com/?q=1.5,-2.5&z=15\">";

                AirportListViewItem three = (AirportListViewItem)extract.Invoke(form, new object[] { "  <title>FSX Airport: ABC - Field - Town</title>" + link });
                // With just "ICAO - Name - City", the country falls back to the city, "Town".
                // Latitude and longitude come from either side of the comma in q.
                Assert.Equal(new[] { "ABC", "Field", "Town", "Town", "1.5", "-2.5" },
                    new[] { three.ICAO, three.Name, three.City, three.Country, three.Latitude, three.Longitude });

                AirportListViewItem four = (AirportListViewItem)extract.Invoke(form, new object[] { "  <title>FSX Airport: ABCD - Field - Town, Land</title>" });
                Assert.Equal(new[] { "Field", "Town", "Land" }, new[] { four.Name, four.City, four.Country });

                object fewer = null;
                // A title with only two parts shows a message and returns null instead of an item.
                string shown = Answering(() => fewer = extract.Invoke(form, new object[] { "  <title>FSX Airport: ABCD - Field</title>" }), "OK")[0];
                Assert.Null(fewer);
                Assert.Contains("Could not extract all data from FSX DB.", shown);
            }
        }

        [Fact]
        public void Autofill_ReportsBadCodeUnknownAirportAndNoConnection()
        {
            using (Form1 form = Open(OneAirport))
            {
                Click(form, "btnNew");
                // The two-letter "ED" is rejected before any request is made.
                Type(form, "txtIcao", "ED");
                Assert.Contains("Please enter a valid 3 or 4 letter ICAO Airport code!", Answering(() => Click(form, "btnAutofill"), "OK")[0]);

                WebRequest.DefaultWebProxy = new WebProxy("127.0.0.1", new FsxDbServer(0, "airports.csv").Start());
                Type(form, "txtIcao", "ZZZZ");
                Assert.Contains("Airport not found.", Answering(() => Click(form, "btnAutofill"), "OK")[0]);

                // Starting and then stopping a listener yields a port with nothing listening, so
                // the proxy connection is refused and a different message is shown.
                TcpListener closed = new TcpListener(IPAddress.Loopback, 0);
                closed.Start();
                WebRequest.DefaultWebProxy = new WebProxy("127.0.0.1", ((IPEndPoint)closed.LocalEndpoint).Port);
                closed.Stop();
                Assert.Contains("No internet connection or airport not found.", Answering(() => Click(form, "btnAutofill"), "OK")[0]);
                // None of the failed lookups filled txtCountry.
                Assert.Equal("", Text(form, "txtCountry"));
            }
        }
    }
}
