/*
 * Creates UFAUtilityMatrixConvertor instances, either bare or bound to a decision matrix and the
 * strategies set whose ratings it converts.
 */
namespace TELLARA.UFA
{
    public class UtilityMatrixConvertorFactory
    {
        public UtilityMatrixConvertorFactory()
        {
        }

        public UFAUtilityMatrixConvertor GetUFAUtilityMatrixConvertor()
        {
            return new UFAUtilityMatrixConvertor();
        }

        public UFAUtilityMatrixConvertor GetUFAUtilityMatrixConvertor( DecisionMatrix<double> dm , StrategiesSet ss )
        {
            return new UFAUtilityMatrixConvertor( dm, ss );
        }
    }
}
