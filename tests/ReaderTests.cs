using TELLARA.Readers;
using Xunit;

namespace TELLARA.Tests
{
	public class ReaderTests
	{
		[Fact]
		public void TaskForAnotherMethodFailsWithTaskMethodReadersMessage()
		{
			var reader = new MCDAUFAJsonReader(CarsTask.New("Topsis"));
			Assert.False(reader.Read());
			Assert.Contains(reader.GetErrors(), e => e.StartsWith("TELLARA.Readers.TaskMethodReader: Error: TELLARA Method name is not one of the expected"));
		}
	}
}
