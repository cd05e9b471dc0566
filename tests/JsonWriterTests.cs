/*
 * Compares JsonWriter output character for character, once with the no-op formatter for compact
 * text and once with the simple formatter for indented text.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using TELLARA.Json;
using Xunit;

namespace TELLARA.Tests
{
	public class JsonWriterTests
	{
		[Fact]
		public void NoFormatterWritesCompactText()
		{
			CultureInfo culture = CultureInfo.CurrentCulture;
			// German culture uses a decimal comma, so the expected "0.75" proves that numbers are
			// written with the invariant culture. The finally block restores the culture so it
			// cannot leak into other tests.
			CultureInfo.CurrentCulture = new CultureInfo("de-DE");
			try
			{
				// The name holds a quote and a backslash to exercise escaping, Rank is an int, and
				// the Comment is expected to come out as its text "note".
				var value = CarsTask.Object("Name", "say \"a\\b\"", "Rank", 1, "Rating", 0.75, "Ok", true, "None", null,
					"List", new List<object> { 2.5, new Comment("note") });
				Assert.Equal("{\"Name\":\"say \\\"a\\\\b\\\"\",\"Rank\":1,\"Rating\":0.75,\"Ok\":true,\"None\":null,\"List\":[2.5,\"note\"]}",
					new JsonWriter(new JsonNoFormatter()).Write(value));
			}
			finally
			{
				CultureInfo.CurrentCulture = culture;
			}
		}

		[Fact]
		public void SimpleFormatterIndentsAnArrayOfObjects()
		{
			var value = CarsTask.Object("Ranking", new List<object> { CarsTask.Object("Name", "C", "Rank", 1), CarsTask.Object("Name", "A", "Rank", 2) });
			string nl = Environment.NewLine;
			// The top-level object holds an array and the array holds objects, so both count as
			// complex and get line breaks and indentation. The inner objects hold only scalars and
			// stay on one line.
			Assert.Equal("{ \"Ranking\" : " + nl + "  [ { \"Name\" : \"C\" , \"Rank\" : 1}" + nl + "  , { \"Name\" : \"A\" , \"Rank\" : 2}" + nl + "  ]" + nl + "}",
				new JsonWriter(new JsonSimpleFormatter()).Write(value));
		}
	}
}
