/*
 * Static helpers for the program: they save and restore control bounds and settings in the
 * registry, switch a Windows start-up entry on or off, read typed values from DataRow fields, keep
 * comma-delimited flag lists and delete temp folders. Each registry path is built from the
 * application's company name and the entry assembly's file name. SetValue and GetValue use
 * Software\<company>\<app>\Settings under HKLM, and the User variants use the same path under
 * HKCU. Most registry helpers catch failures and return the exception instead of throwing it. The
 * nested C_GridPosition records a DataGridView's scroll, selection and sort when it is built, so
 * LoadGridPosition can restore them after the rows are reloaded.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Win32;
using System.Reflection;
using System.IO;
using System.Data;
using System.Xml.Serialization;
using System.Drawing.Imaging;
using System.Security.Cryptography;

using C_UsLibPublic;
using C_UsLib;
using System.Web;

public class C_Functions
{
    /// <summary>
    /// Read once, when the type is first used, and placed in every registry path built below.
    /// </summary>
    private static string _companyName = System.Windows.Forms.Application.CompanyName;
    #region Objects

    public enum AppMode
    {
        Notifier, Trial, Basic, Standard, Manager
    }

    /// <summary>
    /// Build one before the grid's data source is refreshed and call LoadGridPosition after,
    /// because the constructor records the state that the restore goes back to.
    /// </summary>
    public class C_GridPosition
    {
        /// <summary>
        /// Index of the first visible row when the object was built; LoadGridPosition may overwrite
        /// it with that row's new index.
        /// </summary>
        private int _scrollIndex;
        /// <summary>
        /// Id of the row that was current; it stays null if the grid had no current row, and then
        /// LoadGridPosition does nothing.
        /// </summary>
        private object _currentId;
        /// <summary>
        /// Id of the first visible row, so that row can be found again after the rows are re-sorted
        /// or reloaded.
        /// </summary>
        private object _scrollToId;
        private string _columnIdName;
        private System.Windows.Forms.DataGridView _dataGridView;
        private System.Windows.Forms.DataGridViewColumn _sortedColumn;
        private System.Windows.Forms.SortOrder _sortOrder;

        /// <summary>
        /// Column used for the current cell when no column is scrolled into view.
        /// </summary>
        private int _defaultColumnIndex;
        public C_GridPosition(System.Windows.Forms.DataGridView dataGridView, string columnIdName, int defaultColumnIndex)
        {
            //set private variables
            _dataGridView = dataGridView;


            _columnIdName = columnIdName;
            _defaultColumnIndex = defaultColumnIndex;

            // This is -1 when no row is displayed, and then no scroll id is recorded.
            _scrollIndex = dataGridView.FirstDisplayedScrollingRowIndex;
            if (_scrollIndex >= 0)
            {
                _scrollToId = dataGridView.Rows[_scrollIndex].Cells[columnIdName].Value;
            }

            if (dataGridView.CurrentRow != null)
            {
                _currentId = dataGridView.CurrentRow.Cells[columnIdName].Value;
            }
            _sortedColumn = dataGridView.SortedColumn;
            _sortOrder = dataGridView.SortOrder;

        }

        /// <summary>
        /// Returns the row whose id matches the stored current id, or null if none is found or
        /// anything throws. The id column must hold boxed long values; another type makes the casts
        /// throw, and the empty catch then leaves the grid as it was.
        /// </summary>
        public System.Windows.Forms.DataGridViewRow LoadGridPosition(bool setCurrentCell)
        {
            System.Windows.Forms.DataGridViewRow currentRow = null;


            if (_currentId != null)
            {
                try
                {
                    // The sort is applied again before the walk, so the row indexes found below
                    // match the order the user sees.
                    if (_sortedColumn != null)
                    {
                        //set make sure the column is sorted
                        if (_sortOrder == System.Windows.Forms.SortOrder.Ascending)
                        {
                            _dataGridView.Sort(_sortedColumn, System.ComponentModel.ListSortDirection.Ascending);
                        }
                        if (_sortOrder == System.Windows.Forms.SortOrder.Descending)
                        {
                            _dataGridView.Sort(_sortedColumn, System.ComponentModel.ListSortDirection.Descending);
                        }
                    }
                    //loop through rows to set scrollIndex and currentId
                    bool foundCurrent = false;
                    foreach (System.Windows.Forms.DataGridViewRow row in _dataGridView.Rows)
                    {
                        // The scroll row is checked in the same pass. _scrollIndex gets the new
                        // index only if that row comes before the current row; otherwise the index
                        // recorded at construction is used.
                        if ((long)row.Cells[_columnIdName].Value == (long)_scrollToId)
                        {
                            _scrollIndex = row.Index;
                        }
                        if ((long)row.Cells[_columnIdName].Value == (long)_currentId)
                        {
                            _dataGridView.FirstDisplayedScrollingRowIndex = _scrollIndex;
                            currentRow = row;
                            if (setCurrentCell)
                            {
                                //set default index
                                int columnIndex = _dataGridView.FirstDisplayedScrollingColumnIndex;
                                // FirstDisplayedScrollingColumnIndex is negative when no column is
                                // in view, so the default column stands in.
                                if (columnIndex < 0)
                                {
                                    columnIndex = _defaultColumnIndex;
                                }

                                _dataGridView.CurrentCell = row.Cells[columnIndex];
                            }
                            foundCurrent = true;
                            break;
                        }
                    }

                    // When the old current row is gone, the grid is still scrolled back near its
                    // old place, and a negative index is clamped to 0.
                    if (!foundCurrent)
                    {

                        int i = _scrollIndex;
                        if (i < 0)
                        {
                            i = 0;
                        }
                        _dataGridView.FirstDisplayedScrollingRowIndex = i;
                    }
                }
                catch
                {
                }
            }
            return currentRow;


        }



    }

    #endregion


    #region Registry


    /// <summary>
    /// For example, an entry assembly at C:\Apps\Foo.exe gives "Foo".
    /// </summary>
    private static string GetAppName()
    {
        return Path.GetFileNameWithoutExtension(Assembly.GetEntryAssembly().Location);
    }

    /// <summary>
    /// Bounds are stored under a key named after control.Name, so controls with the same name share
    /// one entry. Returns null on success.
    /// </summary>
    public static Exception SaveControlPosition(System.Windows.Forms.Control control)
    {
        Exception exception = null;
        try
        {
            string appName = GetAppName();
            RegistryKey sk1 = Registry.CurrentUser.CreateSubKey("Software\\" + _companyName + "\\" + appName + "\\Controls\\" + control.Name);
            sk1.SetValue("Left", control.Left);
            sk1.SetValue("Top", control.Top);
            sk1.SetValue("Width", control.Width);
            sk1.SetValue("Height", control.Height);
            sk1.Close();

        }
        catch (Exception ex)
        {
            exception = ex;
        }
        return exception;
    }
    /// <summary>
    /// CreateSubKey is used even for reading, so the key is created if it is missing. Bounds are
    /// clamped to the primary screen only.
    /// </summary>
    public static Exception LoadControlPosition(System.Windows.Forms.Control control)
    {
        Exception exception = null;
        try
        {
            string appName = GetAppName();
            RegistryKey sk1 = Registry.CurrentUser.CreateSubKey("Software\\" + _companyName + "\\" + appName + "\\Controls\\" + control.Name);
            // Default left edge: flush right. With a 1920-wide primary screen and a 300-wide
            // control, Left is 1620.
            int Left = System.Windows.Forms.Screen.PrimaryScreen.Bounds.Width - control.Width;
            // A failed TryParse sets Left to 0, so the right-flush default has to be computed
            // again here.
            if (!int.TryParse(Convert.ToString(sk1.GetValue("Left")), out Left))
            {

                Left = System.Windows.Forms.Screen.PrimaryScreen.Bounds.Width - control.Width;
            }
            if (Left < 0)
            {
                Left = 0;
            }
            // A left edge past the screen width puts the control back at the right edge instead.
            if (Left > System.Windows.Forms.Screen.PrimaryScreen.Bounds.Width)
            {
                Left = System.Windows.Forms.Screen.PrimaryScreen.Bounds.Width - control.Width;
            }
            control.Left = Left;
            int Top = 0;
            // When no Top is stored, TryParse leaves 0, so the control sits at the top of the
            // screen.
            int.TryParse(Convert.ToString(sk1.GetValue("Top")), out Top);
            if (Top < 0)
            {
                Top = 0;
            }
            if (Top > System.Windows.Forms.Screen.PrimaryScreen.Bounds.Height)
            {
                Top = System.Windows.Forms.Screen.PrimaryScreen.Bounds.Height - control.Height;
            }
            control.Top = Top;
            int Width = 0;
            // Width and Height stay as they are when no value is stored. The checks below then
            // make sure each is at least 16 pixels.
            if (int.TryParse(Convert.ToString(sk1.GetValue("Width")), out Width))
            {
                control.Width = Width;
            }
            int Height = 0;
            if (int.TryParse(Convert.ToString(sk1.GetValue("Height")), out Height))
            {
                control.Height = Height;
            }
            if (control.Width <= 0)
            {
                control.Width = 16;
            }
            if (control.Height <= 0)
            {
                control.Height = 16;
            }
            sk1.Close();

        }
        catch (Exception ex)
        {
            exception = ex;
        }
        return exception;
    }

    /// <summary>
    /// Returns true when the Run key has a value named exactly after the app. Any error, such as a
    /// denied read, gives false.
    /// </summary>
    public static bool GetWindowsStartUp()
    {
        bool startUp = false;
        try
        {
            string appName = GetAppName();
            // Start-up entries live under HKLM; reading them needs no write access, and a failure
            // reads as not registered.
            RegistryKey keyRun = Registry.LocalMachine.OpenSubKey
            ("SOFTWARE\\Microsoft\\Windows\\CurrentVersion\\Run", false);
            if (keyRun != null)
            {
                object o = keyRun.GetValue(appName);
                startUp = o != null;
            }
            keyRun.Close();
        }
        catch
        {
        }
        return startUp;

    }

    /// <summary>
    /// An existing entry named after the app is deleted first. So false leaves no entry, and true
    /// writes a new one pointing at the current executable. Writing under HKLM needs administrative
    /// rights; a failure is shown and returned.
    /// </summary>
    public static Exception SetWindowsStartUp(bool autorun)
    {
        Exception exception = null;
        try
        {
            string appName = GetAppName();
            RegistryKey keyRun = Registry.LocalMachine.OpenSubKey
                 ("SOFTWARE\\Microsoft\\Windows\\CurrentVersion\\Run", true);
            //check for other keys
            try
            {
                // Names are matched by case-insensitive containment, but only the value named
                // exactly appName is deleted.
                string[] valueNames = keyRun.GetValueNames();
                foreach (string valueName in valueNames)
                {
                    if (valueName.ToLower().Contains(appName.ToLower()))
                    {
                        if ((keyRun.GetValue(appName) != null))
                        {
                            keyRun.DeleteValue(appName);
                        }
                    }
                }
            }
            catch (Exception exc)
            {
                C_Exception.ShowException(exc, true);
            }
            //now create 
            try
            {

                if (autorun)
                {
                    keyRun.SetValue(appName, Assembly.GetEntryAssembly().Location);
                }
            }
            catch (Exception exc)
            {
                C_Exception.ShowException(exc, true);
                exception = exc;
            }
            keyRun.Close();
        }
        catch (Exception ex)
        {
            exception = ex;
        }

        return exception;

    }

    /// <summary>
    /// Writes under HKLM, so it fails without the rights to create or write that key. The exception
    /// is returned, not thrown.
    /// </summary>
    public static Exception SetValue(string valueName, object value)
    {
        Exception exception = null;
        try
        {
            string appName = GetAppName();
            RegistryKey key = Registry.LocalMachine.CreateSubKey("Software\\" + _companyName + "\\" + appName + "\\Settings\\");

            key.SetValue(valueName, value);
            key.Close();

        }
        catch (Exception ex)
        {
            exception = ex;
        }

        return exception;
    }


    /// <summary>
    /// Passing null deletes the value instead of storing it. RegistryKey.DeleteValue throws when
    /// the value is missing, so that exception is returned.
    /// </summary>
    public static Exception SetUserValue(string valueName, object value)
    {
        Exception exception = null;
        try
        {
            string appName = GetAppName();
            RegistryKey key = Registry.CurrentUser.CreateSubKey("Software\\" + _companyName + "\\" + appName + "\\Settings\\");

            if (value == null)
            {
                key.DeleteValue(valueName);
            }
            else
            {
                key.SetValue(valueName, value);
            }
            key.Close();


        }
        catch (Exception ex)
        {
            exception = ex;
        }

        return exception;
    }


    /// <summary>
    /// The default is passed through to the registry read, so a missing value comes back as the
    /// default and parses to it again.
    /// </summary>
    public static int GetIntegerValue(string valueName, int defaultValue)
    {
        object o = GetValue(valueName, defaultValue);
        if (o != null)
        {
            int i = 0;
            int.TryParse(o.ToString(), out i);
            return i;
        }
        return defaultValue;
    }

    /// <summary>
    /// RegistryKey stores a bool as the string "True" or "False", which bool.Parse reads back,
    /// ignoring case. Any other stored text throws FormatException to the caller.
    /// </summary>
    public static bool GetBooleanValue(string valueName, bool defaultValue)
    {
        object o = GetValue(valueName, defaultValue);
        if (o != null)
        {

            return bool.Parse(o.ToString());
        }
        return defaultValue;
    }


    /// <summary>
    /// A missing Settings key or value gives defaultValue. The caught exception object itself is
    /// returned as the value.
    /// </summary>
    public static object GetValue(string valueName, object defaultValue)
    {

        object retValue = null;
        try
        {
            string appName = GetAppName();
            RegistryKey key = Registry.LocalMachine.OpenSubKey("Software\\" + _companyName + "\\" + appName + "\\Settings\\");

            if (key != null)
            {
                retValue = key.GetValue(valueName, defaultValue);
                key.Close();
            }
            else
            {

                retValue = defaultValue;
            }
        }
        catch (Exception ex)
        {
            retValue = ex;
        }
        return retValue;
    }

    /// <summary>
    /// Like GetIntegerValue, but reads the per-user settings under HKCU.
    /// </summary>
    public static int GetUserIntegerValue(string valueName, int defaultValue)
    {
        object o = GetUserValue(valueName, defaultValue);
        if (o != null)
        {
            int i = 0;
            int.TryParse(o.ToString(), out i);
            return i;
        }
        return defaultValue;
    }

    /// <summary>
    /// Returns the stored value's ToString(), or defaultValue when GetUserValue gives null.
    /// </summary>
    public static string GetUserValueString(string valueName, string defaultValue)
    {
        string retValue = defaultValue;

        object o = GetUserValue(valueName, defaultValue);
        if (o != null)
        {
            retValue = o.ToString();
        }
        return retValue;
    }

    /// <summary>
    /// Per-user version of GetValue: a missing key or value gives defaultValue, and a failure
    /// returns the exception object.
    /// </summary>
    public static object GetUserValue(string valueName, object defaultValue)
    {

        object retValue = null;
        try
        {
            string appName = GetAppName();
            RegistryKey key = Registry.CurrentUser.OpenSubKey("Software\\" + _companyName + "\\" + appName + "\\Settings\\");

            if (key != null)
            {
                retValue = key.GetValue(valueName, defaultValue);
                key.Close();
            }
            else
            {
                retValue = defaultValue;
            }
        }
        catch (Exception ex)
        {
            retValue = ex;
        }
        return retValue;
    }

    #endregion


    #region DataSet
    //get fieldvalueStriing
    public static string GetFieldValueString(System.Data.DataRow row, string fieldName)
    {
        // Null means the column is missing, the field is DBNull, or the lookup threw, for example
        // on a null row.
        string retVal = null;
        try
        {
            if ((row.Table.Columns.Contains(fieldName)) && (row[fieldName] != System.DBNull.Value))
            {
                retVal = row[fieldName].ToString();
            }


        }
        catch
        {
        }
        return retVal;

    }

    //get fieldvalueStriing
    public static string GetFieldValueString(System.Data.DataRowView row, string fieldName)
    {
        // Same rules as the DataRow overload, with the column checked on the view's underlying
        // table.
        string retVal = null;
        try
        {
            if ((row.Row.Table.Columns.Contains(fieldName)) && (row[fieldName] != System.DBNull.Value))
            {
                retVal = row[fieldName].ToString();
            }


        }
        catch
        {
        }
        return retVal;

    }

    /// <summary>
    /// No exception is caught here. The field must hold a byte[] or the cast throws; a missing
    /// column or DBNull gives null.
    /// </summary>
    public static string GetFieldBlobString(System.Data.DataRow row, string fieldName, System.Text.Encoding encoding)
    {
        string retVal = null;
        if ((row.Table.Columns.Contains(fieldName)) && (row[fieldName] != System.DBNull.Value))
        {
            retVal = encoding.GetString((byte[])row[fieldName]);
        }
        return retVal;
    }

    public static int GetFieldValueInteger(System.Data.DataRow row, string fieldName)
    {
        // Goes through the long reader, so a missing, DBNull or unparseable field gives 0.
        return (int)GetFieldValueLong(row, fieldName);
    }

    //get fieldvalue Long
    public static long GetFieldValueLong(System.Data.DataRow row, string fieldName)
    {
        // A null row, missing column, DBNull or text that isn't a whole number (such as "12.5")
        // all leave 0.
        long retVal = 0;
        if (row != null)
        {
            if ((row.Table.Columns.Contains(fieldName)) && (row[fieldName] != System.DBNull.Value))
            {
                long.TryParse(row[fieldName].ToString(), out retVal);
                
            }
        }
        return retVal;

    }


    /// <summary>
    /// defaultValue's runtime type fixes the enum type. An empty or missing field falls back to the
    /// default's name. Enum.Parse ignores case but throws on a name the enum does not define.
    /// </summary>
    public static object GetFieldValueEnum(DataRow row, string fieldName, object defaultValue)
    {
        System.Type t = defaultValue.GetType();
        string s = GetFieldValueString(row, fieldName);
        if (string.IsNullOrEmpty(s))
        {
            s = defaultValue.ToString();
        }
        object o = Enum.Parse(t, s, true);
        return o;

    }

    #endregion

    #region Stats
    public static int StrToInt(string text, int defaultValue)
    {
        // TryParse overwrites intRes with 0 on failure, which is why defaultValue is returned
        // explicitly.
        int intRes = defaultValue;
        if (int.TryParse(text, out intRes))
        {
            return intRes;
        }
        return defaultValue;
    }


    // add remove a flag from a given stat

    public static string AddRemoveStatValue(string stat, string flag, bool value)
    {
        if (!string.IsNullOrEmpty(stat))
        {
            if (flag != null)
            {
                flag = flag.ToUpper();
            }
            stat = stat.ToUpper();

            if (value)
            {
                // Matching the commas on both sides keeps flag "P" from matching inside "PX".
                // Adding X to ",P," gives ",P,X,", and a flag that is already there leaves the
                // stat unchanged.
                if (!stat.Contains("," + flag + ","))
                {
                    stat = stat + flag + ',';
                }
            }
            else
            {
                if (stat.Contains("," + flag + ","))
                {
                    // Removing X from ",P,X,Y," gives ",P,Y,"; removing the only flag from ",P,"
                    // leaves an empty string, which becomes null.
                    stat = stat.Replace("," + flag + ",", ",").TrimEnd(',');
                    if (!string.IsNullOrEmpty(stat))
                    {
                        stat = stat + ',';
                    }
                    else
                    {
                        stat = null;
                    }
                }
            }
        }
        else
        {
            // Removing a flag from an empty or null stat returns it unchanged.
            if (value)
            {
                // An empty stat with a flag to add holds just that flag, e.g. ",P,".
                stat = ("," + flag + ",").ToUpper();
            }
        }


        return stat;

    }
    #endregion



    /// <summary>
    /// Deletes nothing unless the path contains "temp\" (case-sensitive) somewhere after its first
    /// character. This limits deletion to temp folders.
    /// </summary>
    public static void DeleteDirectory(string _tempPath)
    {
        // DELETE OLD FILES
        try
        {
            if (Directory.Exists(_tempPath))
            {
                int i = _tempPath.IndexOf("temp\\");
                if (i > 0)
                {
                    // Files are deleted one at a time and their errors are ignored, so that one
                    // locked file does not stop the others. Directory.Delete then removes what is
                    // left, and any failure there is swallowed too.
                    string[] files = Directory.GetFiles(_tempPath, "*.*", System.IO.SearchOption.AllDirectories);
                    foreach (string filePath in files)
                    {
                        try
                        {
                            File.Delete(filePath);
                        }
                        catch
                        {
                        }
                    }
                    Directory.Delete(_tempPath, true);
                }
            }
        }
        catch
        {
        }



    }
}
