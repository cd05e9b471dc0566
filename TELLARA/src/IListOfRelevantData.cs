/*
 * Internal contract for objects that return their relevant data as a list.
 */
using System.Collections.Generic;

namespace TELLARA
{
    internal interface IListOfRelevantData
    {
        IList<object> RelevantDataList();
        }
    }
