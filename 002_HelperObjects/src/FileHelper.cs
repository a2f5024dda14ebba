/*
 * Turns NAV export files into text and splits or joins object text files. The Load* methods read
 * raw bytes in fixed-size blocks up to a two-byte end marker. The To*Text methods then drop bytes
 * from each block, or cut the data at a marker, and decode the rest as UTF-8. ObjectTextToObjects
 * turns each resulting line into a NavObject. SplitFile and JoinFiles work on whole text files
 * through a single-byte code page. CompareDirectories starts the external compare program, and it
 * and SplitFile take names and arguments from SettingsManager.Instance.App.
 */
namespace TALNENIX.Management
{
    #region Usings
    using System;
    using System.Collections.Generic;
    using System.Diagnostics;
    using System.IO;
    using System.Text;
    using System.Windows.Forms;
    #endregion
    public class FileHelper
    {
        #region static Methods

        /// <summary>
        /// Reads the whole file into one buffer and hands it to ToLicenseText, which cuts it at its
        /// marker. File.OpenRead sits before the try, so a missing file throws to the caller;
        /// failures inside the try are shown by ExceptionHandler and give an empty string.
        /// </summary>
        public static string LoadLicenseFile (string fileName)
        {
            string license = "";
            FileStream fs = File.OpenRead (fileName);
            try
            {
                byte[] lic = new byte[fs.Length];
                fs.Read (lic, 0, Convert.ToInt32 (fs.Length));
                fs.Close ();

                license = ToLicenseText (lic);
            }
            catch(Exception ex)
            {
                TALNENIX.Management.ExceptionHandler.ShowException(ex);
            }
            finally
            {
                fs.Close ();
            }

            return license;
        }

        /// <summary>
        /// Copies the file in 161-byte blocks into a memory stream. It stops at end of file or
        /// after the first block that starts with 26,26 or 26,1; that block is still written, and
        /// ToFobText stops at it again. Errors after opening are shown and give an empty string.
        /// </summary>
        public static string LoadObjectFile (string fileName)
        {
            string fob = "";
            FileStream fs = File.OpenRead (fileName);
            try
            {
                MemoryStream ms = new MemoryStream ();
                byte[] buf = new byte[161];
                bool skipNewLine = true;
                while (skipNewLine)
                {
                    int read = fs.Read (buf, 0, buf.Length);
                    if (read == 0)
                        break;
                    // a short last block is padded, not filled with the block before
                    Array.Clear (buf, read, buf.Length - read);
                    ms.Write (buf, 0, buf.Length);

                    skipNewLine = !((buf[0] == 26 && buf[1] == 26) || (buf[0] == 26 && buf[1] == 1));
                }
                fs.Close ();

                ms.Position = 0;
                fob = ToFobText (ms.ToArray ());
            }
            catch(Exception ex)
            {
                TALNENIX.Management.ExceptionHandler.ShowException(ex);
            }
            finally
            {
                fs.Close ();
            }

            return fob;
        }

        /// <summary>
        /// Parses the FOB text into an array of objects
        /// </summary>
        public static NavObject[] ObjectTextToObjects(string objectText)
        {
            // Splits only on \n, so any \r stays at the line end. Lines shorter than 158
            // characters make FromFobString return null and are dropped, while a long line that
            // does not fit the column layout throws out of the whole call.
            string[] lines = objectText.Split(new string[] { "\n" }, StringSplitOptions.None);
            var objects = new List<NavObject>();
            NavObject obj;

            foreach( string line in lines )
            {
                obj = NavObject.FromFobString(line);
                if( obj != null )
                    objects.Add(obj);
            }

            return objects.ToArray();
        }

        /// <summary>
        /// NAV object text files are read and written byte for byte, whatever their code page
        /// </summary>
        static readonly Encoding ObjectTextEncoding = Encoding.GetEncoding(28591);

