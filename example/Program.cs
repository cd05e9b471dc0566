/*
 * Runs a method from the command line. It parses the task file with System.Text.Json and converts
 * it into plain dictionaries, lists and doubles through ToParsed. It then picks a reader by method
 * name, and in each branch Read must succeed before GetResult, and Evaluate must run before the
 * sorted strategies are asked for. Only the "Ranking" relevant data is printed, through JsonWriter
 * with the simple formatter. The exit code is 2 for a usage error, 1 when the reader reports
 * errors to stderr, and 0 on success.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text.Json;
using TELLARA.Electre1;
using TELLARA.Json;
using TELLARA.Readers;
using TELLARA.Topsis;
using TELLARA.UFA;

namespace TELLARA.Example
{
	/// <summary>
	/// Runs a task file through a method and prints the ranking as JSON:
	/// dotnet run --project example -- &lt;ufa|topsis|electre1&gt; &lt;task file&gt;
	/// </summary>
	public static class Program
	{
		public static int Main(string[] args)
		{
			const string usage = "usage: dotnet run --project example -- <ufa|topsis|electre1> <task file>";
			if (args.Length != 2)
			{
				Console.Error.WriteLine(usage);
				return 2;
			}
			IDictionary<string, object> task;
			// The conversion runs inside the using block because JsonElement values are valid only
			// while their JsonDocument is undisposed. The cast throws InvalidCastException when
			// the root is not a JSON object.
			using (JsonDocument document = JsonDocument.Parse(File.ReadAllText(args[1])))
				task = (IDictionary<string, object>)ToParsed(document.RootElement);

			object ranking;
			// The method name is matched case-insensitively, so "TOPSIS" selects the same branch
			// as "topsis".
			switch (args[0].ToLowerInvariant())
			{
				case "ufa":
				{
					var reader = new MCDAUFAJsonReader(task);
					if (!reader.Read())
						return Fail(reader);
					UFAMethod ufa = reader.GetResult();
					ufa.Evaluate();
					ranking = ufa.GetStrategiesSortedByTotalUtility().RelevantData("Ranking");
					break;
				}
				case "topsis":
				{
					var reader = new TELLARATopsisJsonReader(task);
					if (!reader.Read())
						return Fail(reader);
					TopsisMethod topsis = reader.GetResult();
					topsis.Evaluate();
					ranking = topsis.GetStrategiesSortedByFractionalBasalDistance().RelevantData("Ranking");
					break;
				}
				case "electre1":
				{
					var reader = new TELLARAElectre1JsonReader(task);
					if (!reader.Read())
						return Fail(reader);
					Electre1Method electre = reader.GetResult();
					electre.Evaluate();
					ranking = electre.GetStrategiesSortedByOutrankedStrategies().RelevantData("Ranking");
					break;
				}
				default:
					Console.Error.WriteLine(usage);
					return 2;
			}
			Console.WriteLine(new JsonWriter(new JsonSimpleFormatter()).Write(ranking));
			return 0;
		}

		private static int Fail(TELLARAReaderBase reader)
		{
			Console.Error.Write(reader.ErrorsToText());
			return 1;
		}

		/// <summary>
		/// Gives the shape the readers take: objects as Dictionary&lt;string, object&gt;, arrays as
		/// List&lt;object&gt;, every number as a double, strings, true/false and null.
		/// </summary>
		private static object ToParsed(JsonElement element)
		{
			switch (element.ValueKind)
			{
				case JsonValueKind.Object:
					var map = new Dictionary<string, object>();
					foreach (JsonProperty property in element.EnumerateObject())
						map[property.Name] = ToParsed(property.Value);
					return map;
				case JsonValueKind.Array:
					var list = new List<object>();
					foreach (JsonElement item in element.EnumerateArray())
						list.Add(ToParsed(item));
					return list;
				case JsonValueKind.Number:
					return element.GetDouble();
				case JsonValueKind.String:
					return element.GetString();
				case JsonValueKind.True:
					return true;
				case JsonValueKind.False:
					return false;
				// JSON null, and any other kind, becomes null.
				default:
					return null;
			}
		}
	}
}
