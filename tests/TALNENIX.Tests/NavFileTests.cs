using System;
using System.IO;
using System.Linq;
using System.Text;
using TALNENIX.Management;
using Xunit;

namespace TALNENIX.Tests
{
    public class NavFileTests
    {
        // One object line of a .fob header: 79 characters, a line break, 80 characters (161 bytes)
        static byte[] FobRecord(string type, int id, string name, string date, string time, int size, string version)
        {
            string line = type.PadRight(10) + id.ToString().PadLeft(10) + " " + name.PadRight(33) + " " + date.PadRight(14) + " "
                          + time.PadRight(18) + " " + size.ToString().PadLeft(10) + " " + version;
            line = line.PadRight(157) + "\r\n";
            string record = line.Substring(0, 79) + "\r\n" + line.Substring(79);
            return Encoding.UTF8.GetBytes(record);
        }

        static byte[] Terminator(int length)
        {
            byte[] end = new byte[length];
            end[0] = 26;
            end[1] = 26;
            return end;
        }

        [Fact]
        public void ObjectFileIsReadIntoNavObjects()
        {
            byte[] content = FobRecord("Table", 18, "Customer", "2015-01-02", "12:30:00", 4500, "NAVW18.00")
                .Concat(FobRecord("Codeunit", 80, "Sales-Post", "2016-03-04", "08:00:00", 9000, "NAVW19.00"))
                .Concat(Terminator(161)).Concat(Encoding.UTF8.GetBytes("binary object data")).ToArray();
            string file = TestHome.TempFile("objects.fob", content);

            NavObject[] objects = FileHelper.ObjectTextToObjects(FileHelper.LoadObjectFile(file));

            Assert.Equal(2, objects.Length);
            Assert.Equal(NavObjectType.Table, objects[0].ObjectType);
            Assert.Equal(18, objects[0].Id);
            Assert.Equal("Customer", objects[0].Name);
            Assert.Equal(new DateTime(2015, 1, 2, 12, 30, 0), objects[0].DateAndTime);
            Assert.Equal(4500, objects[0].BlobSize);
            Assert.Equal("NAVW18.00", objects[0].VersionInfo);
            Assert.Equal(NavObjectType.Codeunit, objects[1].ObjectType);
            Assert.Equal("Sales-Post", objects[1].Name);
        }

        [Fact]
        public void LicenceFileTextEndsAtTheBinaryMarker()
        {
            byte[] marker = { 26, 4, 255, 13, 16, 8, 27, 64 };
            byte[] content = Encoding.UTF8.GetBytes("Licence for CRONUS\r\nGranules: 100")
                .Concat(marker).Concat(new byte[] { 1, 2, 3, 4, 5, 6, 7, 8 }).ToArray();

            string text = FileHelper.LoadLicenseFile(TestHome.TempFile("cronus.flf", content));

            Assert.Equal("Licence for CRONUS\r\nGranules: 100", text);
        }

        [Fact]
        public void BackupFileReadsShortAndLongRecords()
        {
            string shortLine = "Company".PadRight(52) + "\r\n" + "CRONUS".PadRight(52) + "\r\n";
            byte[] content = Encoding.UTF8.GetBytes(shortLine)
                .Concat(FobRecord("Table", 3, "Payment Terms", "2015-01-02", "12:00:00", 100, "NAVW18.00"))
                .Concat(Terminator(108)).ToArray();

            string text = FileHelper.LoadBackupFile(TestHome.TempFile("backup.fbk", content));

            string[] lines = text.Split('\n');
            Assert.StartsWith("Company", lines[0]);
            Assert.Contains("CRONUS", lines[0]);
            NavObject table = NavObject.FromFobString(lines[1]);
            Assert.Equal("Payment Terms", table.Name);
        }

        static NavObject Object(int id, DateTime date, string version = "V1")
        {
            return new NavObject { ObjectType = NavObjectType.Table, Id = id, Name = "T" + id, DateAndTime = date, BlobSize = 10, VersionInfo = version };
        }

        [Fact]
        public void NavObjectsCompareByDateAndContent()
        {
            DateTime day = new DateTime(2016, 5, 1);
            NavObject left = Object(1, day.AddDays(1));
            NavObject right = Object(1, day);

            Assert.True(left.IsNewer(right));
            Assert.False(left.IsOlder(right));
            Assert.True(right.IsOlder(left));
            Assert.True(left.IsDifferent(right));
            Assert.False(Object(1, day).IsDifferent(Object(1, day)));
            Assert.Equal(Object(1, day).GetHashCode(), Object(1, day.AddDays(1)).GetHashCode());
            Assert.True(Object(1, day).IsDifferent(Object(1, day, "V2")));
            // Unknown dates are neither newer nor older
            Assert.False(Object(1, DateTime.MinValue).IsNewer(right));
            Assert.False(right.IsOlder(Object(1, DateTime.MinValue)));
        }
    }
}
