/*
 * Describes one NAV object by type, id, name, timestamp, BLOB size, version list and two flags. It
 * is built either from a fixed-column line of FOB text or from a DataRow. Identity is the pair of
 * type and id: Equals, GetHashCode and CompareTo use only those two, so a sorted or hashed
 * collection holds one entry per pair. The Is* methods compare the remaining fields to tell two
 * copies of the same object apart, treating DateTime.MinValue as an unknown time.
 */
namespace TALNENIX.Management
{
    #region Usings
    using System;
    using System.Data;
    #endregion
    public class NavObject : IComparable
    {
        public NavObjectType ObjectType { get; set; }
        public int Id { get; set; }
        public string Name { get; set; }
        public DateTime DateAndTime { get; set; }
        public int BlobSize { get; set; }
        public string VersionInfo { get; set; }
        public bool Modified { get; set; }
        public bool Compiled { get; set; }
        public string ObjectTypeText
        {
            get
            {
                // Unknown here, and 0 in IdText and BlobSizeText below, turn into empty strings,
                // so the object from Empty shows no values.
                if( ObjectType == NavObjectType.Unknown )
                    return "";

                return ObjectType.ToString();
            }
        }

        public string IdText
        {
            get
            {
                if( Id == 0 )
                    return "";

                return Id.ToString();
            }
        }

        public string BlobSizeText
        {
            get
            {
                if( BlobSize == 0 )
                    return "";

                return BlobSize.ToString();
            }
        }

        public static NavObject Empty
        {
            // Each get returns a new instance. Id, BlobSize and DateAndTime keep their defaults,
            // so IdText and BlobSizeText are empty and IsNewer and IsOlder are false against it.
            get
            {
                var item = new NavObject();
                item.ObjectType = NavObjectType.Unknown;
                item.Name = "";
                item.VersionInfo = "";
                return item;
            }
        }

        /// <summary>
        /// Reads fixed columns: type 0–9, id 10–19, name 21–53, date 55–68, time 70–87, size 89–98,
        /// and the version from 100 on. Shorter lines give null. A long line whose fields are not
        /// numbers or a date makes Convert throw. Date and time are parsed with the current
        /// culture.
        /// </summary>
        public static NavObject FromFobString(string text)
        {
            if( text.Length >= 158 )
            {
                var item = new NavObject();
                item.ObjectType = ParseObjectType(text.Substring(0, 10).Trim());
                item.Id = Convert.ToInt32(text.Substring(10, 10).Trim());
                item.Name = text.Substring(21, 33).Trim();
                item.DateAndTime = Convert.ToDateTime(string.Format("{0} {1}", text.Substring(55, 14).Trim(), text.Substring(70, 18).Trim()));
                item.BlobSize = Convert.ToInt32(text.Substring(89, 10).Trim());
                item.VersionInfo = text.Substring(100).Trim();
                return item;
            }
            return null;
        }

        public static NavObject FromDataRow(DataRow row)
        {
            var item = new NavObject();
            item.ObjectType = (NavObjectType)row["Type"];
            item.Id = Convert.ToInt32(row["ID"]);
            item.Name = row["Name"].ToString();
            DateTime objDate = (DateTime)row["Date"];
            DateTime objTime = (DateTime)row["Time"];
            // Date and Time come from separate columns. Only the day of the first and the hour,
            // minute and second of the second are kept, so milliseconds are dropped.
            item.DateAndTime = new DateTime(objDate.Year, objDate.Month, objDate.Day, objTime.Hour, objTime.Minute, objTime.Second);
            item.BlobSize = Convert.ToInt32(row["BLOB Size"]);
            item.VersionInfo = row["Version List"].ToString();
            return item;
        }

        /// <summary>
        /// Matches exactly and case-sensitively; any other text, including an empty type column,
        /// becomes Unknown.
        /// </summary>
        private static NavObjectType ParseObjectType(string p)
        {
            if( p.Equals("Table") )
                return NavObjectType.Table;

            if( p.Equals("Form") )
                return NavObjectType.Form;

            if( p.Equals("Report") )
                return NavObjectType.Report;

            if( p.Equals("Dataport") )
                return NavObjectType.Dataport;

            if( p.Equals("Codeunit") )
                return NavObjectType.Codeunit;

            if( p.Equals("XMLport") )
                return NavObjectType.XMLport;

            if( p.Equals("MenuSuite") )
                return NavObjectType.MenuSuite;

            if( p.Equals("Page") )
                return NavObjectType.Page;

            if( p.Equals("Query") )
                return NavObjectType.Query;

            return NavObjectType.Unknown;
        }
        
        /// <summary>
        /// Serves as a hash function for a particular type. <see cref="M:System.Object.GetHashCode"/> is suitable for use in hashing algorithms and data structures like a hash table. 
        /// </summary>
        /// <returns>
        /// A hash code for the current <see cref="T:System.Object"/>.
        /// </returns>
        public override int GetHashCode()
        {
            // Uses the same two fields as Equals, so equal objects always get the same hash.
            return ObjectType.GetHashCode() ^ Id.GetHashCode();
        }

        public override bool Equals(object obj)
        {
            if( obj is NavObject )
            {
                NavObject tobj = (obj as NavObject);
                return ObjectType == tobj.ObjectType && Id == tobj.Id;
            }
            // Reached only for arguments that are not NavObject, including null. base.Equals then
            // compares references and gives false.
            return base.Equals(obj);
        }

        public int CompareTo(object obj)
        {
            NavObject tobj = (obj as NavObject);
            if( tobj != null )
            {
                if( Equals(tobj) )
                    return 0;

                // Orders first by the numeric enum value of the type, then by id. A null or
                // non-NavObject argument always gives -1.
                if( ObjectType < tobj.ObjectType || (ObjectType == tobj.ObjectType && Id < tobj.Id) )
                    return -1;
                return 1;
            }
            return -1;
        }

        public bool IsNewer(NavObject obj)
        {
            // If either time is DateTime.MinValue the result is false, so IsNewer and IsOlder are
            // both false when a time is missing.
            return this.DateAndTime > obj.DateAndTime &&
                   obj.DateAndTime != DateTime.MinValue && this.DateAndTime != DateTime.MinValue;
        }

        public bool IsOlder(NavObject obj)
        {
            return this.DateAndTime < obj.DateAndTime &&
                   obj.DateAndTime != DateTime.MinValue && this.DateAndTime != DateTime.MinValue;
        }

        public bool IsDifferent(NavObject obj)
        {
            // Two objects count as not different only when Modified and Compiled match and either
            // side is Unknown or key, time, name, version list and BLOB size all match. Example:
            // equal fields but Compiled true against false counts as different, while an Unknown
            // object against any object with the same flags does not.
            return !((ObjectType == NavObjectType.Unknown || obj.ObjectType == NavObjectType.Unknown ||
                      (Equals(obj) && !IsNewer(obj) && !IsOlder(obj) && Name == obj.Name && VersionInfo == obj.VersionInfo
                       && BlobSize == obj.BlobSize))
                     && this.Modified == obj.Modified && this.Compiled == obj.Compiled);
        }
    }
}
