/*
 * Re-runs a delegate until it succeeds or a number of attempts is used up, logging each failure as
 * a warning and sleeping between attempts. The short overloads only fill in defaults (60-second
 * interval, 3 attempts, no execution-time allowance, default(T) as the retry value) and forward to
 * the full OnResultOrEx or OnEx. The Action overloads wrap the action in a Func that returns true.
 * OnEx retries only on exceptions, while OnResultOrEx also retries when the result equals
 * retryResult.
 */
namespace Garranix.Classes
{
  using System;
  using System.Collections.Generic;
  using System.Diagnostics;
  using System.Linq;
  using System.Threading;

  public static class Retry
  {
    public static T OnResultOrEx<T>(T retryResult, Func<T> action)
    {
      return OnResultOrEx(60, 3, false, retryResult, action);
    }

    public static T OnResultOrEx<T>(Func<T> action)
    {
      return OnResultOrEx(60, 3, false, default(T), action);
    }

    public static T OnResultOrEx<T>(int retryCount, bool includeExecutionTime, T retryResult, Func<T> action)
    {
      return OnResultOrEx(60, retryCount, includeExecutionTime, retryResult, action);
    }

    public static T OnResultOrEx<T>(int retryIntervalInSeconds, int retryCount, T retryResult, Func<T> action)
    {
      return OnResultOrEx(retryIntervalInSeconds, retryCount, false, retryResult, action);
    }

    public static T OnResultOrEx<T>(int retryCount, T retryResult, Func<T> action)
    {
      return OnResultOrEx(60, retryCount, false, retryResult, action);
    }

    public static T OnResultOrEx<T>(int retryCount, bool includeExecutionTime, Func<T> action)
    {
      return OnResultOrEx(60, retryCount, includeExecutionTime, default(T), action);
    }

    public static T OnResultOrEx<T>(int retryIntervalInSeconds, int retryCount, Func<T> action)
    {
      return OnResultOrEx(retryIntervalInSeconds, retryCount, false, default(T), action);
    }

    public static T OnEx<T>(Func<T> action)
    {
      return OnEx(60, 3, action);
    }

    public static T OnEx<T>(int retryIntervalInSeconds, int retryCount, Func<T> action)
    {
      return OnEx(retryIntervalInSeconds, retryCount, false, action);
    }

    public static T OnEx<T>(int retryCount, bool includeExecutionTime, Func<T> action)
    {
      return OnEx(60, retryCount, includeExecutionTime, action);
    }

    public static T OnEx<T>(int retryCount, Func<T> action)
    {
      return OnEx(60, retryCount, false, action);
    }

    public static void OnEx(int retryCount, Action action)
    {
      OnEx(60, retryCount, false, action);
    }

    public static void OnEx(int retryIntervalInSeconds, int retryCount, Action action)
    {
      OnEx(retryIntervalInSeconds, retryCount, false, action);
    }

    public static void OnEx(int retryIntervalInSeconds, int retryCount, bool includeExecutionTime, Action action)
    {
      OnEx(
        retryIntervalInSeconds,
        retryCount,
        includeExecutionTime,
        () =>
          {
            action();
            // The true is never inspected; it only lets an Action run through the generic OnEx
            // loop.
            return true;
          });
    }

    /// <summary>
    /// retryCount is the total number of attempts, so 3 runs the action at most three times; with
    /// zero or less the loop never runs and default(T) comes back, not retryResult.
    /// </summary>
    public static T OnResultOrEx<T>(int retryIntervalInSeconds, int retryCount, bool includeExecutionTime,
      T retryResult, Func<T> action)
    {
      T actionResult = default (T);
      
      var encounteredExceptions = new List<Exception>();
      var stopwatch = new Stopwatch();
      for (var currentRetry = 0; currentRetry < retryCount; currentRetry++)
      {
        stopwatch.Restart();

        try
        {
          actionResult = action();
          // Static object.Equals handles null, so with the default retryResult a result of null, 0
          // or false starts another attempt, while any other value is returned at once.
          if (!Equals(actionResult, retryResult))
          {
            return actionResult;
          }
        }
        catch (Exception ex)
        {
          TheLog.WriteLine(LogType.Warning, "Exception caught: {0}", ex.Message);
          // Exceptions from all attempts are kept so they can be thrown together at the end.
          encounteredExceptions.Add(ex);
        }

        // After the final attempt there is nothing to wait for, so the retry log line and the
        // sleep are skipped and the loop ends.
        if (currentRetry >= retryCount - 1)
        {
          continue;
        }

        TheLog.WriteLine(LogType.Warning, "Action failed, retrying");

        if (retryIntervalInSeconds != 0)
        {
          if (includeExecutionTime)
          {
            stopwatch.Stop();
            
            // Example: a 60-second interval and an attempt that took 12.7 seconds give 47.3,
            // truncated to a 47-second sleep; an attempt lasting 60 seconds or more retries
            // without sleeping.
            if (stopwatch.Elapsed.TotalSeconds < retryIntervalInSeconds)
            {
              var sleepInSeconds = (int) (retryIntervalInSeconds - stopwatch.Elapsed.TotalSeconds);

              TheLog.WriteLine(LogType.Warning, "Sleeping {0} seconds", sleepInSeconds);

              Thread.Sleep(sleepInSeconds * 1000);
            }
          }
          else
          {
            TheLog.WriteLine(LogType.Warning, "Sleeping {0} seconds", retryIntervalInSeconds);

            Thread.Sleep(retryIntervalInSeconds * 1000);
          }
        }
      }

      // Any exception from any attempt makes the call throw, even if a later attempt ran without
      // one but returned retryResult; the last result is returned only when every attempt returned
      // retryResult without throwing.
      if (encounteredExceptions.Any())
      {
        throw new AggregateException(encounteredExceptions);
      }

      return actionResult;
    }

    /// <summary>
    /// Same attempt loop and waiting rules as OnResultOrEx, but any returned value counts as
    /// success, so only exceptions lead to another attempt.
    /// </summary>
    public static T OnEx<T>(int retryIntervalInSeconds, int retryCount, bool includeExecutionTime, Func<T> action)
    {
      var encounteredExceptions = new List<Exception>();
      var stopwatch = new Stopwatch();
      for (var currentRetry = 0; currentRetry < retryCount; currentRetry++)
      {
        stopwatch.Restart();
        
        try
        {
          return action();
        }
        catch (Exception ex)
        {
          TheLog.WriteLine(LogType.Warning, "Exception caught: {0}", ex.Message);
          encounteredExceptions.Add(ex);
        }

        if (currentRetry >= retryCount - 1)
        {
          continue;
        }

        TheLog.WriteLine(LogType.Warning, "Action failed, retrying");

        if (retryIntervalInSeconds != 0)
        {
          if (includeExecutionTime)
          {
            stopwatch.Stop();
            
            if (stopwatch.Elapsed.TotalSeconds < retryIntervalInSeconds)
            {
              var sleepInSeconds = (int) (retryIntervalInSeconds - stopwatch.Elapsed.TotalSeconds);

              TheLog.WriteLine(LogType.Warning, "Sleeping {0} seconds", sleepInSeconds);

              Thread.Sleep(sleepInSeconds * 1000);
            }
          }
          else
          {
            TheLog.WriteLine(LogType.Warning, "Sleeping {0} seconds", retryIntervalInSeconds);

            Thread.Sleep(retryIntervalInSeconds * 1000);
          }
        }
      }

      // Reached only when every attempt threw; with retryCount of zero or less the
      // AggregateException holds no inner exceptions.
      throw new AggregateException(encounteredExceptions);
    }
  }
}
