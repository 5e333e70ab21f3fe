/*
 * Orders airport items by country and, within the same country, by city.
 */
using System;
using System.Collections.Generic;

namespace FlightSimAddonTracker
{
    public class CountryCompare : System.Collections.Generic.IComparer<AirportListViewItem>
    {
        public int Compare(AirportListViewItem itm_1, AirportListViewItem itm_2)
        {
            // String CompareTo compares using the current culture, so ordering can differ between
            // culture settings.
            if (itm_1.Country == itm_2.Country)
                return itm_1.City.CompareTo(itm_2.City);
            return itm_1.Country.CompareTo(itm_2.Country);
        }
    }
}
