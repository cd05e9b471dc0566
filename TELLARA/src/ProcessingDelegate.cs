/*
 * Callback type that takes one evaluated strategy with double values and returns nothing.
 */
namespace TELLARA
{
	public delegate void ProcessingDelegate(EvaluatedStrategyInSet<double> es);
	}
