using System.Collections.Generic;
using TELLARA;
using System;

namespace TELLARA.Electre1
{
	public class Electre1Method : Task
	{
		public String TaskName;
		public String TaskMethod;
		public DecisionMatrix<Double> DecisionMatrix;
		public int StrategiesCount {
			get{ return DecisionMatrix.RowsStrategiesCount; } 
		}
		public int CriteriaCount{
			get{ return DecisionMatrix.ColsCriteriaCount; } 
		}
		
		private CriteriaWeights criteriaWeights;
		public CriteriaWeights CriteriaWeights {
			get{ return this.criteriaWeights; }
			set{ this.criteriaWeights = value; }
		}
		
		private ISKeyValueVector<Double> mdrc;
		
		private delegate Double PCFunction(string criterion, string strategy_i, string strategy_j);
		private PCFunction pcFunction;
		
		public IStrategiesPairwiseComparator<Double> StrategiesPairwiseComparator;
		
		private delegate Double WPCFunction(string criterion, string strategy_i, string strategy_j, PCFunction pcf);
		private WPCFunction wpcFunction;
		
		public PWCF StrategiesPairwiseWeightedComparator;
		
		private SSMatrix<Double> ConcordanceIndicesMatrix;
		private SSMatrix<Double> DiscordanceIndicesMatrix;
		/// <summary>
		/// FirstValue is read as the concordance threshold and SecondValue as the discordance
		/// threshold, through the two properties below.
		/// </summary>
		public DataPair<Double> ConcordanceDiscordanceThresholdPair;
		
		public double ConcordanceThreshold {
			get{ return this.ConcordanceDiscordanceThresholdPair.FirstValue; }
		}
		public double DiscordanceThreshold {
			get{ return this.ConcordanceDiscordanceThresholdPair.SecondValue; }
		}
		
		/// <summary>
		/// An entry equal to 1 means the row strategy outranks the column strategy; the ranking
		/// method treats any other value as no outranking.
		/// </summary>
		public SSMatrix<Double> OutrankingGraph;
		
		
		/// <summary>
		/// Order matters: weights are normalized and placed into the weighted comparator before
		/// concordance is calculated, and the graph needs both index matrices.
		/// </summary>
		private void compute ()
		{
			// The per-criterion rating ranges are stored but not passed to any step below.
			this.mdrc = this.MDRC ();
			
			this.normalizedCriteriaWeights ();

			// The same normalized weights object goes both into the weighted comparator and,
			// separately, into the concordance calculator, which sums it directly.
			this.StrategiesPairwiseWeightedComparator.CriteriaWeights = this.criteriaWeights;
			ConcordanceIndicesMatrixCalculatorFactrory cimcf = new ConcordanceIndicesMatrixCalculatorFactrory ();
			ConcordanceIndicesMatrixCalculator cimc = cimcf.GetPairwisePreferenceLevelsCalculator(this.DecisionMatrix, this.StrategiesPairwiseWeightedComparator, this.CriteriaWeights);
			this.ConcordanceIndicesMatrix = cimc.Calculate ();
			
			
			DiscordanceIndicesMatrixCalculatorFactory dfc = new DiscordanceIndicesMatrixCalculatorFactory ();
			// Discordance uses the plain comparator and gets no weights, unlike concordance.
			DiscordanceIndicesMatrixCalculator dmc = dfc.GetDiscordanceIndicesMatrixCalculator (this.DecisionMatrix, this.StrategiesPairwiseComparator);
			this.DiscordanceIndicesMatrix = dmc.Calculate ();
			
			
			OutrankingGraphCalculatorFactory ogcf = new OutrankingGraphCalculatorFactory ();
			OutrankingGraphCalculator ogc = ogcf.GetOutrankingGraphCalculator (this.DecisionMatrix, this.ConcordanceIndicesMatrix, this.DiscordanceIndicesMatrix, ConcordanceDiscordanceThresholdPair);
			
			this.OutrankingGraph = ogc.Calculate();
		}
		
		public void Evaluate ()
		{
			this.compute ();
		}
		
		/// <summary>
		/// Replaces any weights set through the CriteriaWeights property with the normalizer's
		/// output for the matrix's criteria set, so a caller's own weights do not survive Evaluate.
		/// </summary>
		private void normalizedCriteriaWeights ()
		{
			CriteriaWeightsNormalizerFactory cwnf = new CriteriaWeightsNormalizerFactory ();
			CriteriaSet cs = this.DecisionMatrix.CriteriaSet;
				
			CriteriaWeightsNormalizer cwn = cwnf.GetCriteriaWeightsNormalizer(cs);
				
			this.criteriaWeights = cwn.Normalize ();
		}
		
