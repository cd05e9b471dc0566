/*
 * Declares hooks that each return the text placed before or after an array or object token,
 * separator, key-value pair or coupler; the open hooks take a flag so layout can depend on the
 * container.
 */
namespace TELLARA.Json
{
	public interface IJsonFormatter
	{
		string BeforeArrayOpen(bool isComplex);
		string AfterArrayOpen();
		string BeforeArrayItemsSeparator();
		string AfterArrayItemsSeparator();
		string BeforeArrayClose();
		string AfterArrayClose();

		string BeforeObjectOpen(bool isComplex);
		string AfterObjectOpen();
		string BeforeObjectItemsSeparator();
		string BeforeKeyValuePair();
		string BeforeKeyValueCoupler();
		string AfterKeyValueCoupler();
		string AfterKeyValuePair();
		string AfterObjectItemsSeparator();
		string BeforeObjectClose();
		string AfterObjectClose();
	}
}
