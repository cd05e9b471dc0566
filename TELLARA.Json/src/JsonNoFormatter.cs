/*
 * Overrides no hook, so every position gets the adapter's empty string and the output has no added
 * whitespace.
 */
namespace TELLARA.Json
{
	public class JsonNoFormatter : JsonFormatterAdapter
	{
	}
}
