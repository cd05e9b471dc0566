/*
 * Checks reader behaviour: a task for the wrong method, criteria given by "Type" instead of a
 * Worst/Best pair, and a missing rating.
 */
using System.Collections.Generic;
using TELLARA.Readers;
using Xunit;

namespace TELLARA.Tests
{
	public class ReaderTests
	{
		[Fact]
		public void TaskForAnotherMethodFailsWithTaskMethodReadersMessage()
		{
			// A Topsis task handed to the UFA reader must make Read return false with the
			// method-name error.
			var reader = new MCDAUFAJsonReader(CarsTask.New("Topsis"));
			Assert.False(reader.Read());
			Assert.Contains(reader.GetErrors(), e => e.StartsWith("TELLARA.Readers.TaskMethodReader: Error: TELLARA Method name is not one of the expected"));
		}

		[Fact]
		public void CriterionTypeSetsTheDirectionWhenNoPairIsGiven()
		{
			var task = CarsTask.New("Topsis");
			// These criteria give no Worst or Best, only a min or max Type. The order stays C, A,
			// B, but the expected distances differ from those with the pairs.
			task["Criteria"] = new List<object> {
				CarsTask.Object("Name", "Price", "Weight", 3.0, "Type", "min"),
				CarsTask.Object("Name", "Power", "Weight", 1.0, "Type", "max") };
			TopsisTests.AssertRanking(TopsisTests.Evaluate(task), new[] { "C", "A", "B" }, new[] { 0.8441, 0.7571, 0.1559 });
		}

		[Fact]
		public void MissingRatingIsReported()
		{
			var task = CarsTask.New("Topsis");
			((IDictionary<string, object>)((IDictionary<string, object>)task["Decision matrix"])["Price"]).Remove("B");
			var reader = new TELLARATopsisJsonReader(task);
			Assert.False(reader.Read());
			Assert.Contains(reader.GetErrors(), e => e.Contains("There is no rating for this Strategy/Criterion pair: B/Price ;"));
		}
	}
}
