using System;
using System.IO;
using System.Xml.Serialization;
using System.Text;
using System.Diagnostics;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Drawing.Imaging;
using System.Drawing;
using TALNENIX.Win32;
using System.Collections;
using System.Collections.Generic;

namespace TALNENIX.Management
{
    /// <summary>
    /// For handling functions verbs related to TALNENIX functionality
    /// </summary>
    public class TALNENIXFunctions
    {
        #region Misc

        /// <summary>
        /// Returns a human-readable name of a key combination
        /// </summary>
        /// <param name="keys">Key</param>
        /// <returns>Key string</returns>
        public static string createKeyString(Keys keys)
        {
            bool boolControl = false;
            bool boolShift = false;
            bool boolAlt = false;

            int intKey = (int)keys;

            if ((intKey & (int)Keys.Shift) == (int)Keys.Shift)
            {
                boolShift = true;
                intKey = intKey - (int)Keys.Shift;
            }
            if ((intKey & (int)Keys.Control) == (int)Keys.Control)
            {
                boolControl = true;
                intKey = intKey - (int)Keys.Control;
            }
            if ((intKey & (int)Keys.Alt) == (int)Keys.Alt)
            {
                boolAlt = true;
                intKey = intKey - (int)Keys.Alt;
            }
            string strKeyString = ((Keys)intKey).ToString();
            if (boolAlt) strKeyString = "Alt+" + strKeyString;
            if (boolControl) strKeyString = "Ctrl+" + strKeyString;
            if (boolShift) strKeyString = "Shift+" + strKeyString;
            return strKeyString;
        }

        /// <summary>
        /// Returns a string based on text from a variable text
        /// </summary>
        /// <param name="tag">Variable text</param>
        /// <param name="tags">Array containing tags</param>
        /// <returns>Replaced text</returns>
        private static string replaceVarText(string tag, ArrayList tags)
        {
            TALNENIXSettings talnenixSettings = SettingsManager.Instance.App;

            tag = tag.Substring(Properties.Resources.VariableEnd.Length, (tag.Length - (Properties.Resources.VariableEnd.Length * 2)));
            int iFormatStart = tag.IndexOf(Properties.Resources.FormatStart);
            int iFormatEnd = tag.IndexOf(Properties.Resources.FormatEnd);
            string realTag = tag;
            string strFormat = "";
            if ((iFormatStart != -1) && (iFormatEnd != -1))
            {
                realTag = tag.Substring(0, iFormatStart);
                strFormat = tag.Substring(iFormatStart + Properties.Resources.FormatStart.Length, iFormatEnd - iFormatStart - Properties.Resources.FormatStart.Length);
            }

            // Standard TALNENIX variables
            if (realTag.Equals(Properties.Resources.Author, StringComparison.CurrentCultureIgnoreCase)) return talnenixSettings.Author;
            if (realTag.Equals(Properties.Resources.Initials, StringComparison.CurrentCultureIgnoreCase)) return talnenixSettings.Initials;
            if (realTag.Equals(Properties.Resources.Company, StringComparison.CurrentCultureIgnoreCase)) return talnenixSettings.Company;
            if (realTag.Equals(Properties.Resources.Date, StringComparison.CurrentCultureIgnoreCase))
            {
                if (strFormat == "") return DateTime.Today.ToShortDateString();
                return DateTime.Today.ToString(translateDateFormat(strFormat));
            }
            if (realTag.Equals(Properties.Resources.Time, StringComparison.CurrentCultureIgnoreCase))
            {
                if (strFormat == "") return DateTime.Now.ToShortTimeString();
                return DateTime.Now.ToString(translateTimeFormat(strFormat));
            }
            if (realTag.Equals(Properties.Resources.GUID, StringComparison.CurrentCultureIgnoreCase))
            {
                if (strFormat == "") return System.Guid.NewGuid().ToString();
                return System.Guid.NewGuid().ToString(strFormat);
            }

            // TALNENIX variables
            for (int i = 0; i < talnenixSettings.TALNENIXTags.Count; i++)
            {
                if (talnenixSettings.TALNENIXTags[i].Name.Equals(realTag, StringComparison.CurrentCultureIgnoreCase)) return talnenixSettings.TALNENIXTags[i].Value;
            }

            // User variables
            for (int i = 0; i < tags.Count; i++)
            {
                if (((Tag)tags[i]).Name.Equals(realTag, StringComparison.CurrentCultureIgnoreCase)) return ((Tag)tags[i]).Value;
            }

            return "";
        }

        private static string translateTimeFormat(string format)
        {
            format = format.Replace('h', 'H');
            format = format.Replace('M', 'm');
            format = format.Replace('S', 's');
            return format;
        }

        private static string translateDateFormat(string format)
        {
            format = format.Replace('Y', 'y');
            format = format.Replace('m', 'M');
            format = format.Replace('D', 'd');
            return format;
        }

        private static Boolean containsTag(ArrayList tags, Tag tag)
        {
            for (int i = 0; i < tags.Count; i++)
            {
                if (((Tag)tags[i]).Name.Equals(tag.Name, StringComparison.CurrentCultureIgnoreCase)) return true;
            }
            return false;
        }

