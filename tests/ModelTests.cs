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
			var price = (IDictionary<string, object>)reader.GetResult().DecisionMatrix.CriterialRatings("Price").RelevantData()["Price"];
			Assert.Equal(3.0, price["Weight"]);
			Assert.Equal(false, price["Maximizing"]);
		}

		[Fact]
		public void PieceWiseLinearValueAtFractionOfTheWorstBestRange()
		{
			var price = UfaTests.ReadCars().DecisionMatrix.CriteriaSet.findByName("Price");
			Assert.Equal(0.25, price.UtilityFunction.ValueAtFraction(0.25), 10);
		}

		[Fact]
		public void PieceWiseLinearExtrapolatesBeyondALastPointAtRatingOne()
		{
			var uf = new PieceWiseLinearUF(Comparer<double>.Default) { Zero = 0.0, Unit = 5.0 };
			uf.Add(1.0, 0.2);
			Assert.Equal(0.6, uf.ValueAt(3.0), 10);
		}
	}
}
