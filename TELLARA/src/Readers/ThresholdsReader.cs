/*
 * Finds the concordance and discordance thresholds object under any of four keyword aliases and
 * passes it to a ConcordanceDiscordanceThresholdsReader. Read starts from DataPair's null
 * instance, so a missing or non-object entry yields that instance rather than a result from an
 * earlier call.
 */
using System;
using System.Collections.Generic;



namespace TELLARA.Readers
{
   public class ThresholdsReader : TELLARAReaderBase
   {
      private DataPair<double> concordanceDiscordanceThresholds;
      double concordanceThreshold;
      double discordanceThreshold;

      public ThresholdsReader(System.Collections.Generic.IDictionary<string, object> map)
         : base(map) { }

      public override bool Read()
      {
         bool result = true;
         concordanceDiscordanceThresholds = DataPair<double>.GetNullInstance();

         // Clearing the list first means that repeated Read calls search only these four aliases.
         keyWords.Clear();
         keyWords.Add("Thresholds");
         keyWords.Add("Threshold"); // A confusing but still interesting alias of "Thresholds".
         keyWords.Add("Electre1 Thresholds");
         keyWords.Add("Electre1 Threshold");
         object values = getFirstValue();
         if (values == null)
         {
            String errorMessage = (GetType().ToString() + ": Error: Thresholds for Concordance and Discordance not found !!");
            dealWithError(errorMessage);
            result = false;
         }
         else
         {
            if (!(values is IDictionary<string, object>))
            {
               String errorMessage = GetType().ToString() 
						 + ": Error: Thresholds for Concordance and Discordance is not an object;"
                   + Environment.NewLine
							 + "-or-  Thresholds keyword is missing  -or-  Thresholds keyword is misspelled.";
               dealWithError(errorMessage);
               result = false;
            }
            else
            {
               IDictionary<string, object> thresholds = (IDictionary<string, object>)values;
               ConcordanceDiscordanceThresholdsReader r = new ConcordanceDiscordanceThresholdsReader(thresholds);
               if (!r.Read())
               {
                  AppendErrorsFrom(r);
                  result = false;
               }
               // The result is taken even after a failed inner read. In that case it can be a
               // plain null rather than the null instance, because the inner reader builds a pair
               // only when both thresholds are valid numbers.
               concordanceDiscordanceThresholds = r.GetResult();
            }
         }
         return result;
      }

      public DataPair<double> GetResult()
      {
         return concordanceDiscordanceThresholds;
      }

   }
}