        public static ArrayList getTemplateTags(string text)
        {
            TALNENIXSettings talnenixSettings = SettingsManager.Instance.App;

            ArrayList tags = new ArrayList();
            int iIndex = 0;
            int iStart = 0;
            int iEnd = 0;
            while (iStart != -1)
            {
                iStart = text.IndexOf(Properties.Resources.VariableStart, iIndex);
                if (iStart > -1)
                {
                    iIndex = iStart + 1;
                    iEnd = text.IndexOf(Properties.Resources.VariableEnd, iIndex);
                    if ((iStart != -1) && (iEnd != -1))
                    {
                        string varText = text.Substring(iStart, iEnd - iStart + Properties.Resources.VariableEnd.Length);
                        if (!isTALNENIXVariable(varText))
                        {
                            if (!isTALNENIXProperty(varText))
                            {
                                string tag = varText.Substring(Properties.Resources.VariableEnd.Length, (varText.Length - (Properties.Resources.VariableEnd.Length * 2)));
                                int iFormatStart = tag.IndexOf(Properties.Resources.FormatStart);
                                int iFormatEnd = tag.IndexOf(Properties.Resources.FormatEnd);
                                string realTag = tag;
                                string strFormat = "";
                                if ((iFormatStart != -1) && (iFormatEnd != -1))
                                {
                                    realTag = tag.Substring(0, iFormatStart);
                                    strFormat = tag.Substring(iFormatStart + Properties.Resources.FormatStart.Length, iFormatEnd - iFormatStart - Properties.Resources.FormatStart.Length);
                                }
                                Tag newTag = findUserTag(realTag, talnenixSettings);
                                if (newTag == null)
                                {
                                    newTag = new Tag(realTag, "");
                                }
                                if (!containsTag(tags, newTag)) tags.Add(newTag);
                            }
                        }
                    }
                }
            }
            return tags;
        }

        /// <summary>
        /// Find user tag with a specific name
        /// </summary>
        /// <param name="realTag"></param>
        /// <param name="talnenixSettings"></param>
        /// <returns></returns>
        private static Tag findUserTag(string realTag, TALNENIXSettings talnenixSettings)
        {
            if (talnenixSettings.UserTags == null) talnenixSettings.UserTags = new List<Tag>();
            for (int i = 0; i < talnenixSettings.UserTags.Count; i++)
            {
                if (realTag.Equals(talnenixSettings.UserTags[i].Name, StringComparison.CurrentCultureIgnoreCase)) return talnenixSettings.UserTags[i];
            }
            return null;
        }

        /// <summary>
        /// Replaces variables with text
        /// </summary>
        /// <param name="text"></param>
        /// <param name="tags"></param>
        /// <returns></returns>
        public static string replaceTags(string text, ArrayList tags)
        {
            #region Initialize variables
            int iIndex = 0;
            int iStart = 0;
            int iEnd = 0;
            #endregion

            while (iStart != -1)
            {
                iStart = text.IndexOf(Properties.Resources.VariableStart, Math.Min(iIndex, text.Length));
                if (iStart > -1)
                {
                    iIndex = iStart + 1;
                    iEnd = text.IndexOf(Properties.Resources.VariableEnd, iIndex);
                    if ((iStart != -1) && (iEnd != -1))
                    {
                        string varText = text.Substring(iStart, iEnd - iStart + Properties.Resources.VariableEnd.Length);
                        text = text.Replace(varText, replaceVarText(varText, tags));
                    }
                }
            }

            return text;
        }

        /// <summary>
        /// Replaces carriage returns with Enters and splits a text template into an array
        /// </summary>
        /// <param name="text">Text template</param>
        /// <returns>Text split into lines with Enters</returns>
        public static string[] toKeySequence(string text, ArrayList tags)
        {
            string replacedText = replaceTags(text, tags);
            return replacedText.Split(new string[] { Convert.ToChar(13).ToString() + Convert.ToChar(10).ToString() }, StringSplitOptions.None);
        }

        #endregion

        #region Hotkey Settings Insert Text

        public static void InsertCode(IHotkey hotkeySetting, IntPtr foregroundWindow, IntPtr calWindow)
        {
            if (hotkeySetting == null) return;
            switch (hotkeySetting.HotkeyType)
            {
                case HotkeyType.CodeTemplate: InsertCode(hotkeySetting.Name, ((CodeTemplateSetting)hotkeySetting).Code, false, foregroundWindow, calWindow); break;
            }
        }


