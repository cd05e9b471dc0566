/*
 * Creates UFAStrategyUtilitySummarizer instances, either bare or preloaded with a utility matrix
 * and criteria weights.
 */
namespace TELLARA.UFA
{
    internal class StrategyUtilitySummarizerFactory
    {
        public StrategyUtilitySummarizerFactory()
        {
        }

        public UFAStrategyUtilitySummarizer GetUFAStrategyUtilitySummarizer()
        {
            return new UFAStrategyUtilitySummarizer();
        }

        public UFAStrategyUtilitySummarizer GetUFAStrategyUtilitySummarizer( UtilityMatrix<double> um, CriteriaWeights cw )
        {
            return new UFAStrategyUtilitySummarizer( um, cw );
        }
    }
}
