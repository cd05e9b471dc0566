/*
 * Serializes an object graph to JSON text by dispatching on the runtime type in WriteValue.
 * WriteObject and WriteArray call back into WriteValue for each member or item, and one
 * StringBuilder is threaded through the whole recursion of a single Write call. The writer emits
 * only the punctuation and the escaped strings, while every piece of whitespace around that
 * punctuation comes from the IJsonFormatter hooks. The IsComplex flag passed to the open hooks
 * lets a formatter lay out a container that holds nested containers differently from a flat one.
 */
using System;
using System.Collections;
using System.Globalization;
using System.Text;

namespace TELLARA.Json
{
	/// <summary>
	/// Writes a value as JSON text and asks the formatter for the text at each hook position. An
	/// IDictionary is an object, any other IEnumerable but a string is an array.
	/// </summary>
	public class JsonWriter
	{
		private IJsonFormatter formatter;

		public JsonWriter(IJsonFormatter formatter)
		{
			this.formatter = formatter;
		}

		public string Write(object value)
		{
			StringBuilder text = new StringBuilder();
			WriteValue(text, value);
			return text.ToString();
		}

		private void WriteValue(StringBuilder text, object value)
		{
			// The order of the tests matters: string is checked before IEnumerable because a
			// string is enumerable, and IDictionary before IEnumerable because a dictionary is
			// too. Type codes SByte through Decimal cover the integer and floating types, and the
			// invariant culture writes 0.75 with a dot under any current culture. Anything else,
			// such as a Comment, is written as a quoted string from ToString.
			if (value == null)
				text.Append("null");
			else if (value is string)
				WriteString(text, (string)value);
			else if (value is bool)
				text.Append((bool)value ? "true" : "false");
			else if (value is IDictionary)
				WriteObject(text, (IDictionary)value);
			else if (value is IEnumerable)
				WriteArray(text, (IEnumerable)value);
			else if (Type.GetTypeCode(value.GetType()) >= TypeCode.SByte && Type.GetTypeCode(value.GetType()) <= TypeCode.Decimal)
				text.Append(Convert.ToString(value, CultureInfo.InvariantCulture));
			else
				WriteString(text, value.ToString());
		}

		private void WriteString(StringBuilder text, string value)
		{
			// Backslashes are doubled first so the backslashes added in front of quotes are not
			// doubled again: say "a\b" becomes say \"a\\b\".
			text.Append('"').Append(value.Replace("\\", "\\\\").Replace("\"", "\\\"")).Append('"');
		}

		private void WriteObject(StringBuilder text, IDictionary value)
		{
			// Only the dictionary's direct values decide complexity, and each key is written as a
			// quoted string from its ToString.
			text.Append(formatter.BeforeObjectOpen(IsComplex(value.Values))).Append('{').Append(formatter.AfterObjectOpen());
			// The flag puts a separator only between members, so an empty dictionary yields just
			// the open and close hooks around {}.
			bool first = true;
			foreach (DictionaryEntry member in value)
			{
				if (!first)
					text.Append(formatter.BeforeObjectItemsSeparator()).Append(',').Append(formatter.AfterObjectItemsSeparator());
				first = false;
				text.Append(formatter.BeforeKeyValuePair());
				WriteString(text, member.Key.ToString());
				text.Append(formatter.BeforeKeyValueCoupler()).Append(':').Append(formatter.AfterKeyValueCoupler());
				WriteValue(text, member.Value);
				text.Append(formatter.AfterKeyValuePair());
			}
			text.Append(formatter.BeforeObjectClose()).Append('}').Append(formatter.AfterObjectClose());
		}

		private void WriteArray(StringBuilder text, IEnumerable value)
		{
			// The items are enumerated twice, once by IsComplex and once below, so the source must
			// yield the same items on each pass.
			text.Append(formatter.BeforeArrayOpen(IsComplex(value))).Append('[').Append(formatter.AfterArrayOpen());
			bool first = true;
			foreach (object item in value)
			{
				if (!first)
					text.Append(formatter.BeforeArrayItemsSeparator()).Append(',').Append(formatter.AfterArrayItemsSeparator());
				first = false;
				WriteValue(text, item);
			}
			text.Append(formatter.BeforeArrayClose()).Append(']').Append(formatter.AfterArrayClose());
		}

		/// <summary>
		/// True when one of the container's own values is itself an object or an array.
		/// </summary>
		private static bool IsComplex(IEnumerable values)
		{
			foreach (object item in values)
			{
				// A dictionary is IEnumerable, so it also counts as complex.
				if (item is IEnumerable && !(item is string))
					return true;
			}
			return false;
		}
	}
}