        /// <summary>
        /// Inserts text into C/AL Editor/IDE window
        /// </summary>
        /// <param name="Name">Name of the template</param>
        /// <param name="Code">Text to insert</param>
        /// <param name="ClosingChar">Character appended to single-line text</param>
        /// <param name="preselected">Preselect the last word (safely)</param>
        /// <param name="foregroundWindow">Handle of the foreground window</param>
        /// <param name="calWindow">Handle of the C/AL window</param>
        public static void InsertCode(String Name, String Code, String ClosingChar, Boolean preselected, IntPtr foregroundWindow, IntPtr calWindow)
        {
            if (Code == null) return;
            if (Code.Contains(Convert.ToChar(13).ToString() + Convert.ToChar(10).ToString()))
                TALNENIXFunctions.InsertCode(Name, Code, preselected, foregroundWindow, calWindow);
            else
                TALNENIXFunctions.InsertCodeFromCodeSmart(Name, Code + ClosingChar, preselected, foregroundWindow, calWindow);
        }
        public static void InsertCode(String Name, String Code, Boolean preselected, IntPtr foregroundWindow, IntPtr calWindow)
        {
            #region Initialize Variables
            IntPtr hWindow = calWindow;
            calWindow = WinAPI.GetWindow(calWindow, (int)UnmanagedConstants.GetWindow_Cmd.GW_HWNDNEXT);
            // Get tags from the template and check which of them don't already have their replacement values
            ArrayList tags = getTemplateTags(Code);
            #endregion

            bool boolContinue = true;
            if (tags.Count != 0)
            {
                CustomTagForm frmVariables = new CustomTagForm();
                frmVariables.TemplateName = Name;
                frmVariables.Tags = tags;
                boolContinue = (frmVariables.ShowDialog(new UnmanagedWindow(foregroundWindow)) == DialogResult.OK);
                if (boolContinue)
                {
                    // Update tags with replacement values
                    for (int i = 0; i < frmVariables.Tags.Count; i++)
                    {
                        SettingsManager.Instance.App.updateTag((Tag)frmVariables.Tags[i]);
                    }
                }
            }

            if (boolContinue) // Allowed to continue
            {

                #region Insert Text

                // Activate target window
                if (!isEditorWindow(hWindow))
                {
                    WinAPI.SetForegroundWindow(hWindow);
                    WinAPI.SetActiveWindow(hWindow);
                    WinAPI.BringWindowToTop(hWindow);
                    WinAPI.SetFocus(hWindow);
                }

                FlushKeys();

                // Lock Window for changes (speeds up and prevents flicker)
                WinAPI.LockWindowUpdate(hWindow);

                // Backup Clipboard
                System.Windows.Forms.DataObject clipboardBackup = backupClipboard();

                try
                {
                    // Clear Clipboard
                    Clipboard.Clear();

                    WaitForKeyboard();

                    // Delete preselected text
                    if ((preselected) && (Code != "") && (Code.IndexOfAny("()[] .,;".ToCharArray()) != 0))
                    {
                        SendKeysAndWait("+^{LEFT}"); // Select previous word
                        SendKeysAndWait("{DELETE}"); // Delete word
                    }

                    // Find out what text there is on the current line
                    string beginText = "";
                    if (isEditorWindow(hWindow))
                    {
                        SendKeysAndWait(" ", 0);  // Move Cursor to the current Line				
                        SendKeysAndWait("{BACKSPACE}", 0);
                        SendKeysAndWait("+{HOME}");  // Select text on the current line
                        SendKeysAndWait("^c");  // Copy text on the current line
                        beginText = System.Windows.Forms.Clipboard.GetText();
                    }

                    StringBuilder textToStartTemplateLineWith = new StringBuilder("");
                    // Make sure that all template lines start at the same indentation as the first line of text
                    for (int i = 0; i < beginText.Length; i++)
                    {
                        textToStartTemplateLineWith.Append(" ");
                    }

                    // Find out whether the template is within the no auto-indent limits 

                    Boolean preventAutoIndent = true;
                    string[] lines = toKeySequence(Code, tags);

                    for (int i = 0; i < lines.Length; i++)
                    {
                        if (lines[i].Length + beginText.Length > 132) // If the indented line would be longer than 132 characters
                        {
                            preventAutoIndent = false; // Auto-indent will have to be used (this means that the indent will be incorrect)
                        }
                    }

                    // If auto-indent is not prevented
                    if ((preventAutoIndent))
                    {

                        int positionLine = -1;
                        int positionColumn = -1;

                        // Paste each line of the template to the command line
                        for (int i = 0; i < lines.Length; i++)
                        {
                            Clipboard.Clear();

                            FlushKeys(10);

                            // If line is the first line, copy the text to the position on the current line
                            if (i == 0)
                            {
                                if (beginText + lines[i] != "")
                                {
                                    if (positionColumn == -1)
                                    {
                                        positionColumn = (beginText + lines[i]).IndexOf("|");
                                        if (positionColumn != -1) positionLine = 1;
                                    }
                                    Clipboard.SetText(beginText + lines[i], TextDataFormat.Text);
                                }
                            }
                            // If line is not the first line, delete the text on the current line and copy the template line instead
                            else
                            {
                                SendKeysAndWait("+{HOME}", 50);
                                if (textToStartTemplateLineWith.ToString() + lines[i] != "")
                                {
                                    if (positionColumn == -1)
                                    {
                                        positionColumn = (textToStartTemplateLineWith.ToString() + lines[i]).IndexOf("|");
                                        if (positionColumn != -1) positionLine = i + 1;
                                    }
                                    Clipboard.SetText(textToStartTemplateLineWith.ToString() + lines[i], TextDataFormat.Text);
                                }
                            }

                            FlushKeys();

                            if (Clipboard.ContainsText()) // Something wrong with a template can get it to here that hasn't any text and content
                            {
                                SendKeysAndWait("^v", 50);
                            }

                            // If the template line isn't the last line, end line
                            if (i != lines.Length - 1)
                            {
                                SendKeysAndWait("{ENTER}", 50);
                            }
                        }

                        // Move cursor to original position (if there is another specified in the template)
                        if (positionColumn != -1)
                        {
                            SendKeysAndWait("{HOME}", 50);
                            if (lines.Length - positionLine != 0)
                            {
                                SendKeysAndWait("{UP " + (lines.Length - positionLine).ToString() + "}", 50);
                            }
                            if (positionColumn != 0)
                            {
                                SendKeysAndWait("{RIGHT " + positionColumn.ToString() + "}", 50);
                            }
                            SendKeysAndWait("{DELETE}", 0);
                        }
                    }
                    // If auto-indent is prevented
                    else
                    {
                        // Move it to the end of the line and inform the user (the inserted template will be incorrectly indented)
                        if (beginText.Length != 0)
                        {
                            SendKeysAndWait("{RIGHT " + beginText.Length + "}");
                        }

                        Messages.Warning(new UnmanagedWindow(foregroundWindow), Properties.Resources.CannotInsert, Properties.Resources.ApplicationTitle);
                    }
                }
                finally
                {
                    // Restore clipboard
                    restoreClipboard(clipboardBackup);

                    // Unlock Window for changes
                    WinAPI.LockWindowUpdate(IntPtr.Zero);
                }

                #endregion
            }
        }



