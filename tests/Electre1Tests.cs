using System.Collections.Generic;
using System.Linq;
using TELLARA.Electre1;
using TELLARA.Readers;
using Xunit;

namespace TELLARA.Tests
{
	public class Electre1Tests
	{
		static Electre1Method Evaluate(IDictionary<string, object> task)
		{
			var reader = new TELLARAElectre1JsonReader(task);
			Assert.True(reader.Read(), reader.ErrorsToText());
			Electre1Method electre = reader.GetResult();
			electre.Evaluate();
			return electre;
		}

		[Fact]
		public void RanksCarsByOutrankedStrategies()
		{
			var task = CarsTask.New("Electre1");
			task["Thresholds"] = CarsTask.Object("Concordance", 0.7, "Discordance", 0.5);
			Electre1Method electre = Evaluate(task);

			// A is cheaper than B (15000 against 25000), so only Price, with weight 3 out of 4,
			// supports A over B: 3/4 = 0.75.
			Assert.Equal(0.75, electre.GetConcordanceIndicesMatrix()["A"]["B"], 10);
			Assert.Equal(0.004, electre.GetDiscordanceIndicesMatrix()["A"]["B"], 10);
			var ranking = electre.GetStrategiesSortedByOutrankedStrategies().Keys;
			Assert.Equal(new[] { "C", "A", "B" }, ranking.Select(s => s.Name));
			// The expected counts say that C outranks both other strategies, A outranks only B,
			// and B outranks none, and the outranked-by counts mirror this.
			Assert.Equal(new[] { 2, 1, 0 }, ranking.Select(s => s.Evaluation.Outranks));
			Assert.Equal(new[] { 0, 1, 2 }, ranking.Select(s => s.Evaluation.OutrankedBys));
		}

		[Fact]
		public void TiedCriterionCountsTowardsConcordance()
		{
			var task = CarsTask.New("Electre1");
			task["Thresholds"] = CarsTask.Object("Concordance", 0.7, "Discordance", 0.5);
			((IDictionary<string, object>)((IDictionary<string, object>)task["Decision matrix"])["Power"])["B"] = 100.0;
			Electre1Method electre = Evaluate(task);

			Assert.Equal(1.0, electre.GetConcordanceIndicesMatrix()["A"]["B"], 10);
			Assert.Equal(0.25, electre.GetConcordanceIndicesMatrix()["B"]["A"], 10);
		}
	}
}
