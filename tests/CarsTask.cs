/*
 * Gives the tests a fresh Cars task on every call, so each test can change its copy without
 * affecting the others. Object pairs alternating keys and values into a dictionary, and Criterion
 * fetches a criterion by its position.
 */
using System.Collections.Generic;

namespace TELLARA.Tests
{
	/// <summary>
	/// The Cars task worked out by hand, shaped as parsed JSON: objects, arrays, doubles and strings.
	/// </summary>
	internal static class CarsTask
	{
		internal static Dictionary<string, object> Object(params object[] keysAndValues)
		{
			var result = new Dictionary<string, object>();
			// Keys sit at even positions and values at odd ones. An odd count fails on the missing
			// last value, and a repeated key makes Add throw.
			for (int i = 0; i < keysAndValues.Length; i += 2)
				result.Add((string)keysAndValues[i], keysAndValues[i + 1]);
			return result;
		}

		internal static Dictionary<string, object> New(string method)
		{
			// Price has Worst above Best, so it is minimized, while Power is maximized. The
			// weights 3 and 1 give shares of 0.75 and 0.25 of the total weight of 4.
			return Object(
				"Task", "TELLARA",
				"Name", "Cars",
				"Method", method,
				"Criteria", new List<object> {
					Object("Name", "Price", "Weight", 3.0, "Worst", 30000.0, "Best", 10000.0),
					Object("Name", "Power", "Weight", 1.0, "Worst", 50.0, "Best", 150.0) },
				"Strategies", new List<object> { "A", "B", "C" },
				"Decision matrix", Object(
					"Price", Object("A", 15000.0, "B", 25000.0, "C", 12000.0),
					"Power", Object("A", 100.0, "B", 140.0, "C", 60.0)));
		}

		internal static IDictionary<string, object> Criterion(IDictionary<string, object> task, int index)
		{
			return (IDictionary<string, object>)((IList<object>)task["Criteria"])[index];
		}
	}
}