        public static void InsertCodeFromCodeSmart(String Name, String Code, Boolean preselected, IntPtr foregroundWindow, IntPtr calWindow)
        {
            #region Initialize Variables
            IntPtr hWindow = calWindow;
            calWindow = WinAPI.GetWindow(calWindow, (int)UnmanagedConstants.GetWindow_Cmd.GW_HWNDNEXT);
            // Get tags from the template and check which of them don't already have their replacement values
            ArrayList tags = getTemplateTags(Code);
            #endregion

            bool boolContinue = true;
            if (tags.Count != 0)
            {
                CustomTagForm frmVariables = new CustomTagForm();
                frmVariables.TemplateName = Name;
                frmVariables.Tags = tags;
                boolContinue = (frmVariables.ShowDialog(new UnmanagedWindow(foregroundWindow)) == DialogResult.OK);
                if (boolContinue)
                {
                    // Update tags with replacement values
                    for (int i = 0; i < frmVariables.Tags.Count; i++)
                    {
                        SettingsManager.Instance.App.updateTag((Tag)frmVariables.Tags[i]);
                    }
                }
            }

            if (boolContinue) // Allowed to continue
            {

                #region Insert Text

                FlushKeys();

                // Lock Window for changes (speeds up and prevents flicker)
                WinAPI.LockWindowUpdate(hWindow);


                try
                {
                    WaitForKeyboard();

                    // Select preselected text
                    if ((preselected) && (Code != "") && (Code.IndexOfAny("()[] .,;".ToCharArray()) != 0))
                    {
                        SendKeysAndWait("+^{LEFT}", 0); // Select previous word
                    }

                    int positionColumn = -1;
                    // Type each line of the template
                    string[] lines = toKeySequence(Code, tags);
                    for (int i = 0; i < lines.Length; i++)
                    {
                        if (positionColumn == -1)
                        {
                            positionColumn = lines[i].IndexOf("|");
                        }
                        string text = TALNENIXFunctions.ConvertSpecialChars(lines[i]);
                        SendKeysAndWait(text, 0);
                        // Move cursor to original position (if there is another specified in the template)
                        if (positionColumn != -1)
                        {
                            SendKeysAndWait("{LEFT " + (lines[i].Length - positionColumn).ToString() + "}", 10);
                            SendKeysAndWait("{DELETE}", 0);
                        }
                    }
                }
                finally
                {
                    // Unlock Window for changes
                    WinAPI.LockWindowUpdate(IntPtr.Zero);
                }

                #endregion
            }
        }

        public static void Indent(IntPtr calWindow)
        {
            ChangeSelectedLines(calWindow, line => new string(' ', SettingsManager.Instance.App.IndentLevel) + line);
        }

        public static void Unindent(IntPtr calWindow)
        {
            ChangeSelectedLines(calWindow, line => line.Substring(Math.Min(line.Length - line.TrimStart(' ').Length, SettingsManager.Instance.App.IndentLevel)));
        }

        public static void Comment(IntPtr calWindow)
        {
            ChangeSelectedLines(calWindow, line => "//" + line);
        }

        public static void Uncomment(IntPtr calWindow)
        {
            ChangeSelectedLines(calWindow, line => line.StartsWith("//") ? line.Substring(2) : line);
        }

        /// <summary>
        /// Asks for a colour and inserts its Win32 colour value, the number NAV's colour properties take
        /// </summary>
        public static void InsertColor(IntPtr foregroundWindow, IntPtr calWindow)
        {
            using (ColorDialog colorDialog = new ColorDialog())
            {
                if (colorDialog.ShowDialog(new UnmanagedWindow(foregroundWindow)) != DialogResult.OK) return;
                WinAPI.SetForegroundWindow(calWindow);
                WinAPI.SetActiveWindow(calWindow);
                WinAPI.BringWindowToTop(calWindow);
                WinAPI.SetFocus(calWindow);
                SendKeysAndWait(ColorTranslator.ToWin32(colorDialog.Color).ToString(), 0);
            }
        }

