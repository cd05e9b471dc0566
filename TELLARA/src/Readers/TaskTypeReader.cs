/*
 * Reads the task type stored under the "Task" keyword and checks it against the accepted names.
 */
using System;
using System.Collections.Generic;

namespace TELLARA.Readers
{
   /// <summary>
   /// Accepts the task type only when it is one of MOO, MCO, TELLARA or MCDM, compared after trimming
   /// and ignoring case.
   /// </summary>
   public class TaskTypeReader : TELLARAReaderBase
   {

      private string taskMCO;
      public TaskTypeReader(IDictionary<string, object> map)
         : base(map)
      {
         keyWords.Add("Task");
      }

      public override bool Read()
      {
         object val = getFirstValue();
         // A missing or non-string value clears the result to null and returns whatever
         // dealWithError returns.
         if (!(val is string))
         {
             string errMsg = (GetType().ToString() + ": Error: TASK is not a string of characters;"
					 + Environment.NewLine
					 + "-or-  TASK keyword is missing  -or-  TASK keyword is misspelled.");
            taskMCO = null;
            return dealWithError(errMsg);
         }
         // The value is stored untrimmed before the check, so " mcdm " passes and GetResult
         // returns " mcdm " as written. A rejected name is still returned as well.
         taskMCO = (string)val;
         // Both sides are upper-cased, so "Mco" matches; the constant side is already upper case.
         if (taskMCO.Trim().ToUpper() != "MOO".ToUpper()
            && taskMCO.Trim().ToUpper() != "MCO".ToUpper()
				&& taskMCO.Trim().ToUpper() != "TELLARA".ToUpper()
				&& taskMCO.Trim().ToUpper() != "MCDM".ToUpper())
         {
             string errMsg = (GetType().ToString() + ": Error: Task is not \"TELLARA\".  It is but must not be \"" + taskMCO + "\".");
            return dealWithError(errMsg);
         }

         return true;
      }

      public string GetResult()
      {
         return taskMCO;
      }

   }//class TaskTypeReader
}
