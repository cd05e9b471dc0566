namespace TELLARA.UFA
{
    /// <summary>
    /// Class to be used in UFA Method, handled in SRV.
    /// </summary>
    internal class StrategiesUtilities<U> : SKeyValueVector<U>
    {
        protected StrategiesUtilities()
        {
        }
        protected StrategiesUtilities( int capacity ) : base( capacity )
        {
        }

        /// <summary>
        /// Capacity only sizes the vector; entries appear when a key is first assigned.
        /// </summary>
        public static StrategiesUtilities<U> New( int capacity ) {
            StrategiesUtilities<U> sut = new StrategiesUtilities<U>( capacity );
            return sut;
        }
    }
}
