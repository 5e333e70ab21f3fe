/*
 * Runs a WinForms window that keeps a list of airports. The list is loaded from a
 * semicolon-separated file at start-up, and the user can add, edit and remove entries, fill an
 * entry's fields from an airport page fetched over HTTP, and write the list back to the file or
 * out as a KML file for Google Earth. AirportList is the one store of entries; the ListView is
 * rebuilt from it after every sort, so a row index in the view is also an index into AirportList,
 * kept in selection. SetGui decides which buttons and text boxes can be used at each step.
 * dataUnsaved decides whether Save is shown and whether Exit asks to save.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Security;
using System.Text;
using System.Windows.Forms;

namespace FlightSimAddonTracker
{
    public partial class Form1 : Form
    {
        #region declaration-section
        /// <summary>
        /// All airport entries. The ListView only mirrors this list, in the same order, so every
        /// index read from the view is used directly on this list.
        /// </summary>
        List<AirportListViewItem> AirportList;
        private enum GuiScenario { startUp, selected, editEntry, newEntry, getHtml };
        private enum SelectMode { nothing, previous };
        private enum EditMode { editEntry, newEntry };
        /// <summary>
        /// Index of the selected entry in AirportList, copied from the ListView's selected row by
        /// lstAirportList_SelectedIndexChanged; Edit and Remove rely on it pointing at the entry
        /// shown in the text boxes.
        /// </summary>
        private int selection;
        /// <summary>
        /// Set to true as soon as New, Edit or a confirmed Remove starts, even if the edit is later
        /// cancelled, and reset only by a successful SaveData; it controls the Save button and the
        /// exit prompt.
        /// </summary>
        private bool dataUnsaved = false;
        /// <summary>
        /// Tells btnOK_Click whether to append a new entry or overwrite AirportList[selection];
        /// btnNew_Click and btnEdit_Click set it.
        /// </summary>
        private EditMode editMode;
        /// <summary>
        /// Relative path, so LoadCsv and SaveData read and write it in the process's current
        /// working directory.
        /// </summary>
        private string fileNameCsv = "MyAirports.csv";
        private string fileNameKml = "MyAirports.kml";
        /// <summary>
        /// The ICAO code is appended to this to build both the autofill page address and the link
        /// stored in each entry when saving.
        /// </summary>
        private string FSX_DB_Baselink = "http://fsxdb.com/Airports/Details/";
        #endregion

        #region MAIN-forms-fucntions

        public Form1()
        {            
            // The controls must exist before InitAirportList adds columns, and the list must be
            // filled by LoadCsv before the first sort rebuilds the view.
            InitializeComponent();
            AirportList = new List<AirportListViewItem>();
            InitAirportList();
            LoadCsv();
            // Passing null sorts and redraws without selecting any row.
            SortAirportListByCountry(null);
            SetGui(GuiScenario.startUp);
        }

        private void InitAirportList()
        {
            // Sorting stays None so the view keeps the order of AirportList; with sorting on, row
            // indices would no longer match list indices.
            lstAirportList.View = System.Windows.Forms.View.Details;
            lstAirportList.FullRowSelect = true;
            lstAirportList.MultiSelect = false;
            lstAirportList.LabelEdit = false;
            lstAirportList.GridLines = true;
            lstAirportList.Sorting = SortOrder.None;
            lstAirportList.Columns.Add("ICAO", 60);
            lstAirportList.Columns.Add("Country", 228);
            lstAirportList.Columns.Add("City", 224);
            lstAirportList.Columns.Add("Name", 218);
        }

        private void RefreshAirportList()
        {
            // Rebuilds every row from scratch, which drops any current selection; callers that
            // need a row selected do it afterwards.
            lstAirportList.Items.Clear();
            ListViewItem item;

            foreach (AirportListViewItem a in AirportList)
            {
                // Column order is ICAO, Country, City, Name, matching the headers added in
                // InitAirportList.
                item = new ListViewItem(a.ICAO);
                item.SubItems.Add(a.Country);
                item.SubItems.Add(a.City);
                item.SubItems.Add(a.Name);
                lstAirportList.Items.Add(item);
            }
        }

        /// <summary>
        /// Sorts AirportList with CountryCompare, redraws the view and, when itmToSelect is given,
        /// selects that entry's row and scrolls to it.
        /// </summary>
        private void SortAirportListByCountry(AirportListViewItem itmToSelect)
        {
            CountryCompare myComparer = new CountryCompare();
            AirportList.Sort(myComparer);
            RefreshAirportList();

            if (itmToSelect != null)
            {
                // The index is found after sorting, because the entry may have moved; a new entry
                // added at the end can end up anywhere.
                int i = AirportList.IndexOf(itmToSelect);
                lstAirportList.Focus();
                // Selecting the row raises SelectedIndexChanged, which updates selection, refills
                // the text boxes and switches the GUI to the selected state.
                lstAirportList.Items[i].Selected = true;
                lstAirportList.Items[i].EnsureVisible();
            }
        }
        #endregion

        #region GUI-functions

        /// <summary>
        /// Each scenario sets only the controls it lists, so a value left from the previous
        /// scenario stays in place unless that case overwrites it.
        /// </summary>
        private void SetGui(GuiScenario scenario)
        {
            // Cleared on every call, so the "Retrieving data..." text set by getHtml disappears
            // with the next switch.
            lblAutofill.Text = "";

            switch (scenario)
            {
                case GuiScenario.startUp:
                    // Both the start-up state and Cancel land here, so inputs are emptied and no
                    // entry appears selected, even though the ListView row may still be
                    // highlighted.
                    ClearInput();
                    EnableInput(false);

                    grpListTools.Visible = true;
                    btnEdit.Enabled = false;
                    btnRemove.Enabled = false;
                    btnNew.Enabled = true;

                    grpEditFunctions.Visible = false;

                    grpFile.Visible = true;
                    // Save is hidden rather than disabled when nothing has changed.
                    if (dataUnsaved == true)
                    { btnSave.Visible = true; }
                    else
                    { btnSave.Visible = false; }
                    btnMakeKml.Enabled = true;
                    btnExit.Enabled = true;
                    break;

                // Hides the list and file groups so the user cannot change the selection or save
                // while an entry is being edited; OK or Cancel is the only way out.
                case GuiScenario.editEntry:
                    EnableInput(true);

                    grpListTools.Visible = false;

                    grpEditFunctions.Visible = true;
                    btnAutofill.Enabled = true;
                    btnCancel.Enabled = true;
                    btnOK.Enabled = true;

                    grpFile.Visible = false;
                    break;

                case GuiScenario.selected:
                    EnableInput(false);

                    grpListTools.Visible = true;
                    btnEdit.Enabled = true;
                    btnRemove.Enabled = true;
                    btnNew.Enabled = true;

                    grpEditFunctions.Visible = false;

                    grpFile.Visible = true;
                    if (dataUnsaved == true)
                    { btnSave.Visible = true; }
                    else
                    { btnSave.Visible = false; }
                    btnMakeKml.Enabled = true;
                    btnExit.Enabled = true;
                    break;

                case GuiScenario.newEntry:
                    // Sets up the edit state first and then clears the boxes, so the fields of any
                    // previously selected entry are not carried into the new one.
                    SetGui(GuiScenario.editEntry);
                    ClearInput();
                    break;

                case GuiScenario.getHtml:
                    EnableInput(false);
                    lblAutofill.Text = "Retrieving data...";
                    // The page download runs on the UI thread and blocks painting, so the label is
                    // repainted now to show the status before the request starts.
                    lblAutofill.Refresh();

                    // All three edit buttons are disabled while the request runs;
                    // btnGetFromURL_Click restores them by switching back to editEntry.
                    btnAutofill.Enabled = false;
                    btnCancel.Enabled = false;
                    btnOK.Enabled = false;

                    grpListTools.Visible = false;

                    grpFile.Visible = false;
                    break;
            }
        }

        /// <summary>
        /// Only direct children of the form are visited; the entry text boxes are added straight to
        /// the form, while buttons sit inside panels and group boxes.
        /// </summary>
        private void EnableInput(bool enable)
        {
            foreach (System.Windows.Forms.Control c in Controls)
            {
                // The exact type name is compared, so controls of a class derived from TextBox
                // would not be matched.
                if (c.GetType().ToString() == "System.Windows.Forms.TextBox")
                {
                    c.Enabled = enable;
                    c.Refresh();
                }
            }
            // Autofill is only shown while the fields can be typed in.
            btnAutofill.Visible = enable;
        }

        private void ClearInput()
        {
            foreach (System.Windows.Forms.Control c in Controls)
            {
                if (c.GetType().ToString() == "System.Windows.Forms.TextBox")
                {
                    c.Text = "";
                }
            }
        }
        #endregion

        #region method-definition-section

        /// <summary>
        /// Handles the Autofill button: fetches the page for the typed ICAO code and copies
        /// country, city, name and coordinates into the boxes; rating and comment are left as they
        /// are.
        /// </summary>
        private void btnGetFromURL_Click(object sender, EventArgs e)
        {
            // Only the length is checked; a 3 or 4 character code of any characters is sent.
            if (txtIcao.TextLength < 3 || txtIcao.TextLength > 4)
            {
                MessageBox.Show("Please enter a valid 3 or 4 letter ICAO Airport code!", "Autofill...", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            else
            {
                SetGui(GuiScenario.getHtml);

                string SourceUrl = FSX_DB_Baselink + txtIcao.Text;
                // getHTML returns an empty string after it has shown its own error message, so
                // nothing more is reported here.
                string FileContent = getHTML(SourceUrl);

                if (FileContent != "")
                {
                    AirportListViewItem airportDetail = ExtractInfo(FileContent);

                    // ExtractInfo returns null when the title could not be split into enough
                    // parts; the boxes then keep what the user typed.
                    if (airportDetail != null)
                    {
                        txtCountry.Text = airportDetail.Country;
                        txtCity.Text = airportDetail.City;
                        txtName.Text = airportDetail.Name;
                        txtLat.Text = airportDetail.Latitude;
                        txtLong.Text = airportDetail.Longitude;
                    }
                }
                // Returns to the edit state in every case, re-enabling inputs and the OK, Cancel
                // and Autofill buttons.
                SetGui(GuiScenario.editEntry);
            }
        }

        /// <summary>
        /// Downloads the page at url synchronously and returns its whole text, or an empty string
        /// if the request throws a WebException.
        /// </summary>
        public string getHTML(string url)
        {
            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url);
            HttpWebResponse response;
            try
            {
                response = (HttpWebResponse)request.GetResponse();
            }
            catch (WebException e)
            {
                string exceptionMessage;

                // The status code is read from the exception message text; a message containing
                // "404" gets the not-found wording, anything else the connection wording.
                if (e.Message.Contains("404"))
                {
                    exceptionMessage = "Airport not found.\n\n" + url;
                }
                else
                {
                    exceptionMessage = "No internet connection or airport not found.\n\n" + url;
                }

                MessageBox.Show(exceptionMessage, "There was an error...", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return "";
            }
            StreamReader sr = new StreamReader(response.GetResponseStream());
            string html = sr.ReadToEnd();
            sr.Close();
            response.Close();
            return html;
        }

        /// <summary>
        /// Reads the page line by line and fills an entry from two markers: the title line for
        /// ICAO, name, city and country, and a map link for latitude and longitude.
        /// </summary>
        private AirportListViewItem ExtractInfo(string htmlFile)
        {
            AirportListViewItem resultItem = new AirportListViewItem();

            StringReader strReader = new StringReader(htmlFile);

            string line;
            string TitleHeader = "<title>FSX Airport: ";
            string LatLongHeader = "maps.google.com/?q=";
            int n;

            string title;
            string[] titleParts;
            string errorMessage;
            string coordinates;
            string[] latLong;

            while (true)
            {
                line = strReader.ReadLine();

                // ReadLine returns null at the end of the text, which ends the loop; the item is
                // returned with whatever fields were found.
                if (line == null) { break; }

                n = line.IndexOf(TitleHeader);
                // IndexOf gives -1 when the marker is absent; only a positive index is taken as a
                // match.
                if (n > 0)
                {
                    title = line.Substring(n + TitleHeader.Length);
                    title = title.Trim();
                    // Removes the last 8 characters, the length of the closing "</title>" tag, so
                    // the title must end right after it on the same line.
                    title = title.Substring(0, title.Length - 8);

                    // Splits on " - " and on commas. For example "ABCD - Field Name, Town, Land"
                    // gives four parts: ICAO "ABCD", name "Field Name", city "Town" and country
                    // "Land".
                    titleParts = title.Split(new string[] { " - ", "," }, StringSplitOptions.None);

                    try
                    {
                        resultItem.ICAO = titleParts[0].Trim();
                        resultItem.Name = titleParts[1].Trim();
                        resultItem.City = titleParts[2].Trim();
                        // With five or more parts the fourth is appended to the city, so "ABCD -
                        // Field, Town, Region, Land" gives city "Town, Region"; the last part is
                        // always the country.
                        if (titleParts.Length > 4) { resultItem.City += (", " + titleParts[3].Trim()); }
                        resultItem.Country = titleParts[titleParts.Length - 1].Trim();
                    }
                    catch
                    {
                        errorMessage = "Could not extract all data from FSX DB.";
                        MessageBox.Show(errorMessage, "There was an error...", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        return null;
                    }
                }

                n = line.IndexOf(LatLongHeader);
                if (n > 0)
                {
                    coordinates = line.Substring(n + LatLongHeader.Length);
                    n = coordinates.IndexOf("&z=15");
                    // Keeps the text between the marker and "&z=15"; for "50.03,8.57&z=15" this
                    // gives "50.03,8.57", split into latitude "50.03" and longitude "8.57".
                    coordinates = coordinates.Substring(0, n);
                    latLong = coordinates.Split(',');

                    resultItem.Latitude = latLong[0];
                    resultItem.Longitude = latLong[1];
                }
            }
            return resultItem;
        }

        /// <summary>
        /// Starts a new entry; the flag is set before anything is added, so Cancel still counts as
        /// a change.
        /// </summary>
        private void btnNew_Click(object sender, EventArgs e)
        {
            dataUnsaved = true;
            SetGui(GuiScenario.newEntry);
            txtIcao.Focus();
            editMode = EditMode.newEntry;
        }

        /// <summary>
        /// Deletes AirportList[selection] after a Yes/No prompt that shows its ICAO, city and
        /// country.
        /// </summary>
        private void btnRemove_Click(object sender, EventArgs e)
        {
            string question = "Do you really want to delete this entry? \n\n" +
                AirportList[selection].ICAO + " - " +
                AirportList[selection].City + ", " +
                AirportList[selection].Country;

            DialogResult res = MessageBox.Show(question, "Deleting...", MessageBoxButtons.YesNo, MessageBoxIcon.Question);

            if (res == System.Windows.Forms.DialogResult.Yes)
            {
                dataUnsaved = true;
                AirportList.RemoveAt(selection);

                // The view must be rebuilt after RemoveAt, otherwise its rows would be shifted
                // against the list.
                SortAirportListByCountry(null);
                SetGui(GuiScenario.startUp);
            }
        }

        /// <summary>
        /// Writes the text boxes back to an entry, then re-sorts, because a changed country can
        /// move the entry, and selects it again.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            switch (editMode)
            {
                case EditMode.newEntry:
                    // FSX_DB_Link is not set here; it is filled only by LoadCsv and SaveData.
                    AirportListViewItem newEntry = new AirportListViewItem();
                    newEntry.ICAO = txtIcao.Text;
                    newEntry.Country = txtCountry.Text;
                    newEntry.City = txtCity.Text;
                    newEntry.Name = txtName.Text;
                    newEntry.Rating = txtRating.Text;
                    newEntry.Comment = txtComment.Text;
                    newEntry.Latitude = txtLat.Text;
                    newEntry.Longitude = txtLong.Text;
                    AirportList.Add(newEntry);

                    SortAirportListByCountry(newEntry);
                    SetGui(GuiScenario.selected);
                    break;

                case EditMode.editEntry:
                    // The entry is changed in place, so the object found again by the sort call
                    // below is the same one.
                    AirportListViewItem editedEntry = AirportList[selection];
                    editedEntry.ICAO = txtIcao.Text;
                    editedEntry.Country = txtCountry.Text;
                    editedEntry.City = txtCity.Text;
                    editedEntry.Name = txtName.Text;
                    editedEntry.Rating = txtRating.Text;
                    editedEntry.Comment = txtComment.Text;
                    editedEntry.Latitude = txtLat.Text;
                    editedEntry.Longitude = txtLong.Text;
                    SortAirportListByCountry(editedEntry);
                    SetGui(GuiScenario.selected);
                    break;
            }
        }

        /// <summary>
        /// Only enables editing of the entry already shown; the values are written back in
        /// btnOK_Click.
        /// </summary>
        private void btnEdit_Click(object sender, EventArgs e)
        {
            dataUnsaved = true;
            SetGui(GuiScenario.editEntry);
            editMode = EditMode.editEntry;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Discards the typed values; AirportList is untouched until OK, so nothing needs
            // restoring.
            SetGui(GuiScenario.startUp);
        }

        private void lstAirportList_SelectedIndexChanged(object sender, EventArgs e)
        {
            // SelectedIndexChanged also fires when a row is deselected or the items are cleared,
            // with an empty selection; those cases are ignored.
            if (lstAirportList.SelectedItems.Count > 0)
            {
                selection = lstAirportList.SelectedIndices[0];
                txtIcao.Text = AirportList[selection].ICAO;
                txtCountry.Text = AirportList[selection].Country;
                txtCity.Text = AirportList[selection].City;
                txtName.Text = AirportList[selection].Name;
                txtRating.Text = AirportList[selection].Rating;
                txtComment.Text = AirportList[selection].Comment;
                txtLat.Text = AirportList[selection].Latitude;
                txtLong.Text = AirportList[selection].Longitude;
                SetGui(GuiScenario.selected);
            }
        }

        /// <summary>
        /// Reads each line as nine ';'-separated fields in the order ICAO, country, city, name,
        /// rating, comment, latitude, longitude, link, and appends an entry per line.
        /// </summary>
        private void LoadCsv()
        {
            try
            {
                FileStream fileStream = File.Open(fileNameCsv, System.IO.FileMode.Open, System.IO.FileAccess.Read);
                StreamReader reader = new StreamReader(fileStream);
                string fileLine;
                string[] details;
                AirportListViewItem airportItem;
                // 1-based number of the line being read, used in the error message.
                int n = 0;

                while (true)
                {
                    fileLine = reader.ReadLine();
                    if (fileLine == null) { break; }
                    n++;

                    // A line with fewer than nine fields makes an index throw, caught below; extra
                    // fields are ignored.
                    details = fileLine.Split(';');

                    try
                    {
                        airportItem = new AirportListViewItem();

                        airportItem.ICAO = details[0];
                        airportItem.Country = details[1];
                        airportItem.City = details[2];
                        airportItem.Name = details[3];
                        airportItem.Rating = details[4];
                        airportItem.Comment = details[5];
                        airportItem.Latitude = details[6];
                        airportItem.Longitude = details[7];
                        airportItem.FSX_DB_Link = details[8];

                        AirportList.Add(airportItem);
                    }
                    catch
                    {
                        string csvErrorMessage = "Error in " + fileNameCsv + " in line " + n.ToString();
                        DialogResult result = MessageBox.Show(csvErrorMessage, "Misformatted csv...", MessageBoxButtons.OKCancel, MessageBoxIcon.Warning);
                        // OK skips the bad line and goes on reading; Cancel ends the process at
                        // once.
                        if (result == System.Windows.Forms.DialogResult.Cancel) { Environment.Exit(0); }
                    }
                }
                reader.Close();
                fileStream.Close();
            }
            catch
            {
                string csvMessage = "File not found: " + fileNameCsv + "\n\nStarting with empty list.";
                DialogResult result = MessageBox.Show(csvMessage, "There was an error...", MessageBoxButtons.OKCancel, MessageBoxIcon.Warning);
                if (result == System.Windows.Forms.DialogResult.OK) { return; }
                else { Environment.Exit(0); }
            }
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            SaveData();
        }

        /// <summary>
        /// Sorts, then rewrites the whole CSV file in the nine-field layout LoadCsv reads, so the
        /// file order matches the view.
        /// </summary>
        private void SaveData()
        {
            SortAirportListByCountry(null);

            StringBuilder expbldr = new StringBuilder();
            StringBuilder explinebldr;

            foreach (AirportListViewItem a in AirportList)
            {
                explinebldr = new StringBuilder();
                explinebldr.Append(CsvField(a.ICAO) + ";");
                explinebldr.Append(CsvField(a.Country) + ";");
                explinebldr.Append(CsvField(a.City) + ";");
                explinebldr.Append(CsvField(a.Name) + ";");
                explinebldr.Append(CsvField(a.Rating) + ";");
                explinebldr.Append(CsvField(a.Comment) + ";");
                explinebldr.Append(CsvField(a.Latitude) + ";");
                explinebldr.Append(CsvField(a.Longitude) + ";");
                // The link is rebuilt from the current ICAO each time, so an edited code also
                // updates its link.
                a.FSX_DB_Link = FSX_DB_Baselink + a.ICAO;
                // The ninth field ends the line with "\n" instead of ";", so a saved line splits
                // back into exactly nine fields.
                explinebldr.Append(CsvField(a.FSX_DB_Link) + "\n");

                expbldr.Append(explinebldr);
            }
            try
            {
                using (System.IO.StreamWriter expfile = new StreamWriter(fileNameCsv))
                {
                    expfile.Write(expbldr);
                }
            }
            catch { MessageBox.Show("Cannot write to " + Application.StartupPath + "\\" + fileNameCsv, "Saving list...", MessageBoxButtons.OK, MessageBoxIcon.Error); return; }
            dataUnsaved = false;
            // Returns to the start-up state, which also hides Save now that dataUnsaved is false.
            SetGui(GuiScenario.startUp);
        }

        /// <summary>
        /// A ';' or line break inside a value would shift the fields when the file is read back,
        /// so it is written as ',' or ' '.
        /// </summary>
        private static string CsvField(string value)
        {
            // Replaces characters one by one, so value must not be null.
            return value.Replace(';', ',').Replace('\r', ' ').Replace('\n', ' ');
        }

        /// <summary>
        /// Builds a KML document with one folder per country and one placemark per airport, writes
        /// it next to the program, and offers to open it.
        /// </summary>
        private void btnMakeKml_Click(object sender, EventArgs e)
        {
            if (AirportList.Count == 0)
            { MessageBox.Show("The list is empty. Add at least one airport.", "Export to Google Earth...", MessageBoxButtons.OK, MessageBoxIcon.Information); }

            else
            {
                // Sorting first matters for the folder loop below, which starts a new folder
                // whenever an entry's country differs from the previous entry's.
                SortAirportListByCountry(null);
                SetGui(GuiScenario.startUp);

                StringBuilder expbldr = new StringBuilder();
                expbldr.Append("<?xml version=\"1.0\" encoding=\"UTF-8\" ?>\n<Document>\n");
                expbldr.Append("\t<name>" + fileNameKml + "</name>\n");

                string folder1 = "\t<Folder>\n\t\t<name>";
                string folder2 = "</name>\n";
                // Every placemark gets the same fixed id.
                string kml1 = "\t\t<Placemark id=\"22.2.2\">\n\t\t\t<name>";
                string kml2 = "</name>\n\t\t\t<snippet>";
                string kml3 = "</snippet>\n\t\t\t<description><div>";
                string kml4 = "</div>";
                string kml5 = "</description>\n\t\t\t<Point>\n\t\t\t\t<coordinates>";
                string kml6 = "</coordinates>\n\t\t\t</Point>\n\t\t</Placemark>";
                string kml7 = "\t</Folder>\n";
                string kml8 = "</Document>\n";
                StringBuilder expline = new StringBuilder();

                // The first folder is opened before the loop with the first entry's country, which
                // is why an empty list is turned away above.
                expline.Append(expbldr + folder1 + SecurityElement.Escape(AirportList[0].Country) + folder2);

                for (int n = 0; n < AirportList.Count; n++)
                {
                    // Closes the current folder and opens one for the new country; for countries
                    // A, A, B this gives two folders, holding two and one placemarks.
                    if (n > 0 &&
                        AirportList[n].Country != AirportList[n - 1].Country)
                    { expline.Append(kml7 + folder1 + SecurityElement.Escape(AirportList[n].Country) + folder2); }

                    // All user text passes through SecurityElement.Escape so that characters such
                    // as & and < do not break the XML.
                    expline.Append(kml1 + SecurityElement.Escape(AirportList[n].ICAO + " - " + AirportList[n].City + " - " + AirportList[n].Name));
                    expline.Append(kml2 + "Rating: " + SecurityElement.Escape(AirportList[n].Rating));
                    string kml9 = "<a href=\"" + SecurityElement.Escape(AirportList[n].FSX_DB_Link) + "\">Link to fsxdb.com: " + SecurityElement.Escape(AirportList[n].ICAO) + "</a>";
                    expline.Append(kml3 + kml9 + kml4);
                    expline.Append("\n\n" + SecurityElement.Escape(AirportList[n].Comment));
                    // KML coordinates are written longitude first, then latitude, so the two
                    // stored fields are swapped here.
                    expline.Append(kml5 + SecurityElement.Escape(AirportList[n].Longitude + "," + AirportList[n].Latitude));
                    expline.Append(kml6 + "\n");
                }
                // Closes the last country folder and the document.
                expline.Append(kml7 + kml8);

                // Unlike the CSV file, the KML file is placed in the program's start-up folder.
                string filePath = Application.StartupPath + "\\" + fileNameKml;

                try
                {
                    using (System.IO.StreamWriter expfile = new StreamWriter(filePath))
                    {
                        expfile.Write(expline);
                    }
                }
                catch { MessageBox.Show("Cannot write to " + filePath, "Export to Google Earth...", MessageBoxButtons.OK, MessageBoxIcon.Error); return; }

                string createMessage = "Google Earth file created: \n" + filePath +
                                        "\n\nWould you like to open it now? \n(Installation of Google Earth required)";

                DialogResult result = MessageBox.Show(createMessage, "Export to Google Earth...", MessageBoxButtons.YesNo, MessageBoxIcon.Question);

                if (result == System.Windows.Forms.DialogResult.Yes)
                {
                    // Opens the file with whatever program the system associates with .kml files.
                    try { Process.Start(filePath); }
                    catch
                    {
                        string message = "Cannot open " + filePath;
                        MessageBox.Show(message, "Open Google Earth file...", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
            }
        }

        private void txtIcao_Leave(object sender, EventArgs e)
        {
            // Stored codes end up upper case, whatever the user typed.
            txtIcao.Text = txtIcao.Text.ToUpper();
        }

        private void btnExit_Click(object sender, EventArgs e)
        {
            ExitApplication();
        }

        /// <summary>
        /// Ends the program, first asking to save if dataUnsaved is set; Yes saves, No exits
        /// without saving, Cancel keeps the window open.
        /// </summary>
        private void ExitApplication()
        {
            if (dataUnsaved == true)
            {
                DialogResult result = MessageBox.Show("Would you like to save the changes?", "Data was modified...", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);

                // After Yes, a failed save leaves dataUnsaved set, and the program stays open.
                if (result == System.Windows.Forms.DialogResult.Yes)
                { SaveData(); if (dataUnsaved == true) { return; } }

                if (result == System.Windows.Forms.DialogResult.Cancel)
                { return; }
            }
            Application.Exit();
        }
    }

        #endregion
}
