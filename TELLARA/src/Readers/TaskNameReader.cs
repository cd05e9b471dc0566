/*
 * Reads the task name stored under the "Name" keyword. A missing or non-string value clears the
 * result to null and returns whatever dealWithError returns; otherwise Read returns true.
 */
using System;
using System.Collections.Generic;

namespace TELLARA.Readers
{
	public class TaskNameReader : TELLARAReaderBase
	{
		private string taskName;
		public TaskNameReader(IDictionary<string, object> map)
			: base(map)
		{
			keyWords.Add("Name");
		}

		public override bool Read()
		{
			object val = getFirstValue();
			if (!(val is string))
			{
				 string errMsg = (GetType().ToString() + ": Error: Task NAME is not a string of characters;"
					 + Environment.NewLine
					 + "-or-  NAME keyword is missing  -or-  NAME keyword is misspelled.");
				taskName = null;

				return dealWithError(errMsg);
			}
			taskName = (string)val;
			return true;
		}		

		public string GetResult()
		{
			return taskName;
		}

	}//class TaskNameReader
}
