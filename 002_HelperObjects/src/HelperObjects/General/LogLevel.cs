/*
 * Log severities, numbered from Debug at 0 to Message at 3.
 */
namespace TALNENIX.Management
{
  public enum LogLevel
  {
    Debug = 0,
    Error = 1,
    Warning = 2,
    Message = 3,
  }
}
