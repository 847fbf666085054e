/*
 * Runs a delegate and logs any exception it throws as an error instead of letting it propagate,
 * either in full or, with bSimpleLog, only its message.
 */
namespace Garranix.Classes
{
  using System;

  public static class ExceptionHander
  {
    public static T Catch<T>(Func<T> action, T errorValue = default(T), bool bSimpleLog = false)
    {
      try
      {
        return action();
      }
      catch (Exception ex)
      {
        if (!bSimpleLog)
        {
          TheLog.WriteLine(LogType.Error, "{0}", ex);
        }
        else
        {
          TheLog.WriteLine(LogType.Error, "{0}", ex.Message);
        }
        // Without an errorValue this is default(T), such as null or 0, so a caller can't tell a
        // failure from a real result of that value.
        return errorValue;
      }
    }

    public static void Catch(Action action, bool bSimpleLog = false)
    {
      try
      {
        action();
      }
      catch (Exception ex)
      {
        if (!bSimpleLog)
        {
          TheLog.WriteLine(LogType.Error, "{0}", ex);
        }
        else
        {
          TheLog.WriteLine(LogType.Error, "{0}", ex.Message);
        }
      }
    }
  }
}