        /// <summary>
        /// Splits a NAV object text file into one file per object (named by App.JoinSplitFileName with type and id)
        /// in a folder named after the file beside it
        /// </summary>
        public static void SplitFile(string fileName)
        {
            // Example: C:\exp\all.txt gives the folder C:\exp\all. CreateDirectory leaves an
            // existing folder as it is, and object files of the same name in it are overwritten.
            string folder = Path.Combine(Path.GetDirectoryName(Path.GetFullPath(fileName)), Path.GetFileNameWithoutExtension(fileName));
            Directory.CreateDirectory(folder);

            StringBuilder objectText = null;
            string objectFileName = null;
            foreach (string line in File.ReadAllLines(fileName, ObjectTextEncoding))
            {
                if (line.StartsWith("OBJECT "))
                {
                    // A line like "OBJECT Table 18 Customer" yields words[1] = Table and words[2]
                    // = 18 for the name format. An earlier object still open without its closing
                    // brace is dropped unwritten.
                    string[] words = line.Split(' ');
                    objectFileName = string.Format(SettingsManager.Instance.App.JoinSplitFileName, words[1], words[2]);
                    objectText = new StringBuilder();
                }
                // Lines before the first OBJECT line, and lines between a closing brace and the
                // next OBJECT line, belong to no object and are skipped.
                if (objectText == null)
                    continue;

                objectText.Append(line).Append("\r\n");
                // Only a line that is exactly } closes an object, so indented braces inside the
                // object body do not end it.
                if (line == "}")
                {
                    File.WriteAllText(Path.Combine(folder, objectFileName), objectText.ToString(), ObjectTextEncoding);
                    objectText = null;
                }
            }
        }

        /// <summary>
        /// Joins the object text files (*.txt) of a folder into one file in that folder, named after the folder
        /// </summary>
        public static void JoinFiles(string folder)
        {
            // Trimming the trailing separator makes GetFileName return the folder's own name:
            // C:\exp\all\ becomes C:\exp\all, and the output is C:\exp\all\all.txt.
            folder = Path.GetFullPath(folder).TrimEnd(Path.DirectorySeparatorChar);
            string joinedFileName = Path.Combine(folder, Path.GetFileName(folder) + ".txt");
            string[] files = Directory.GetFiles(folder, "*.txt");
            // Sorting fixes the order of the objects in the joined file, whatever order the file
            // system returns them in.
            Array.Sort(files, StringComparer.OrdinalIgnoreCase);

            StringBuilder text = new StringBuilder();
            foreach (string file in files)
                if (file != joinedFileName)
                    text.Append(File.ReadAllText(file, ObjectTextEncoding));
            File.WriteAllText(joinedFileName, text.ToString(), ObjectTextEncoding);
        }

        /// <summary>
        /// Compares two folders with the compare program of the settings (App.Arguments: {0} left, {1} right)
        /// </summary>
        public static void CompareDirectories(string leftFolder, string rightFolder)
        {
            // The folders go into the Arguments template exactly as given, so any quoting for
            // paths with spaces must come from the template.
            Process.Start(SettingsManager.Instance.App.CompareFileName, string.Format(SettingsManager.Instance.App.Arguments, leftFolder, rightFolder));
        }

        /// <summary>
        /// Reads records of 108 bytes. If bytes 106 and 107 of a record are 13 and 10, the record
        /// is complete; otherwise 53 more bytes are read to make a 161-byte record. Like
        /// LoadObjectFile, it stops at end of file or after a record starting with a marker pair.
        /// </summary>
        public static string LoadBackupFile (string fileName)
        {
            string s = "";
            FileStream fs = File.OpenRead (fileName);
            try
            {
                MemoryStream ms = new MemoryStream ();
                byte[] buf = new byte[161];
                bool skipNewLine = true;
                while (skipNewLine)
                {
                    int read = fs.Read (buf, 0, 108);
                    if (read == 0)
                        break;
                    // a record the file ends in is padded, not filled with the record before
                    Array.Clear (buf, read, buf.Length - read);
                    if( buf[106] == 13 && buf[107] == 10 )
                    {
                        ms.Write( buf, 0, 108 );
                    }
                    else
                    {
                        fs.Read( buf, 108, 53 );
                        ms.Write (buf, 0, 161);
                    }

                    skipNewLine = !((buf[0] == 26 && buf[1] == 26) || (buf[0] == 26 && buf[1] == 1));
                }
                fs.Close ();

                ms.Position = 0;
                s = ToBackupText (ms.ToArray ());
            }
            catch(Exception ex)
            {
                TALNENIX.Management.ExceptionHandler.ShowException(ex);
            }
            finally
            {
                fs.Close ();
            }
            return s;
        }

