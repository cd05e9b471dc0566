/*
 * Gives every IJsonFormatter hook a virtual default returning an empty string, so a subclass
 * overrides only the hooks it needs and the rest add nothing to the output.
 */
namespace TELLARA.Json
{
	/// <summary>
	/// Abstract, so it is used only through subclasses such as JsonNoFormatter, which overrides
	/// nothing, and JsonSimpleFormatter, which overrides every hook.
	/// </summary>
	public abstract class JsonFormatterAdapter : IJsonFormatter
	{
		#region IJsonFormatter implementation

		public virtual string BeforeArrayOpen(bool isComplex)
		{
			// Returns string.Empty, never null; every default below does the same.
			return string.Empty;
		}

		public virtual string AfterArrayOpen()
		{
			return string.Empty;
		}

		public virtual string BeforeArrayItemsSeparator()
		{
			return string.Empty;
		}

		public virtual string AfterArrayItemsSeparator()
		{
			return string.Empty;
		}

		public virtual string BeforeArrayClose()
		{
			return string.Empty;
		}

		public virtual string AfterArrayClose()
		{
			return string.Empty;
		}

		public virtual string BeforeObjectOpen(bool isComplex)
		{
			return string.Empty;
		}

		public virtual string AfterObjectOpen()
		{
			return string.Empty;
		}

		public virtual string BeforeObjectItemsSeparator()
		{
			return string.Empty;
		}

		public virtual string BeforeKeyValuePair()
		{
			return string.Empty;
		}

		public virtual string BeforeKeyValueCoupler()
		{
			return string.Empty;
		}

		public virtual string AfterKeyValueCoupler()
		{
			return string.Empty;
		}

		public virtual string AfterKeyValuePair()
		{
			return string.Empty;
		}

		public virtual string AfterObjectItemsSeparator()
		{
			return string.Empty;
		}

		public virtual string BeforeObjectClose()
		{
			return string.Empty;
		}

		public virtual string AfterObjectClose()
		{
			return string.Empty;
		}
		#endregion
	}
}
