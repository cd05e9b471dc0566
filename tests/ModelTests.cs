/*
 * Checks model details that the ranking tests do not reach: the rating data of a criterion,
 * comments stored under a key other than "Comment", and the piecewise-linear utility function.
 */
using System.Collections.Generic;
using Xunit;

namespace TELLARA.Tests
{
	public class ModelTests
	{
		[Fact]
		public void CriterialRatingsKeepWeightAndDirection()
		{
			var reader = new TELLARATopsisJsonReader(CarsTask.New("Topsis"));
			Assert.True(reader.Read(), reader.ErrorsToText());
			// Price has Worst 30000 above Best 10000, which is why it is expected to be
			// non-maximizing.
			var price = (IDictionary<string, object>)reader.GetResult().DecisionMatrix.CriterialRatings("Price").RelevantData()["Price"];
			Assert.Equal(3.0, price["Weight"]);
			Assert.Equal(false, price["Maximizing"]);
		}

		[Fact]
		public void CommentUnderAnotherKeyIsLeftOutOfTheRelevantData()
		{
			var topsis = TopsisTests.Evaluate(CarsTask.New("Topsis"));
			var price = topsis.DecisionMatrix.CriteriaSet.findByName("Price");
			var best = topsis.GetStrategiesSortedByFractionalBasalDistance().Keys[0];
			// The comments go under "Source", so the relevant data must not grow a "Comment"
			// entry.
			price.AddComment("Source", new Comment("list price"));
			best.AddComment("Source", new Comment("dealer"));
			Assert.False(price.RelevantData().ContainsKey("Comment"));
			Assert.False(best.RelevantData().ContainsKey("Comment"));
		}

		[Fact]
		public void PieceWiseLinearValueAtFractionOfTheWorstBestRange()
		{
			var price = UfaTests.ReadCars().DecisionMatrix.CriteriaSet.findByName("Price");
			// The Price function from ReadCars puts 0.5 at 20000, the midpoint between 30000 and
			// 10000, so a quarter of the way along the range gives 0.25.
			Assert.Equal(0.25, price.UtilityFunction.ValueAtFraction(0.25), 10);
		}

		[Fact]
		public void PieceWiseLinearExtrapolatesBeyondALastPointAtRatingOne()
		{
			// With Zero 0 and a single point at 1.0 valued 0.2, the slope is 0.2 per unit, so the
			// value at 3.0 continues the line to 0.6.
			var uf = new PieceWiseLinearUF(Comparer<double>.Default) { Zero = 0.0, Unit = 5.0 };
			uf.Add(1.0, 0.2);
			Assert.Equal(0.6, uf.ValueAt(3.0), 10);
		}
	}
}
