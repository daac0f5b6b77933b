/*
 * Holds static helpers that the program shares: it trims URL text down to a bare host, exports a
 * ListView's rows to Excel, Word or CSV, opens files or web addresses through the OS, and keeps a
 * licence record. The licence lives in two registry copies, one under HKEY_LOCAL_MACHINE and one
 * under HKEY_CURRENT_USER, and both are tied to CustomerID, which GetCustomerID derives from
 * hardware. Check_Registry creates or reconciles the two copies. RegistrationValidation then
 * compares them with the code that GenCode builds from CustomerID through CombinedCID_PC, so
 * CustomerID must be set before either runs. All three exports leave out the ListView's first
 * column and report their outcome as a message string instead of throwing.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using Microsoft.Win32;
using HD_SerialNumber;
using System.Reflection;
using System.IO;
using System.Management;

using MS_Excel = Microsoft.Office.Interop.Excel;
using MS_Word = Microsoft.Office.Interop.Word;

namespace Whois_Extractor_v2._8
{
    class CommonClass
    {
        /// <summary>
        /// Holds the result of RegistrationValidation, stored by Main at startup; no method here
        /// updates it.
        /// </summary>
        internal static Boolean IsRegistered = false;
        /// <summary>
        /// Hardware-derived ID from GetCustomerID. Check_Registry writes it into both keys as MID,
        /// and GenCode and RegistrationValidation compare against it, so it must be set before any
        /// of them runs.
        /// </summary>
        internal static string CustomerID = "";
        /// <summary>
        /// These three flags are static, so every caller shares one copy; no method in this class
        /// reads or writes them.
        /// </summary>
        internal static bool EditDomainVar = false;
        internal static bool IsBusy = false;
        internal static bool Stopped = false;

        internal static string ClearURL(string URL)
        {
            int Index = 0;

            if (URL.ToLower().IndexOf("http://") >= 0)
            {
                URL = URL.ToLower().Replace("http://", "");
            }

            if (URL.ToLower().IndexOf("https://") >= 0)
            {
                URL = URL.ToLower().Replace("https://", "");
            }

            if (URL.ToLower().IndexOf("www.") >= 0)
            {
                URL = URL.ToLower().Replace("www.", "");
            }

            while (URL.StartsWith("."))
            {
                URL = URL.Substring(1);
            }

            // Each block from here cuts the string at the first occurrence of one marker, dropping
            // the marker and everything after it. Since every cut keeps only a prefix, the result
            // is the text before the earliest marker present, whatever the order of the blocks.
            // The Length checks skip the work once the string is empty.
            if (URL.Length > 0)
            {
                Index = URL.IndexOf("<b>");
                if (Index >= 0)
                {
                    URL = URL.Remove(Index, URL.Length - Index);
                }
            }

            if (URL.Length > 0)
            {
                Index = URL.IndexOf("</b>");
                if (Index >= 0)
                {
                    URL = URL.Remove(Index, URL.Length - Index);
                }
            }

            if (URL.Length > 0)
            {
                Index = URL.IndexOf("<b/>");
                if (Index >= 0)
                {
                    URL = URL.Remove(Index, URL.Length - Index);
                }
            }

            // Not a cut: every ".." becomes "." in a single pass, so "a...b" turns into "a..b"
            // rather than "a.b".
            if (URL.Length > 0)
            {
                Index = URL.IndexOf("..");
                if (Index >= 0)
                {
                    URL = URL.Replace("..", ".");
                }
            }

            if (URL.Length > 0)
            {
                Index = URL.IndexOf("</wbr>");
                if (Index >= 0)
                {
                    URL = URL.Remove(Index, URL.Length - Index);
                }
            }

            if (URL.Length > 0)
            {
                Index = URL.IndexOf("<wbr/>");
                if (Index >= 0)
                {
                    URL = URL.Remove(Index, URL.Length - Index);
                }
            }

            if (URL.Length > 0)
            {
                Index = URL.IndexOf("<wbr>");
                if (Index >= 0)
                {
                    URL = URL.Remove(Index, URL.Length - Index);
                }
            }

            if (URL.Length > 0)
            {
                Index = URL.IndexOf("<br/>");
                if (Index >= 0)
                {
                    URL = URL.Remove(Index, URL.Length - Index);
                }
            }

            if (URL.Length > 0)
            {
                Index = URL.IndexOf("{");
                if (Index >= 0)
                {
                    URL = URL.Remove(Index, URL.Length - Index);
                }
            }

            if (URL.Length > 0)
            {
                Index = URL.IndexOf("}");
                if (Index >= 0)
                {
                    URL = URL.Remove(Index, URL.Length - Index);
                }
            }

            if (URL.Length > 0)
            {
                Index = URL.IndexOf("[");
                if (Index >= 0)
                {
                    URL = URL.Remove(Index, URL.Length - Index);
                }
            }

            if (URL.Length > 0)
            {
                Index = URL.IndexOf("]");
                if (Index >= 0)
                {
                    URL = URL.Remove(Index, URL.Length - Index);
                }
            }

            if (URL.Length > 0)
            {
                Index = URL.IndexOf("?");
                if (Index >= 0)
                {
                    URL = URL.Remove(Index, URL.Length - Index);
                }
            }

            if (URL.Length > 0)
            {
                Index = URL.IndexOf("@");
                if (Index >= 0)
                {
                    URL = URL.Remove(Index, URL.Length - Index);
                }
            }

            if (URL.Length > 0)
            {
                Index = URL.IndexOf("$");
                if (Index >= 0)
                {
                    URL = URL.Remove(Index, URL.Length - Index);
                }
            }

            if (URL.Length > 0)
            {
                Index = URL.IndexOf("&");
                if (Index >= 0)
                {
                    URL = URL.Remove(Index, URL.Length - Index);
                }
            }

            if (URL.Length > 0)
            {
                Index = URL.IndexOf("<br>");
                if (Index >= 0)
                {
                    URL = URL.Remove(Index, URL.Length - Index);
                }
            }

            if (URL.Length > 0)
            {
                Index = URL.IndexOf("</br>");
                if (Index >= 0)
                {
                    URL = URL.Remove(Index, URL.Length - Index);
                }
            }

            if (URL.Length > 0)
            {
                Index = URL.IndexOf("\\");
                if (Index >= 0)
                {
                    URL = URL.Remove(Index, URL.Length - Index);
                }
            }

            if (URL.Length > 0)
            {
                Index = URL.IndexOf("/");
                if (Index >= 0)
                {
                    URL = URL.Remove(Index, URL.Length - Index);
                }
            }

            if (URL.Length > 0)
            {
                Index = URL.IndexOf("%");
                if (Index >= 0)
                {
                    URL = URL.Remove(Index, URL.Length - Index);
                }
            }

            if (URL.Length > 0)
            {
                Index = URL.IndexOf("(");
                if (Index >= 0)
                {
                    URL = URL.Remove(Index, URL.Length - Index);
                }
            }

            if (URL.Length > 0)
            {
                Index = URL.IndexOf(")");
                if (Index >= 0)
                {
                    URL = URL.Remove(Index, URL.Length - Index);
                }
            }

            if (URL.Length > 0)
            {
                Index = URL.IndexOf("#");
                if (Index >= 0)
                {
                    URL = URL.Remove(Index, URL.Length - Index);
                }
            }

            // Cutting at the first space keeps only the first word, so "example.com is down"
            // yields "example.com".
            if (URL.Length > 0)
            {
                Index = URL.IndexOf(" ");
                if (Index >= 0)
                {
                    URL = URL.Remove(Index, URL.Length - Index);
                }
            }

            if (URL.Length > 0)
            {
                Index = URL.IndexOf("<");
                if (Index >= 0)
                {
                    URL = URL.Remove(Index, URL.Length - Index);
                }
            }

            if (URL.Length > 0)
            {
                Index = URL.IndexOf(">");
                if (Index >= 0)
                {
                    URL = URL.Remove(Index, URL.Length - Index);
                }
            }

            if (URL.Length > 0)
            {
                Index = URL.IndexOf(",");
                if (Index >= 0)
                {
                    URL = URL.Remove(Index, URL.Length - Index);
                }
            }

            return URL;
        }

        /// <summary>
        /// Exports the ListView to a new workbook in a hidden Excel instance through COM interop.
        /// Row 1 holds the column headers, and each item fills one row below, taking ListView
        /// columns 1 onward. It returns a message for the user: success, nothing to save when there
        /// are no items, or an error text for any exception.
        /// </summary>
        internal static string SaveToExcel(ListView lvw, string Path)
        {
            try
            {
                if (lvw.Items.Count > 0)
                {
                    object misValue = System.Reflection.Missing.Value;

                    MS_Excel.Application excelApp = new MS_Excel.Application();
                    excelApp.Visible = false;

                    MS_Excel.Workbook xlWorkBook = excelApp.Workbooks.Add(misValue);
                    MS_Excel.Worksheet xltSheet = (MS_Excel.Worksheet)xlWorkBook.Sheets[1];
                    xltSheet.Name = "WhoisData";

                    // Styles the header row across as many cells as the ListView has columns, with
                    // width 20 and bold text.
                    MS_Excel.Range xltRange = xltSheet.get_Range(xltSheet.Cells[1, 1], xltSheet.Cells[1, lvw.Columns.Count]);
                    xltRange.ColumnWidth = 20;
                    xltRange.Font.Bold = true;
                    xltRange.Font.Color = "162534";

                    xltRange = xltSheet.get_Range(xltSheet.Cells[1, 1], xltSheet.Cells[1, 1]); // Domain Row
                    xltRange.ColumnWidth = 45;

                    for (int i = 1; i < lvw.Columns.Count; i++)
                    {
                        // ListView column i goes to sheet column i. Excel cells are 1-based, so
                        // starting the loop at 1 lines the two up and leaves ListView column 0
                        // out.
                        xltSheet.Cells[1, i] = lvw.Columns[i].Text;
                    }

                    for (int i = 0; i < lvw.Items.Count; i++)
                    {
                        for (int j = 1; j < lvw.Columns.Count; j++)
                        {
                            // Item i lands on sheet row i + 2, below the header; the first item (i
                            // = 0) goes to row 2.
                            xltSheet.Cells[i + 2, j] = lvw.Items[i].SubItems[j].Text;
                        }
                    }

                    // When Excel reports version 12.0, "x" is appended to the path, so a name
                    // ending in ".xls" becomes ".xlsx"; the format passed to SaveAs stays
                    // xlWorkbookNormal.
                    if (excelApp.Version == "12.0")
                    {
                        Path += "x";
                    }

                    xlWorkBook.SaveAs(Path, MS_Excel.XlFileFormat.xlWorkbookNormal, null, null, false, false, MS_Excel.XlSaveAsAccessMode.xlExclusive, false, false, null, null, null);
                    xlWorkBook.Close(misValue, misValue, misValue);

                    excelApp.Quit();
                    excelApp = null;

                    return "Data has been successfully saved!";
                }
                else
                {
                    return "There are no data to save to a given path!";
                }
            }
            catch
            {
                return "Some error found in saving data !";
            }
        }

        /// <summary>
        /// Exports the ListView as a table in a new hidden Word document based on "normal.dot". The
        /// table has one header row plus one row per item, and one column per ListView column from
        /// 1 onward. Each cell is filled by selecting it and setting Selection.Text, so the number
        /// of COM calls grows with items times columns. It returns the same three messages as
        /// SaveToExcel.
        /// </summary>
        internal static string SaveToWord(ListView lvw, string Path)
        {
            try
            {
                if (lvw.Items.Count > 0)
                {
                    object fileName = Path;
                    object misValue = System.Reflection.Missing.Value;
                    
                    MS_Word.Application wordApp = new MS_Word.Application();
                    wordApp.Visible = false;

                    object template = "normal.dot";
                    object newTemplate = false;
                    object documentType = 0;
                    object visible = false;

                    MS_Word.Document wordDoc = wordApp.Documents.Add(ref template, ref newTemplate, ref documentType, ref visible);
                    wordDoc.Activate();

                    MS_Word.Selection selection = wordApp.Selection;
                    // Inserts the table at the selection in the new, empty document, with
                    // Items.Count + 1 rows and Columns.Count - 1 columns; for example, 10 items
                    // and 5 ListView columns give 11 × 4. Tables[1] below relies on this being the
                    // only table.
                    wordDoc.Tables.Add(selection.Range, lvw.Items.Count + 1, lvw.Columns.Count - 1, ref misValue, ref misValue);
                    wordDoc.Tables[1].AutoFitBehavior(MS_Word.WdAutoFitBehavior.wdAutoFitContent);

                    // Shading and font settings apply to whatever is selected, so the row has to
                    // be selected before they are set.
                    wordDoc.Tables[1].Rows[1].Select();    //set first row as header
                    wordApp.Selection.Shading.BackgroundPatternColor = MS_Word.WdColor.wdColorDarkTeal;
                    wordApp.Selection.Font.Bold = 1;
                    wordApp.Selection.Font.Color = MS_Word.WdColor.wdColorWhite;

                    for (int i = 1; i < lvw.Columns.Count; ++i)
                    {
                        wordDoc.Tables[1].Rows[1].Cells[i].Select();
                        wordApp.Selection.Text = lvw.Columns[i].Text;
                    }

                    for (int i = 0; i < lvw.Items.Count; ++i)
                    {
                        for (int j = 1; j < lvw.Columns.Count; j++)
                        {
                            // Word rows and cells are 1-based: item i goes to row i + 2, after the
                            // header, and ListView column j goes to cell j.
                            wordDoc.Tables[1].Rows[i + 2].Cells[j].Select();
                            wordApp.Selection.Text = lvw.Items[i].SubItems[j].Text;
                        }
                    }

                    wordDoc.SaveAs(ref fileName, ref misValue, ref misValue, ref misValue, ref misValue, ref misValue, ref misValue, ref misValue, ref misValue, ref misValue, ref misValue,
                            ref misValue, ref misValue, ref misValue, ref misValue, ref misValue);
                    wordDoc.Close(ref misValue, ref misValue, ref misValue);
                    wordApp.Quit(ref misValue, ref misValue, ref misValue);

                    wordDoc = null;
                    wordApp = null;

                    return "Data has been successfully saved!";
                }
                else
                {
                    return "There are no data to save to a given path!";
                }
            }
            catch
            {
                return "Some error found in saving data !";
            }
        }

        /// <summary>
        /// Writes one comma-joined line per item from columns 1 onward, with no header row; a value
        /// holding a comma, a quote or a line break is quoted.
        /// </summary>
        internal static string SaveToCSV(ListView lvw, string Path)
        {
            try
            {
                if (lvw.Items.Count > 0)
                {
                    StringBuilder sbFileContent = new StringBuilder();
                    StringBuilder sbLineData = new StringBuilder();
                    char[] needsQuotes = { ',', '"', '\n' };
                    for (int i = 0; i < lvw.Items.Count; i++)
                    {
                        for (int j = 1; j < lvw.Columns.Count; j++)
                        {
                            string text = lvw.Items[i].SubItems[j].Text;
                            if (text.IndexOfAny(needsQuotes) >= 0)
                                text = "\"" + text.Replace("\"", "\"\"") + "\"";
                            sbLineData.Append(text + ",");
                        }
                        // Removes the comma added after the last field, writes the line with a
                        // line terminator, and then empties the builder for the next item.
                        sbFileContent.AppendLine(sbLineData.Remove(sbLineData.Length - 1, 1).ToString());
                        sbLineData.Remove(0, sbLineData.Length);
                    }
                    // WriteAllText creates or overwrites the file at Path in one call.
                    File.WriteAllText(Path, sbFileContent.ToString());

                    sbFileContent = null;
                    sbLineData = null;

                    return "Data has been successfully saved!";
                }
                else
                {
                    return "There are no data to save to a given path!";
                }
            }
            catch
            {
                return "Some error found in saving data !";
            }
        }

        /// <summary>
        /// Makes sure both licence copies exist and match this machine's CustomerID. It must run
        /// after CustomerID is set, because it writes that value as MID. Any exception is caught
        /// and shown in a message box, so the method never throws to its caller.
        /// </summary>
        internal static void Check_Registry()
        {
            RegistryKey rg = null;
            RegistryKey rg1 = null;
            try
            {
                RegistryKey machineKey = Registry.LocalMachine;
                RegistryKey userKey = Registry.CurrentUser;
                // Both keys are opened writable, which lets the last branch update them in place.
                rg = machineKey.OpenSubKey("Software\\Microsoft\\extwhois2.8", true);
                rg1 = userKey.OpenSubKey("Software\\extwhois2.8", true);
                
                // First run: both copies are created with the same starting values, Unregistered,
                // KID "NULL" and TID "15".
                if (rg == null && rg1 == null)
                {
                    RegistryKey rs = machineKey.CreateSubKey("Software\\Microsoft\\extwhois2.8");

                    rs.SetValue("MID", CustomerID);
                    rs.SetValue("RGT", Regi_Type.Unregistered.ToString());
                    rs.SetValue("KID", "NULL");
                    rs.SetValue("TID", "15");
                    rs.Close();

                    rs = userKey.CreateSubKey("Software\\extwhois2.8");

                    rs.SetValue("MID", CustomerID);
                    rs.SetValue("RGT", Regi_Type.Unregistered.ToString());
                    rs.SetValue("KID", "NULL");
                    rs.SetValue("TID", "15");
                    rs.Close();
                }
                else if (rg == null && rg1 != null)
                {
                    RegistryKey rs = machineKey.CreateSubKey("Software\\Microsoft\\extwhois2.8");

                    rs.SetValue("MID", CustomerID);
                    rs.SetValue("RGT", rg1.GetValue("RGT", "").ToString());
                    rs.SetValue("KID", rg1.GetValue("KID", "").ToString());
                    rs.SetValue("TID", rg1.GetValue("TID", "").ToString());
                    rs.Close();
                }
                else if (rg1 == null && rg != null)
                {
                    RegistryKey rs = userKey.CreateSubKey("Software\\extwhois2.8");

                    rs.SetValue("MID", CustomerID);
                    rs.SetValue("RGT", rg.GetValue("RGT", "").ToString());
                    rs.SetValue("KID", rg.GetValue("KID", "").ToString());
                    rs.SetValue("TID", rg.GetValue("TID", "").ToString());
                    rs.Close();
                }
                else
                {
                    // Both copies exist: each is checked on its own and not compared with the
                    // other.
                    if (rg != null)
                    {
                        // A stored MID that differs from this machine's CustomerID resets that
                        // copy to Expired, with TID "0" and KID "NULL".
                        if (CustomerID != rg.GetValue("MID", "").ToString())
                        {
                            rg.SetValue("MID", CustomerID);
                            rg.SetValue("RGT", Regi_Type.Expired.ToString());
                            rg.SetValue("TID", "0");
                            rg.SetValue("KID", "NULL");
                        }

                        // Any RGT outside the three known states, including an empty or missing
                        // value (GetValue then yields ""), is forced to Expired.
                        // Registerextwhois28 and Unregistered pass through unchanged.
                        if (rg.GetValue("RGT", "").ToString() != Regi_Type.Expired.ToString() && rg.GetValue("RGT", "").ToString() != Regi_Type.Registerextwhois28.ToString() && rg.GetValue("RGT", "").ToString() !=
                                                                                                                      Regi_Type.Unregistered.ToString())
                        {
                            rg.SetValue("RGT", Regi_Type.Expired.ToString());
                            rg.SetValue("TID", "0");
                            rg.SetValue("KID", "NULL");
                        }
                        rg.Flush();
                        rg.Close();
                    }

                    if (rg1 != null)
                    {
                        if (CustomerID != rg1.GetValue("MID", "").ToString())
                        {
                            rg1.SetValue("MID", CustomerID);
                            rg1.SetValue("RGT", Regi_Type.Expired.ToString());
                            rg1.SetValue("TID", "0");
                            rg1.SetValue("KID", "NULL");
                        }

                        if (rg1.GetValue("RGT", "").ToString() != Regi_Type.Expired.ToString() && rg1.GetValue("RGT", "").ToString() != Regi_Type.Registerextwhois28.ToString() && rg1.GetValue("RGT", "").ToString() !=
                                                                                                                       Regi_Type.Unregistered.ToString())
                        {
                            rg1.SetValue("RGT", Regi_Type.Expired.ToString());
                            rg1.SetValue("TID", "0");
                            rg1.SetValue("KID", "NULL");
                        }
                        rg1.Flush();
                        rg1.Close();
                    }
                }
            }
            catch
            {
                MessageBox.Show("Some error found in updating your product information!\n please restart your software!", "Error Updating Info", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Opens a file or web address with the system, as the Windows shell does ("www." names a
        /// web site there). Mono 6.8's shell start fails for anything but a program (mono/mono
        /// issue 17204), so on Linux xdg-open is started directly.
        /// </summary>
        internal static void ShellOpen(string target)
        {
            if (Environment.OSVersion.Platform != PlatformID.Unix)
            {
                System.Diagnostics.Process.Start(target);
                return;
            }
            if (target.StartsWith("www."))
            {
                target = "http://" + target;
            }
            // The quotes keep a path that contains spaces together as one argument.
            System.Diagnostics.Process.Start("xdg-open", "\"" + target + "\"");
        }

        /// <summary>
        /// Writes one value into both licence copies that Check_Registry keeps.
        /// </summary>
        internal static void SetLicenceValue(string name, string value)
        {
            // Both keys must already exist, as they do after Check_Registry; the value is written
            // to the machine copy first, then to the user copy.
            RegistryKey rg = Registry.LocalMachine.OpenSubKey("Software\\Microsoft\\extwhois2.8", true);
            RegistryKey rg1 = Registry.CurrentUser.OpenSubKey("Software\\extwhois2.8", true);
            rg.SetValue(name, value);
            rg1.SetValue(name, value);
            rg.Close();
            rg1.Close();
        }

        /// <summary>
        /// Builds the expected licence code. CombinedCID_PC merges CustomerID with the product code
        /// "WIE28", and HDSerialNumber.GenerateCode turns that into the code that is stored as KID.
        /// If CustomerID is not 16 hex digits, CombinedCID_PC's error message is what gets passed
        /// on.
        /// </summary>
        internal static string GenCode()
        {
            HDSerialNumber objHD = new HDSerialNumber();
            return objHD.GenerateCode(CombinedCID_PC(CommonClass.CustomerID, "WIE28"));
        }

        /// <summary>
        /// Returns true only when both copies hold Registerextwhois28, both MIDs equal CustomerID,
        /// and both KIDs equal GenCode(). Both keys must exist, as after Check_Registry, and
        /// nothing here catches exceptions, so a failure reaches Main.
        /// </summary>
        internal static bool RegistrationValidation()
        {
            RegistryKey machineKey = Registry.LocalMachine;
            RegistryKey userKey = Registry.CurrentUser;
            RegistryKey rg = machineKey.OpenSubKey("Software\\Microsoft\\extwhois2.8", true);
            RegistryKey rg1 = userKey.OpenSubKey("Software\\extwhois2.8", true);

            if (rg.GetValue("RGT", "").ToString() == Regi_Type.Registerextwhois28.ToString() && rg1.GetValue("RGT", "").ToString() == Regi_Type.Registerextwhois28.ToString())
            {
                if (rg1.GetValue("MID", "").ToString() == CommonClass.CustomerID && rg.GetValue("MID", "").ToString() == CommonClass.CustomerID)
                {
                    if (rg.GetValue("KID", "NULL").ToString() == CommonClass.GenCode() && rg1.GetValue("KID", "NULL").ToString() == CommonClass.GenCode())
                    {
                        return true;
                    }
                    else if (rg.GetValue("KID", "NULL").ToString() == "NULL" && rg1.GetValue("KID", "NULL").ToString() == "NULLL")
                    {
                        return false;
                    }
                    else
                    {
                        // A registered state whose KID doesn't match: both copies are downgraded
                        // to Expired with TID and KID cleared, and false is returned. On the next
                        // start the RGT check above already fails.
                        rg1.SetValue("RGT", Regi_Type.Expired.ToString());
                        rg1.SetValue("TID", 0);
                        rg1.SetValue("KID", "NULL");

                        rg.SetValue("RGT", Regi_Type.Expired.ToString());
                        rg.SetValue("TID", 0);
                        rg.SetValue("KID", "NULL");
                        rg1.Flush();
                        rg.Flush();
                        rg1.Close();
                        rg.Close();
                        return false;
                    }
                }
                else
                {
                    return false;
                }
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Merges a 16-character hex customer ID with a 5-character product code into a
        /// 24-character string. On bad input it returns an error message instead, so callers get
        /// text either way. Spaces are removed from both values first.
        /// </summary>
        internal static string CombinedCID_PC(string customerid, string productcode)
        {
            productcode = productcode.Replace(" ", "");
            int i = 0;
            char[] pc = null;
            if (productcode.Length == 5)
            {
                pc = productcode.ToUpper().ToCharArray();
                i = pc[0];
                // Codes 48–57 are '0'–'9' and 65–90 are 'A'–'Z', so any other character is
                // rejected, e.g. '-' (45) or '_' (95).
                if (i < 48 || (i > 57 && i < 65) || i > 90)
                {
                    return "Please enter product code in correct format!";
                }
                i = pc[1];
                if (i < 48 || (i > 57 && i < 65) || i > 90)
                {
                    return "Please enter product code in correct format!";
                }
                i = pc[2];
                if (i < 48 || (i > 57 && i < 65) || i > 90)
                {
                    return "Please enter product code in correct format!";
                }
                i = pc[3];
                // The last two characters may only be digits.
                if (i < 48 || i > 57)
                {
                    return "Please enter product code in correct format!";
                }
                i = pc[4];
                if (i < 48 || i > 57)
                {
                    return "Please enter product code in correct format!";
                }

                i = 0;
                productcode = "";
                // Each of the first three characters becomes its character code in lowercase hex.
                // All of them lie between 0x30 and 0x5A, so each gives exactly two digits and
                // productcode ends up 8 characters long. Example: for "AB912", A gives "41", B
                // "42", 9 "39", and then "12" is appended, giving "41423912".
                for (; i < 3; i++)
                {
                    productcode = productcode + Convert.ToInt32(pc[i]).ToString("x");
                }
                productcode = productcode + pc[3] + pc[4];
            }
            else
            {
                return "Please enter product code in correct format!";
            }

            customerid = customerid.Replace(" ", "");


            int CIDi = 0;
            // The ID must be exactly 16 characters of 0–9 or A–F, checked case-insensitively, with
            // 70 being 'F'. The loop breaks on the first other character, and CIDi < 16 then
            // signals the failure.
            if (customerid.Length == 16)
            {
                pc = null;
                pc = customerid.ToUpper().ToCharArray();
                for (CIDi = 0; CIDi < 16; CIDi++)
                {
                    i = pc[CIDi];
                    if (i < 48 || ((i > 57 && i < 65) || i > 70))
                    {
                        break;
                    }
                }
                if (CIDi < 16)
                {
                    return "Please enter Customer ID in correct format!";
                }
            }
            else
            {
                return "Please enter Customer ID in correct format!";
            }
            pc = null;
            CIDi = 0;
            for (int I = 0; I < 8; I++)
            {
                customerid = customerid.Insert((I + 1) * 2 + I, productcode.Substring(I, 1));
            }
            return customerid;
        }

        /// <summary>
        /// Derives the machine ID through HDSerialNumber and returns the value filled into
        /// mainBoard. When that comes back empty, the processor ID is fetched into the same
        /// variable instead. The result becomes CustomerID, which CombinedCID_PC accepts only as 16
        /// hex digits.
        /// </summary>
        internal static string GetCustomerID()
        {
            HDSerialNumber objHD = new HDSerialNumber();
            string mainBoard = "";
            string HDDSrNo = "";

            objHD.GetHardDiskSerialNumber(ref mainBoard, ref HDDSrNo);

            if (mainBoard == "")
            {
                objHD.GetProcessorID(ref mainBoard);
            }
            objHD = null;
            return mainBoard;
        }
    }
}
