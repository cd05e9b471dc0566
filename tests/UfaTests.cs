/*
 * ReadCars adds piecewise-linear utility functions to the Cars task and returns the method
 * unevaluated, which ModelTests also uses.
 */
using System.Linq;
using TELLARA.Readers;
using TELLARA.UFA;
using Xunit;

namespace TELLARA.Tests
{
	public class UfaTests
	{
		internal static UFAMethod ReadCars()
		{
			var task = CarsTask.New("UFA");
			// The Values keys are ratings written as strings: Price 20000 maps to 0.5, and below
			// Power 100 maps to 0.8.
			CarsTask.Criterion(task, 0)["Utility Function"] = CarsTask.Object("Type", "PLinear", "Values", CarsTask.Object("20000", 0.5));
			CarsTask.Criterion(task, 1)["Utility Function"] = CarsTask.Object("Type", "PLinear", "Values", CarsTask.Object("100", 0.8));
			var reader = new MCDAUFAJsonReader(task);
			Assert.True(reader.Read(), reader.ErrorsToText());
			return reader.GetResult();
		}

		[Fact]
		public void RanksCarsByTotalUtility()
		{
			UFAMethod ufa = ReadCars();
			ufa.Evaluate();
			var ranking = ufa.GetStrategiesSortedByTotalUtility().Keys;
			Assert.Equal(new[] { "A", "C", "B" }, ranking.Select(s => s.Name));
			Assert.Equal(new int?[] { 1, 2, 3 }, ranking.Select(s => s.RankOrder));
			// These numbers match linear interpolation with 0 at Worst and 1 at Best, weighted 3
			// and 1 over a total of 4. For A, Price 15000 gives 0.75 and Power 100 gives 0.8, so
			// (2.25 + 0.8) / 4 = 0.7625. For C, 0.9 and 0.16 give 0.715, and for B, 0.25 and 0.96
			// give 0.4275.
			Assert.Equal(0.7625, ranking[0].Evaluation, 4);
			Assert.Equal(0.715, ranking[1].Evaluation, 4);
			Assert.Equal(0.4275, ranking[2].Evaluation, 4);
		}
	}
}
