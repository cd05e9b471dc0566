/*
 * Finds the largest and smallest values in a string-keyed vector of doubles, skipping NaN entries.
 * Each method returns NaN when the vector is empty or holds only NaN. For example, {a: 3, b: NaN,
 * c: -1} gives a max of 3 and a min of -1.
 */
using System;
using System.Collections.Generic;

namespace TELLARA
{
   public class TELLARAMath
   {
      public static double findMaxValue(ISKeyValueVector<double> map)
      {
          double result = double.MinValue;
          bool init = true;
          foreach(KeyValuePair<string,double> kvp in map)
          {
              double temp = kvp.Value;
				  if(!Double.IsNaN(temp))
				  {
					 init = false;
					 if (result < temp) result = temp;
				  }
          }//foreach()
			 if(init)
			 {
				 return double.NaN;
			 }
          return result;
      }

      public static double findMinValue(ISKeyValueVector<double> map)
      {
          double result = double.MaxValue;
          bool init = true;
          foreach (KeyValuePair<string, double> kvp in map)
          {
              double temp = kvp.Value;
				  if(!Double.IsNaN(temp))
				  {
					 init = false;
					 if (result > temp) result = temp;
				  }
		    }//foreach()
			 if(init)
			 {
				 return double.NaN;
			 }
		    return result;
      }
   }
}
