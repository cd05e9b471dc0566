using System.Collections.Generic;

namespace TELLARA.Readers
{
   /// <summary>
   /// Reads the concordance and discordance thresholds, each under its main key or a single alias.
   /// The pair is built only when both are numeric.
   /// </summary>
   public class ConcordanceDiscordanceThresholdsReader : TELLARAReaderBase
   {
      private DataPair<double> concordanceDiscordanceThreshold;

      double concordanceThreshold;
      double discordanceThreshold;

      public ConcordanceDiscordanceThresholdsReader(System.Collections.Generic.IDictionary<string, object> map)
         : base(map)
      {
      }

      public override bool Read()
      {
         /*The reader contract for aliases is not yet known. However, a single alias is the
            most desired functionality.*/
         bool result = true;

         // Look for values by keyword "Concordance" or "Concordance Threshold".
         // Here we start with a clean list to ensure the conformance to the reader's contract.
         keyWords.Clear();
         // The first key found in the list wins, so "Concordance" takes precedence over
         // "Concordance Threshold".
         keyWords.Add("Concordance");
         keyWords.Add("Concordance Threshold");

         object concordance = getFirstValue();
         // A key that is present with a null value is reported the same way as a missing key.
         if (concordance == null)
         {
						 string errorMessage = (GetType().ToString() + ": Error: Concordance Threshold not found !!");
            dealWithError(errorMessage);
            result = false;
         }
         else
         {
            // Only a boxed double passes; an integer literal counts as not a number.
            if (!(concordance is double))
            {
							 string errorMessage = (GetType().ToString() + ": Error: Concordance Threshold is not a number but it must be a number.");
               dealWithError(errorMessage);
               result = false;
            }
            else
            {
               this.concordanceThreshold = (double)concordance;
            }
         }

         // The list is cleared again so the concordance keys are not searched for the discordance
         // value.
         keyWords.Clear();
         keyWords.Add("Discordance");
         keyWords.Add("Discordance Threshold");
         // Interesting: here a clean list is to ensure the conformance to the reader's contract
         // that we want to have a single alias.
         object discordance = getFirstValue();
         if (discordance == null)
         {
						 string errorMessage = (GetType().ToString() + ": Error: Discordance Threshold not found !!");
            dealWithError(errorMessage);
            result = false;
         }
         else
         {
            if (!(discordance is double))
            {
							string errorMessage = (GetType().ToString() + ": Error: Discordance Threshold is not a number but it must be a number.");
               dealWithError(errorMessage);
               result = false;
            }
            else
            {
               this.discordanceThreshold = (double)discordance;
            }
         }


         // Testing values

         if (result)
         {// If we are here, then both thresholds were successfully found
             // On failure the result stays null, since nothing is assigned here.
             this.concordanceDiscordanceThreshold = new DataPair<double>(this.concordanceThreshold, this.discordanceThreshold);
         }

         return result;
      }

      public DataPair<double> GetResult()
      {
         return concordanceDiscordanceThreshold;
      }
   }
}