		/// <summary>
		/// Range of ratings for each criterion, max minus min. Example: ratings 2, 7 and 4 give 5;
		/// NaN from either bound propagates.
		/// </summary>
		private ISKeyValueVector<Double> MDRC ()
		{
			// Sized by the criterion count and then filled by criterion name.
			ISKeyValueVector<Double> mdrc = SKeyValueVector<Double>.New (this.CriteriaCount);
			string name;
			RatingsByCriterion<Double> ratingsByCriterion;
			Double val, minVal,maxVal;
		
			foreach (Criterion c in this.DecisionMatrix.CriteriaSet) {
				name = c.Name;
			
				ratingsByCriterion = this.DecisionMatrix.RatingsByCriterion (name);
				
				maxVal = TELLARAMath.findMaxValue(ratingsByCriterion);
				minVal = TELLARAMath.findMinValue(ratingsByCriterion);
				if(Double.IsNaN(maxVal) || Double.IsNaN(minVal)){
					val = Double.NaN;
				}
				else{
					val = maxVal - minVal;
				}
				// Math.Abs leaves NaN unchanged, so a criterion with a NaN bound keeps NaN as its
				// range.
				mdrc [name] = Math.Abs(val);
			}
			return mdrc;
		}

		/// <summary>
		/// Each predicate calls the plain comparator once. A NaN result makes all five return
		/// false, because every comparison with NaN is false.
		/// </summary>
		public bool IsPreferred(string criterion, string strategy_i, string strategy_j){
			double eta = this.StrategiesPairwiseComparator.Compare (criterion, strategy_i, strategy_j);
			return eta > 0;
		}
		public bool IsDispreferred(string criterion, string strategy_i, string strategy_j){
			double eta = this.StrategiesPairwiseComparator.Compare (criterion, strategy_i, strategy_j);
			return eta < 0;
		}
		public bool IsIndifferent(string criterion, string strategy_i, string strategy_j){
			double eta = this.StrategiesPairwiseComparator.Compare (criterion, strategy_i, strategy_j);
			return eta == 0;
		}
		public bool IsPreferredOrIndifferent(string criterion, string strategy_i, string strategy_j){
			double eta = this.StrategiesPairwiseComparator.Compare (criterion, strategy_i, strategy_j);
			return eta >= 0;
		}
		public bool IsDispreferredOrIndifferent(string criterion, string strategy_i, string strategy_j){
			double eta = this.StrategiesPairwiseComparator.Compare (criterion, strategy_i, strategy_j);
			return eta <= 0;
		}
		
		/// <summary>
		/// Counts, for each strategy, every pairing with another strategy and ranks the results in
		/// descending All4Comparer order.
		/// </summary>
		public SortedStrategies<Electre1StrategyEvaluation> GetStrategiesSortedByOutrankedStrategies ()
		{
			//first sort created based on the outrank's number, other evaluation values come after in decreasing order
			IComparer<Electre1StrategyEvaluation> ese1 = new Electre1StrategyEvaluation.All4Comparer();
			IComparer<EvaluatedStrategyInSet<Electre1StrategyEvaluation>> essc = new SortedStrategies<Electre1StrategyEvaluation>.SortedStrategiesComparer<Electre1StrategyEvaluation>(ese1);
			// NewReversed gives the descending order, so the strategy that ranks highest under
			// All4Comparer comes first.
			SortedStrategies<Electre1StrategyEvaluation> ss = SortedStrategies<Electre1StrategyEvaluation>.NewReversed(essc);
			
			string i;
			EvaluatedStrategyInSet<Electre1StrategyEvaluation> essi;
			Electre1StrategyEvaluation eval;
			string j;
			double g_i_j, g_j_i;
			foreach( StrategyInSet s in this.DecisionMatrix.StrategiesSet ){
				i = s.Name;
				// Fresh counters for each strategy keep counts from carrying over between outer
				// iterations.
				essi = new EvaluatedStrategyInSet<Electre1StrategyEvaluation>(s);
				eval = Electre1StrategyEvaluation.NewInitialized();
				foreach( StrategyInSet z in this.DecisionMatrix.StrategiesSet ){
					j = z.Name;
					// Names are compared by value, so self-pairs are skipped and each strategy's
					// four counts sum to the strategy count minus one.
					if(i == j)
						continue;
					
					// Example: with graph[i][j]=1 and graph[j][i]=0, i gains one Outrank. When j
					// is the outer strategy, the same pair gives j one OutrankedBy, so each
					// unordered pair is counted once from each side.
					g_i_j = this.OutrankingGraph[i][j];
					g_j_i = this.OutrankingGraph[j][i];
					
					// Mutual outranking counts as indifference, and neither direction as
					// incomparability.
					if(g_i_j == 1){
						if(g_j_i == 1){
							eval.Indifferences++;
						}
						else{
							eval.Outranks++;
						}
					}
					else{
						if(g_j_i == 1){
							eval.OutrankedBys++;
						}
						else{
							eval.Incomparables++;
						}
					}
				}

				// The evaluation is attached before Add, so the sorted set receives the finished
				// counts.
				essi.Evaluation = eval;
				ss.Add(essi);
			}
			
			return ss;
		}
		/// <summary>
		/// Returns null until Evaluate has run, since the field is assigned only in compute; the
		/// same holds for the discordance getter.
		/// </summary>
		public SSMatrix<Double> GetConcordanceIndicesMatrix ()
		{
			return this.ConcordanceIndicesMatrix;
		}
		
		public SSMatrix<Double> GetDiscordanceIndicesMatrix ()
		{
			return this.DiscordanceIndicesMatrix;
		}
	}
}
