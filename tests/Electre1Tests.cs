using System.Linq;
using TELLARA.Electre1;
using TELLARA.Readers;
using Xunit;

namespace TELLARA.Tests
{
	public class Electre1Tests
	{
		[Fact]
		public void RanksCarsByOutrankedStrategies()
		{
			var task = CarsTask.New("Electre1");
			task["Thresholds"] = CarsTask.Object("Concordance", 0.7, "Discordance", 0.5);
			var reader = new TELLARAElectre1JsonReader(task);
			Assert.True(reader.Read(), reader.ErrorsToText());
			Electre1Method electre = reader.GetResult();
			electre.Evaluate();

			Assert.Equal(0.75, electre.GetConcordanceIndicesMatrix()["A"]["B"], 10);
			Assert.Equal(0.004, electre.GetDiscordanceIndicesMatrix()["A"]["B"], 10);
			var ranking = electre.GetStrategiesSortedByOutrankedStrategies().Keys;
			Assert.Equal(new[] { "C", "A", "B" }, ranking.Select(s => s.Name));
			Assert.Equal(new[] { 2, 1, 0 }, ranking.Select(s => s.Evaluation.Outranks));
			Assert.Equal(new[] { 0, 1, 2 }, ranking.Select(s => s.Evaluation.OutrankedBys));
		}
	}
}
