/*
 * Declares option enums for client mode, post data form, cookie result form and result form.
 */
namespace IntelligentPlanning
{
  public enum ClientManageMode
  {
    Default,
    CJEncrypt,
  }

  public enum PostDataType
  {
    String,
    Byte,
    FilePath,
  }

  public enum ResultCookieType
  {
    String,
    CookieCollection,
  }

  public enum ResultType
  {
    String,
    Byte,
  }
}
