/*
 * Internal Strategy subclass whose constructor passes the given name on to Strategy.
 */
namespace TELLARA
{
	internal class TypedVariant<Typ>: Strategy
	{
		public TypedVariant(string name): base(name) { }
		}
	}