        /// <summary>
        /// Looks for the eight-byte marker and keeps only the bytes before it. A marker found at
        /// index 100 sets length to 99, so 100 bytes are copied. Without a marker the whole array
        /// is kept. An empty array gives an empty string, as does null.
        /// </summary>
        public static string ToLicenseText (byte[] license)
        {
            if (license != null)
            {
                int length = license.Length - 1;
                // The condition i + 7 < Length keeps the eight-byte comparison inside the array.
                for (int i = 0; i + 7 < license.Length; i++)
                {
                    if (license[i] == 26 && license[i + 1] == 4 && license[i + 2] == 255 && license[i + 3] == 13 &&
                        license[i + 4] == 16 && license[i + 5] == 8 && license[i + 6] == 27 && license[i + 7] == 64)
                    {
                        length = i - 1;
                        break;
                    }
                }

                MemoryStream ms = new MemoryStream (license);
                byte[] newLicense = new byte[length + 1];
                ms.Position = 0;
                ms.Read (newLicense, 0, length + 1);
                return ByteArrayToString (newLicense);
            }
            return "";
        }

        /// <summary>
        /// Walks the data in 161-byte blocks and writes bytes 0–78 and 81–160 of each, dropping the
        /// two bytes at offsets 79 and 80. For example, the block at i = 161 yields bytes 161–239
        /// and 242–321. The first block that opens with a marker pair ends the text.
        /// </summary>
        public static string ToFobText (byte[] fob)
        {
            if (fob != null)
            {
                MemoryStream text = new MemoryStream ();
                for (int i = 0; i < fob.Length; i += 161)
                {
                    if ((fob[i] == 26 && fob[i + 1] == 26) || (fob[i] == 26 && fob[i + 1] == 1))
                        break;
                    text.Write (fob, i, 79);
                    text.Write (fob, i + 81, 80);
                }

                return ByteArrayToString (text.ToArray ());
            }
            return "";
        }

        /// <summary>
        /// Handles both record sizes that LoadBackupFile produces. When bytes 52 and 53 of a record
        /// are 13 and 10, it writes 52 bytes, skips that pair, writes 54 more and steps 108.
        /// Otherwise it treats the record like a FOB block and steps 161.
        /// </summary>
        public static string ToBackupText (byte[] backup)
        {
            if (backup != null)
            {
                MemoryStream text = new MemoryStream ();
                int offset = 1;
                for (int i = 0; i < backup.Length; i += offset)
                {
                    if ((backup[i] == 26 && backup[i + 1] == 26) || (backup[i] == 26 && backup[i + 1] == 1))
                        break;

                    if( backup[i + 52] == 13 && backup[i + 53] == 10 )
                    {
                        text.Write (backup, i, 52);
                        text.Write (backup, i + 54, 54);
                        offset = 108;
                    }
                    else
                    {
                        text.Write (backup, i, 79);
                        text.Write (backup, i + 81, 80);
                        offset = 161;
                    }
                }

                return ByteArrayToString (text.ToArray ());
            }
            return "";
        }

        public static byte[] StringToByteArray (string str)
        {
            UTF8Encoding encoding = new UTF8Encoding ();
            return encoding.GetBytes (str);
        }

        /// <summary>
        /// Decodes as UTF-8, unlike the single-byte code page that SplitFile and JoinFiles use.
        /// Bytes that are not valid UTF-8 decode to U+FFFD and do not round-trip.
        /// </summary>
        public static string ByteArrayToString (byte[] bytes)
        {
            UTF8Encoding encoding = new UTF8Encoding ();
            return encoding.GetString (bytes);
        }

        #endregion

    }
}