        /// <summary>
        /// Copies the selection of the C/AL window, changes each of its lines that is not empty and pastes it back
        /// </summary>
        private static void ChangeSelectedLines(IntPtr calWindow, Func<string, string> change)
        {
            // Activate target window
            WinAPI.SetForegroundWindow(calWindow);
            WinAPI.SetActiveWindow(calWindow);
            WinAPI.BringWindowToTop(calWindow);
            WinAPI.SetFocus(calWindow);

            FlushKeys();

            // Lock Window for changes (speeds up and prevents flicker)
            WinAPI.LockWindowUpdate(calWindow);

            // Backup Clipboard
            DataObject clipboardBackup = backupClipboard();

            try
            {
                Clipboard.Clear();
                SendKeysAndWait("^c");
                string[] lines = Clipboard.GetText().Split(new string[] { Convert.ToChar(13).ToString() + Convert.ToChar(10).ToString() }, StringSplitOptions.None);
                for (int i = 0; i < lines.Length; i++)
                {
                    if (lines[i] != "") lines[i] = change(lines[i]);
                }
                string text = string.Join(Convert.ToChar(13).ToString() + Convert.ToChar(10).ToString(), lines);
                if (text != "")
                {
                    Clipboard.SetText(text, TextDataFormat.Text);
                    SendKeysAndWait("^v");
                }
            }
            finally
            {
                // Restore clipboard
                restoreClipboard(clipboardBackup);

                // Unlock Window for changes
                WinAPI.LockWindowUpdate(IntPtr.Zero);
            }
        }

        /// <summary>
        /// Replace controll characters in text with wrapped versions
        /// </summary>
        /// <param name="text">text to check and replace characters inpunt</param>
        /// <returns>Text with controll caracters wrapped within {} to allow actual output of those caracters.</returns>
        private static string ConvertSpecialChars(string text)
        {
            string ControllChars = "{}()+^%~";
            if (text.IndexOfAny(ControllChars.ToCharArray()) != -1)
            {
                text = text.Replace("{", "#{#");
                text = text.Replace("}", "#}#");
                text = text.Replace("(", "{(}");
                text = text.Replace(")", "{)}");
                text = text.Replace("+", "{+}");
                text = text.Replace("^", "{^}");
                text = text.Replace("%", "{%}");
                text = text.Replace("~", "{~}");
                text = text.Replace("#{#", "{{}");
                text = text.Replace("#}#", "{}}");
            }
            return text;
        }

