/*
 * Object kinds numbered from 0 to 9, plus Unknown as -1.
 */
namespace TALNENIX.Management
{
  public enum NavObjectType
  {
    Unknown = -1,
    TableData = 0,
    Table = 1,
    Form = 2,
    Report = 3,
    Dataport = 4,
    Codeunit = 5,
    XMLport = 6,
    MenuSuite = 7,
    Page = 8,
    Query = 9
  }
}
