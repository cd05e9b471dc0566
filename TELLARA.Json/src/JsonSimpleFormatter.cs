/*
 * Indents JSON by nesting depth and by whether each open container was flagged complex. Each open
 * hook pushes a ComplexityChainMember and raises arrayLevel or objectLevel, and each
 * AfterArrayClose or AfterObjectClose pops the node and lowers its counter again, so calls must be
 * balanced and properly nested. A nested complex container opens on a new line, and its separators
 * and closing token also start new lines one level shallower. Non-complex containers stay on one
 * line with single spaces.
 */
using System;

namespace TELLARA.Json
{
	public class JsonSimpleFormatter : JsonFormatterAdapter
	{
		#region internal class: ComplexityChainMember

		/// <summary>
		/// Stack node holding one open container's complexity flag, with Previous linking to the
		/// enclosing container's node.
		/// </summary>
		internal class ComplexityChainMember
		{
			internal bool IsComplex;

			internal ComplexityChainMember Previous;

			internal ComplexityChainMember(bool isComplex, ComplexityChainMember previous)
			{
				this.IsComplex = isComplex;
				this.Previous = previous;
			}

		}

		#endregion internal class: ComplexityChainMember

		#region fields

		/// <summary>
		/// Root sentinel, flagged complex, with no Previous; a balanced sequence of hooks brings
		/// ccmCurrent back here.
		/// </summary>
		private ComplexityChainMember ccmStart;
		private ComplexityChainMember ccmCurrent;  // this is the currently open Array or Object

		/// <summary>
		/// Counts of arrays and objects opened but not yet closed; the indent is their sum weighted
		/// by the per-level widths.
		/// </summary>
		private int arrayLevel;
		private int objectLevel;
		protected int ArrayIndent = 2;
		protected int ObjectIndent = 2;

		#endregion fields

		#region constructors

		public JsonSimpleFormatter() : base()
		{
			// initialize the complexity chain
			this.ccmStart = new ComplexityChainMember(true, null);
			this.ccmCurrent = this.ccmStart;

			this.arrayLevel = 0;
			this.objectLevel = 0;
			this.ArrayIndent = 2;
			this.ObjectIndent = 2;
		}

		/// <summary>
		/// Chains to the parameterless constructor first, so the stack and counters exist before
		/// the widths are overwritten.
		/// </summary>
		public JsonSimpleFormatter(int arrayIndent, int objectIndent) : this()
		{
			this.ArrayIndent = arrayIndent;
			this.ObjectIndent = objectIndent;
		}

		public JsonSimpleFormatter(int Indent) : this(Indent, Indent)
		{

		}

		#endregion

		#region overrides

		/// <summary>
		/// The node is pushed before the indent is computed, but arrayLevel rises only afterwards,
		/// so the indent reflects the parent depth: a complex array inside one object gets a line
		/// break plus 2*1 = 2 spaces.
		/// </summary>
		public override string BeforeArrayOpen(bool isComplex)
		{
			// hierarchie bookkeeping
			this.ccmCurrent = new ComplexityChainMember(isComplex, this.ccmCurrent);
			string s = string.Empty;
			int indent = 0;

			// At top level, or for a non-complex array, no line break is written and the indent
			// stays 0.
			if ((this.arrayLevel + this.objectLevel != 0) && isComplex)
			{
				// we're continuing within an object or an array
				// so, close the previous line: append the line break
				s += System.Environment.NewLine;
				indent = this.ObjectIndent * this.objectLevel + this.ArrayIndent * this.arrayLevel;
			}
			s += new string(' ', indent);

			// hierarchie bookkeeping
			this.arrayLevel++;

			return s;
		}

		public override string AfterArrayOpen()
		{
			return " ";
		}

		public override string BeforeArrayItemsSeparator()
		{
			bool isComplexValue = this.ccmCurrent.IsComplex;
			string s = string.Empty;

			if ((this.arrayLevel + this.objectLevel != 0) && isComplexValue)
			{
				s += System.Environment.NewLine;
				// Subtracting one removes this array's own level, so the separator lines up with
				// its opening bracket.
				int indent = this.ObjectIndent * this.objectLevel + this.ArrayIndent * (this.arrayLevel - 1);
				s += new string(' ', indent);
			}
			else
			{
				// Items of a non-complex array stay on the current line.
				s += " ";
			}

			return s;
		}

