/*
 * Enum of user marital status values, numbered from single 0 to engaged 4.
 */
namespace FyberPlugin
{
  public enum UserMaritalStatus
  {
    single,
    relationship,
    married,
    divorced,
    engaged
  }
}
