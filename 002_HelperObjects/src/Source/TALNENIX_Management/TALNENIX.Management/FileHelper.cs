namespace TALNENIX.Management
{
    #region Usings
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Text;
    using System.Windows.Forms;
    #endregion
    public class FileHelper
    {
        #region static Methods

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
                    if (fs.Read (buf, 0, buf.Length) == 0)
                        break;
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
                    if (fs.Read (buf, 0, 108) == 0)
                        break;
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

        public static string ToLicenseText (byte[] license)
        {
            if (license != null)
            {
                int length = 0;
                for (int i = 0; i < license.Length; i++)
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

        public static string ToFobText (byte[] fob)
        {
            if (fob != null)
            {
                MemoryStream licence = new MemoryStream ();
                for (int i = 0; i < fob.Length; i += 161)
                {
                    if ((fob[i] == 26 && fob[i + 1] == 26) || (fob[i] == 26 && fob[i + 1] == 1))
                        break;
                    licence.Write (fob, i, 79);
                    licence.Write (fob, i + 81, 80);
                }

                return ByteArrayToString (licence.ToArray ());
            }
            return "";
        }

        public static string ToBackupText (byte[] fob)
        {
            if (fob != null)
            {
                MemoryStream licence = new MemoryStream ();
                int offset = 1;
                for (int i = 0; i < fob.Length; i += offset)
                {
                    if ((fob[i] == 26 && fob[i + 1] == 26) || (fob[i] == 26 && fob[i + 1] == 1))
                        break;

                    if( fob[i + 52] == 13 && fob[i + 53] == 10 )
                    {
                        licence.Write (fob, i, 52);
                        licence.Write (fob, i + 54, 54);
                        offset = 108;
                    }
                    else
                    {
                        licence.Write (fob, i, 79);
                        licence.Write (fob, i + 81, 80);
                        offset = 161;
                    }
                }

                return ByteArrayToString (licence.ToArray ());
            }
            return "";
        }

        public static byte[] StringToByteArray (string str)
        {
            UTF8Encoding encoding = new UTF8Encoding ();
            return encoding.GetBytes (str);
        }

        public static string ByteArrayToString (byte[] bytes)
        {
            UTF8Encoding encoding = new UTF8Encoding ();
            return encoding.GetString (bytes);
        }

        #endregion

    }
}