        public static void InsertCredentials(IntPtr calWindow)
        {
            IntPtr dynamicsWindow = WinAPI.GetWindow(calWindow, (int)UnmanagedConstants.GetWindow_Cmd.GW_HWNDPREV);
            if (isLoginWindow(calWindow))
            {
                ConfigurationSetting config = ClientManager.Instance.GetConfigFromProcess(TALNENIXFunctions.getProcess(calWindow));
                if (config != null)
                {
                    if (config.Username != "")
                    {
                        WaitForKeyboard();
                        // Lock Window for changes (speeds up and prevents flicker)
                        WinAPI.LockWindowUpdate(dynamicsWindow);
                        try
                        {
                            WinAPI.SetForegroundWindow(calWindow);
                            WinAPI.SetActiveWindow(calWindow);
                            WinAPI.BringWindowToTop(calWindow);
                            WinAPI.SetFocus(calWindow);
                            FlushKeys();
                            TurnOffCapsLock();
                            string strUsername = TALNENIXFunctions.ConvertSpecialChars(config.Username);
                            string strPassword = TALNENIXFunctions.ConvertSpecialChars(config.Password);
                            SendKeysAndWait(strUsername, 0);
                            SendKeysAndWait("{ENTER}", 0);
                            SendKeysAndWait(strPassword, 0);
                            SendKeysAndWait("{ENTER}", 0);
                            SendKeysAndWait("{ENTER}", 0);
                        }
                        finally
                        {
                            // Unlock Window for changes
                            WinAPI.LockWindowUpdate(IntPtr.Zero);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// If Caps Lock is on, turns it off
        /// </summary>
        private static void TurnOffCapsLock()
        {
            if (Keyboard.CapsLockDown) Keyboard.TurnOffCapsLock();
        }

        /// <summary>
        /// Copies the current clipboard contents into a temporary clipboard backup
        /// </summary>
        /// <returns>Backup</returns>
        public static DataObject backupClipboard()
        {
            IDataObject everything = Clipboard.GetDataObject();
            if (everything != null)
            {
                DataObject DataOjectWithEverythingButEnhancedMetafiles = new DataObject();
                string[] formats = everything.GetFormats(true);
                object o = null;
                foreach (string format in formats)
                {
                    o = null;
                    // Cannot handle enhanced meta files, so it should ignore it
                    if (format != "EnhancedMetafile")
                    {
                        o = everything.GetData(format);
                    }
                    DataOjectWithEverythingButEnhancedMetafiles.SetData(format, o);
                }
                return DataOjectWithEverythingButEnhancedMetafiles;
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Restores the contents of a clipboard through an object
        /// </summary>
        /// <param name="data">Clipboard object to retrieve contents</param>
        /// <param name="clearData">Whether or not to delete the object</param>
        public static void restoreClipboard(DataObject data, Boolean clearData)
        {
            if (data == null) Clipboard.Clear(); else Clipboard.SetDataObject(data, true);
            if (clearData) data = null;
        }
        /// <summary>
        /// Restores the contents of a clipboard through an object and deletes the object
        /// </summary>
        /// <param name="data">Clipboard object to retrieve contents</param>
        public static void restoreClipboard(DataObject data)
        {
            restoreClipboard(data, true);
        }

        /// <summary>
        /// Checks if a string variable is actually a predefined TALNENIX variable
        /// </summary>
        /// <param name="text">Text to check</param>
        /// <returns>Is TALNENIX variable?</returns>
        private static Boolean isTALNENIXVariable(string text)
        {
            if ((text.StartsWith(Properties.Resources.VariableStart + Properties.Resources.Author + Properties.Resources.FormatStart, StringComparison.CurrentCultureIgnoreCase))
                || (text.Equals(Properties.Resources.VariableStart + Properties.Resources.Author + Properties.Resources.VariableEnd, StringComparison.CurrentCultureIgnoreCase)))
                return true;
            if ((text.StartsWith(Properties.Resources.VariableStart + Properties.Resources.Initials + Properties.Resources.FormatStart, StringComparison.CurrentCultureIgnoreCase))
                || (text.Equals(Properties.Resources.VariableStart + Properties.Resources.Initials + Properties.Resources.VariableEnd, StringComparison.CurrentCultureIgnoreCase)))
                return true;
            if ((text.StartsWith(Properties.Resources.VariableStart + Properties.Resources.Company + Properties.Resources.FormatStart, StringComparison.CurrentCultureIgnoreCase))
                || (text.Equals(Properties.Resources.VariableStart + Properties.Resources.Company + Properties.Resources.VariableEnd, StringComparison.CurrentCultureIgnoreCase)))
                return true;
            if ((text.StartsWith(Properties.Resources.VariableStart + Properties.Resources.Date + Properties.Resources.FormatStart, StringComparison.CurrentCultureIgnoreCase))
                || (text.Equals(Properties.Resources.VariableStart + Properties.Resources.Date + Properties.Resources.VariableEnd, StringComparison.CurrentCultureIgnoreCase)))
                return true;
            if ((text.StartsWith(Properties.Resources.VariableStart + Properties.Resources.Time + Properties.Resources.FormatStart, StringComparison.CurrentCultureIgnoreCase))
                || (text.Equals(Properties.Resources.VariableStart + Properties.Resources.Time + Properties.Resources.VariableEnd, StringComparison.CurrentCultureIgnoreCase)))
                return true;
            if ((text.StartsWith(Properties.Resources.VariableStart + Properties.Resources.GUID + Properties.Resources.FormatStart, StringComparison.CurrentCultureIgnoreCase))
                || (text.Equals(Properties.Resources.VariableStart + Properties.Resources.GUID + Properties.Resources.VariableEnd, StringComparison.CurrentCultureIgnoreCase)))
                return true;
            return false;
        }

        /// <summary>
        /// Checks if variable is actually a user-defined TALNENIX settings variable
        /// </summary>
        /// <param name="varText">Variable text including its start and end characters</param>
        /// <returns>True if is TALNENIX variable</returns>
        private static Boolean isTALNENIXProperty(string varText)
        {
            TALNENIXSettings talnenixSettings = SettingsManager.Instance.App;
            if (talnenixSettings.TALNENIXTags == null) talnenixSettings.TALNENIXTags = new List<Tag>();
            for (int i = 0; i < talnenixSettings.TALNENIXTags.Count; i++)
            {
                if ((varText.StartsWith(Properties.Resources.VariableStart + talnenixSettings.TALNENIXTags[i].Name + Properties.Resources.FormatStart, StringComparison.CurrentCultureIgnoreCase))
                    || (varText.Equals(Properties.Resources.VariableStart + talnenixSettings.TALNENIXTags[i].Name + Properties.Resources.VariableEnd, StringComparison.CurrentCultureIgnoreCase)))
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Highlights variables in a text based on their type
        /// </summary>
        /// <param name="richTextBox">Text to highlight variables within</param>
        public static void updateRichTextBox(RichTextBox richTextBox)
        {
            int Position = richTextBox.SelectionStart;

            WinAPI.LockWindowUpdate(richTextBox.Handle);
            try
            {
                int iIndex = 0;
                int iStart = 0;
                int iEnd = 0;
                richTextBox.SelectionStart = 0;
                richTextBox.SelectionLength = richTextBox.Text.Length;
                richTextBox.SelectionColor = Color.Black;
                while (iStart != -1)
                {
                    iStart = richTextBox.Text.IndexOf(Properties.Resources.VariableStart, iIndex);
                    if (iStart > -1)
                    {
                        iIndex = iStart + 1;
                        iEnd = richTextBox.Text.IndexOf(Properties.Resources.VariableEnd, iIndex);
                        if ((iStart != -1) && (iEnd != -1))
                        {
                            richTextBox.SelectionStart = iStart;
                            richTextBox.SelectionLength = iEnd - iStart + Properties.Resources.VariableEnd.Length;
                            if (isTALNENIXProperty(richTextBox.SelectedText))
                            {
                                richTextBox.SelectionColor = Color.Blue;
                            }
                            else
                            {
                                richTextBox.SelectionColor = Color.Red;
                            }
                        }
                    }
                }
            }
            finally
            {
                richTextBox.SelectionStart = Position;
                richTextBox.SelectionLength = 0;
                WinAPI.LockWindowUpdate(IntPtr.Zero);
            }
        }

        /// <summary>
        /// Returns the ID of the process which owns the window
        /// </summary>
        /// <param name="hWnd">Window</param>
        /// <returns>ID of process</returns>
        private static int getProcessId(IntPtr hWnd)
        {
            IntPtr intProcessID = new IntPtr();
            WinAPI.GetWindowThreadProcessId(hWnd, ref intProcessID);
            return intProcessID.ToInt32();
        }

        /// <summary>
        /// Gets the process ownig the window 
        /// </summary>
        /// <param name="hWnd">Window</param>
        /// <returns>Process</returns>
        public static Process getProcess(IntPtr hWnd)
        {
            int processID = getProcessId(hWnd);
            foreach (Process p in Process.GetProcesses())
            {
                if (p.Id == processID) return p;
            }
            return null;
        }

        /// <summary>
        /// Checks if window is owned by a process with the name of the Dynamics NAV Client (Fin.exe, Finsql.exe)
        /// </summary>
        /// <param name="hWnd">C/AL Window handle</param>
        /// <returns>Is Dynamics NAV process?</returns>
        public static Boolean isDynamicsNAVProcess(IntPtr hWnd)
        {
            int processID = getProcessId(hWnd);

            foreach (Process p in Process.GetProcesses())
            {
                if (p.Id == processID) return ((p.MainModule.ModuleName.Equals("fin.exe", StringComparison.CurrentCultureIgnoreCase)) || (p.MainModule.ModuleName.Equals("finsql.exe", StringComparison.CurrentCultureIgnoreCase)));
            }
            return false;
        }

        /// <summary>
        /// Checks if window is actually is login window belonging to Dynamics NAV
        /// </summary>
        /// <param name="hWnd">C/AL Window handle</param>
        /// <returns>Is login window?</returns>
        public static Boolean isLoginWindow(IntPtr hWnd)
        {
            #region Initialize Variables
            StringBuilder strbWindowClassName = new StringBuilder(256);
            #endregion

            #region Get Window Properties
            WinAPI.GetClassName(hWnd, strbWindowClassName, strbWindowClassName.Capacity);
            #endregion

            return ((strbWindowClassName.ToString().Equals("c/side glued", StringComparison.CurrentCultureIgnoreCase)) && (isDynamicsNAVProcess(hWnd)));
        }

        /// <summary>
        /// Checks if window is actually is editor window belonging to Dynamics NAV
        /// </summary>
        /// <param name="hWnd">C/AL Window handle</param>
        /// <returns>Is editor window?</returns>
        public static Boolean isEditorWindow(IntPtr hWnd)
        {
            #region Initialize Variables
            StringBuilder strbWindowClassName = new StringBuilder(256);
            StringBuilder strbWindowTitle = new StringBuilder(256);
            #endregion

            #region Get Window Properties
            WinAPI.GetClassName(hWnd, strbWindowClassName, strbWindowClassName.Capacity);
            WinAPI.GetWindowText(hWnd, strbWindowTitle, strbWindowTitle.Capacity);

            #endregion

            if ((strbWindowClassName.ToString().Equals("c/side subform", StringComparison.CurrentCultureIgnoreCase))
                || (strbWindowClassName.ToString().Equals("c/side form", StringComparison.CurrentCultureIgnoreCase)))
            {
                if (strbWindowTitle.ToString().IndexOf("c/al", StringComparison.CurrentCultureIgnoreCase) != -1)
                {
                    return isDynamicsNAVProcess(hWnd);
                }
            }
            return false;
        }

        /// <summary>
        /// Loads an object from an XML file
        /// </summary>
        /// <param name="configuration">Object to load into (Will be changed)</param>
        /// <param name="filename">File to load from</param>
        /// <returns>Succeded?</returns>
        public static Boolean LoadXmlConfiguration(ref object configuration, string filename)
        {
            if (configuration == null) throw new InvalidOperationException("Parameter configuration is null. Please specify the object to load the data into.");
            if (filename == null | filename == "") throw new InvalidOperationException("Parameter filename is null. Please specify the filename to load the data from.");

            XmlSerializer settingsSerializer = new XmlSerializer(configuration.GetType());

            if (File.Exists(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + Path.DirectorySeparatorChar.ToString() + Application.CompanyName + Path.DirectorySeparatorChar.ToString() + Application.ProductName + Path.DirectorySeparatorChar.ToString() + filename))
            {
                using (FileStream settingsReader = new FileStream(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + Path.DirectorySeparatorChar.ToString() + Application.CompanyName + Path.DirectorySeparatorChar.ToString() + Application.ProductName + Path.DirectorySeparatorChar.ToString() + filename, FileMode.Open))
                {
                    try
                    {
                        configuration = settingsSerializer.Deserialize(settingsReader);
                    }
                    catch
                    {
                        return (false);
                    }
                }
                return (true);
            }
            return false;
        }

        /// <summary>
        /// Saves an object to an XML file
        /// </summary>
        /// <param name="configuration">Object to save</param>
        /// <param name="filename">File to save to</param>
        public static void SaveXmlConfiguration(object configuration, string filename)
        {
            if (configuration == null) throw new InvalidOperationException("Parameter configuration is null. Please specify the object to load the data into.");
            if (filename == null | filename == "") throw new InvalidOperationException("Parameter filename is null. Please specify the filename to load the data from.");

            XmlSerializer settingsSerializer = new XmlSerializer(configuration.GetType());

            using (StreamWriter writer = new StreamWriter(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + Path.DirectorySeparatorChar.ToString() + Application.CompanyName + Path.DirectorySeparatorChar.ToString() + Application.ProductName + Path.DirectorySeparatorChar.ToString() + filename))
            {
                settingsSerializer.Serialize(writer, configuration);
            }
        }

        /// <summary>
        /// Waits for Keyboard
        /// </summary>
        public static void WaitForKeyboard()
        {
            while (!Keyboard.AreModifiersUp) SendKeys.Flush();
        }

        /// <summary>
        /// Sends a sequence of keys to the target window without waiting
        /// </summary>
        /// <param name="keys">Keys</param>
        public static void SendKeysNoWait(string keys)
        {
            SendKeysAndWait(keys, 0);
        }
        /// <summary>
        /// Sends a sequence of keys to the target window. And waits
        /// </summary>
        /// <param name="keys">Keys</param>
        public static void SendKeysAndWait(string keys)
        {
            SendKeysAndWait(keys, 100);
        }
        public static void SendKeysAndWait(string keys, int wait)
        {
            WaitForKeyboard();
            SendKeys.SendWait(keys);
            FlushKeys(wait);
        }

        /// <summary>
        /// Flushes the send keys and waits
        /// </summary>
        public static void FlushKeys()
        {
            FlushKeys(100);
        }
        public static void FlushKeys(int wait)
        {
            SendKeys.Flush();
            if ((Environment.OSVersion.Version.Major < 6) || (wait > 0))
            {
                System.Threading.Thread.Sleep(wait);
            }
        }


        #endregion

        #region Hotkey Settings Execute Script

        public static void ExecuteScript(IHotkey hotkeySetting, IntPtr calWindow)
        {
            #region Initialize variables
            IntPtr hWindow = calWindow;
            calWindow = WinAPI.GetWindow(calWindow, (int)UnmanagedConstants.GetWindow_Cmd.GW_HWNDNEXT);
            #endregion

            // Activate target window
            WinAPI.SetForegroundWindow(hWindow);
            WinAPI.SetActiveWindow(hWindow);
            WinAPI.BringWindowToTop(hWindow);
            WinAPI.SetFocus(hWindow);

            FlushKeys();

            // Lock Window for changes (speeds up and prevents flicker)
            WinAPI.LockWindowUpdate(hWindow);

            try
            {

                string[] keys = ((ScriptSetting)hotkeySetting).Code.Split(new string[] { Convert.ToChar(13).ToString() + Convert.ToChar(10).ToString() }, StringSplitOptions.None);
                foreach (string key in keys)
                {
                    WaitForKeyboard();

                    SendKeysAndWait(key);
                }
                FlushKeys();
            }
            finally
            {
                // Unlock Window for changes
                WinAPI.LockWindowUpdate(IntPtr.Zero);

            }
        }

        #endregion

        #region Image Editing

        /// <summary>
        /// Gets a grayscale version of an image
        /// </summary>
        /// <param name="original">Original image</param>
        /// <returns>Grayscale image</returns>
        public static System.Drawing.Bitmap ToGrayscale(System.Drawing.Bitmap original)
        {
            System.Drawing.Bitmap newBitmap = new System.Drawing.Bitmap(original.Width, original.Height);
            System.Drawing.Graphics g = System.Drawing.Graphics.FromImage(newBitmap);
            ColorMatrix colorMatrix = new ColorMatrix(new float[][]										  
														{
															new float[] {.3f, .3f, .3f, 0, 0},
															new float[] {.59f, .59f, .59f, 0, 0},
															new float[] {.11f, .11f, .11f, 0, 0},
															new float[] {0, 0, 0, 1, 0},
															new float[] {0, 0, 0, 0, 1}
														});
            ImageAttributes imgattr = new ImageAttributes();
            imgattr.SetColorMatrix(colorMatrix);
            g.DrawImage(original, new Rectangle(0, 0, original.Width, original.Height), 0, 0, original.Width, original.Height, System.Drawing.GraphicsUnit.Pixel, imgattr);
            g.Dispose();
            imgattr.Dispose();
            return newBitmap;
        }

        #endregion

    }
}
