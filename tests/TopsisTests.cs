/*
 * Evaluate and AssertRanking are shared with ReaderTests and ModelTests. They read and evaluate a
 * Topsis task, then check the strategy order by name and each evaluation to four decimal places.
 */
using System.Linq;
using TELLARA.Topsis;
using Xunit;

namespace TELLARA.Tests
{
	public class TopsisTests
	{
		internal static TopsisMethod Evaluate(System.Collections.Generic.IDictionary<string, object> task)
		{
			var reader = new TELLARATopsisJsonReader(task);
			Assert.True(reader.Read(), reader.ErrorsToText());
			TopsisMethod topsis = reader.GetResult();
			topsis.Evaluate();
			return topsis;
		}

		internal static void AssertRanking(TopsisMethod topsis, string[] names, double[] distances)
		{
			var ranking = topsis.GetStrategiesSortedByFractionalBasalDistance().Keys;
			Assert.Equal(names, ranking.Select(s => s.Name));
			// Only as many strategies are checked as there are expected distances, starting from
			// the best.
			for (int i = 0; i < distances.Length; i++)
				Assert.Equal(distances[i], ranking[i].Evaluation, 4);
		}

		[Fact]
		public void RanksCarsByFractionalBasalDistance()
		{
			AssertRanking(Evaluate(CarsTask.New("Topsis")), new[] { "C", "A", "B" }, new[] { 0.8427, 0.7428, 0.2747 });
		}
	}
}
