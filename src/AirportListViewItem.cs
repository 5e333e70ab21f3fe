/*
 * Holds one airport's details, coordinates and rating included, as public strings; the country
 * comparer orders lists of these items.
 */
namespace FlightSimAddonTracker
{
    public class AirportListViewItem
    {
        public string ICAO;
        public string Country;
        public string City;
        public string Name;
        public string Rating;
        public string Comment;
        public string FSX_DB_Link;
        public string Latitude;
        public string Longitude;

        public AirportListViewItem()
        { }

        /// <summary>
        /// Sets only the ICAO code; every other field stays null until assigned.
        /// </summary>
        public AirportListViewItem(string icao)
        {
            ICAO = icao;
        }
    }
}
