/*
 * Internal contract returning a string-keyed map of relevant data for a given name.
 */
using System.Collections.Generic;

namespace TELLARA
{
    internal interface INamedRelevantData
    {
        IDictionary<string, object> RelevantData(string dataName);
    }
}
