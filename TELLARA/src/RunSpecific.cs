using System;
using System.IO;
using System.Security.Cryptography;

namespace TELLARA
{
   /// <summary>
   /// Gives one run-time ID per instance. It is created lazily and reused until it is reset, so the
   /// result file names of a run share one stamp.
   /// </summary>
   public class RunSpecific 
   {
      private RunTimeID uniqueRunTime = RunTimeID.None;
      private RunTimeID UniqueRunTime
      {
          get
          {
              // RunTimeID.None marks the ID as not yet created.
              if (uniqueRunTime == RunTimeID.None)
                  uniqueRunTime = RunTimeID.New();
              return uniqueRunTime;
          }
      }

      /// <summary>
      /// Resets the unique run time to obtain a different RunTimeID file name.
      /// Useful for loops where a bunch of results must be stored and identified in different runs,
      /// and we don't want to overwrite the result files.
      /// </summary>
      private void ResetUniqueRunTime()
      {
         uniqueRunTime = RunTimeID.None;
         // Reading the property forces a new ID to be created now rather than at first use.
         string  dummy = RunTimeIDFileName;
      }


      /// <summary>
      /// File name string ready for formating the results file name to contain the unique run time ID string
      /// </summary>
      private string RunTimeIDFileName
      {
         get
         {
          DateTime dt = UniqueRunTime.ID;
          // The format is yyyy-MM-dd--HH-mm-ss--fff, for example 2000-01-02--03-04-05--006. The
          // zero padding keeps the names sorted by time.
          string result = 
             dt.Year.ToString().PadLeft(4, '0')+"-"
             + dt.Month.ToString().PadLeft(2, '0')+"-"
             + dt.Day.ToString().PadLeft(2, '0') + "--"

             + dt.Hour.ToString().PadLeft(2, '0') + "-"
             + dt.Minute.ToString().PadLeft(2, '0') + "-"
             + dt.Second.ToString().PadLeft(2, '0') + "--"
             + dt.Millisecond.ToString().PadLeft(3, '0');
             return result;
         }
      }
   }
}