		public override string AfterArrayItemsSeparator()
		{
			// all JsonObject items are by definition connected by ','
			// a compacting formatter outputs no line breaks
			return " "; // compacting
		}

		public override string BeforeArrayClose()
		{
			bool isComplexValue = this.ccmCurrent.IsComplex;
			string s = string.Empty;
			int indent = 0;

			if ((this.arrayLevel + this.objectLevel != 0) && isComplexValue)
			{
				s += System.Environment.NewLine;
				// Same indent as the separators; the pop happens only in AfterArrayClose, so this
				// call must come first.
				indent = this.ObjectIndent * this.objectLevel + this.ArrayIndent * (this.arrayLevel - 1);
			}
			s += new string(' ', indent);

			return s;
		}

		public override string AfterArrayClose()
		{
			// hierarchie bookkeeping
			this.arrayLevel--;
			// Popping past the root sentinel leaves ccmCurrent null, and the next hook that reads
			// IsComplex throws NullReferenceException.
			this.ccmCurrent = this.ccmCurrent.Previous;

			return "";
		}

		public override string BeforeObjectOpen(bool isComplex)
		{
			// hierarchie bookkeeping
			this.ccmCurrent = new ComplexityChainMember(isComplex, this.ccmCurrent);

			// goto the next line:
			string s = string.Empty;
			int indent = 0;
			// Mirrors BeforeArrayOpen: objectLevel rises only after the indent is computed from
			// the parent depth.
			if ((this.arrayLevel + this.objectLevel != 0) && isComplex)
			{
				s += System.Environment.NewLine;
				indent = this.ObjectIndent * this.objectLevel + this.ArrayIndent * this.arrayLevel;
			}

			s += new string(' ', indent);

			// hierarchie bookkeeping
			this.objectLevel++;

			return s;
		}

		public override string AfterObjectOpen()
		{
			return " "; // compacting
		}

		public override string BeforeObjectItemsSeparator()
		{
			bool isComplexValue = this.ccmCurrent.IsComplex;
			string s = string.Empty;

			if ((this.arrayLevel + this.objectLevel != 0) && isComplexValue)
			{
				s += System.Environment.NewLine;
				// Subtracting one discounts this object's own level, so the separator lines up
				// with its opening brace.
				int indent = this.ObjectIndent * (this.objectLevel - 1) + this.ArrayIndent * this.arrayLevel;
				s += new string(' ', indent);
			}
			else
			{
				s += " ";
			}

			return s;
		}

		public override string BeforeKeyValuePair()
		{
			return "";
		}

		public override string BeforeKeyValueCoupler()
		{
			// Together with AfterKeyValueCoupler, this puts one space on each side of the coupler.
			return " "; // compacting
		}

		public override string AfterKeyValueCoupler()
		{
			return " ";
		}

		public override string AfterKeyValuePair()
		{
			return "";
		}

		public override string AfterObjectItemsSeparator()
		{
			// all JsonObject items are by definition connected by ','
			// a compacting formatter outputs no line breaks
			return " "; // compacting
		}

		public override string BeforeObjectClose()
		{
			bool isComplexValue = this.ccmCurrent.IsComplex;
			string s = string.Empty;
			int indent = 0;

			if ((this.arrayLevel + this.objectLevel != 0) && isComplexValue)
			{
				s += System.Environment.NewLine;
				// Same indent as BeforeObjectItemsSeparator; the pop waits for AfterObjectClose.
				indent = this.ObjectIndent * (this.objectLevel - 1) + this.ArrayIndent * this.arrayLevel;
			}

			s += new string(' ', indent);

			return s;
		}

		public override string AfterObjectClose()
		{
			// hierarchie bookkeeping
			this.objectLevel--;
			// Returns to the enclosing container, so later separators use that container's
			// complexity flag.
			this.ccmCurrent = this.ccmCurrent.Previous;

			return "";
		}

		#endregion overrides

	}
}
