/*
 * Public contract for objects exposing their relevant data as a string-keyed dictionary.
 */
using System.Collections.Generic;

namespace TELLARA
{
    public interface IRelevantData
    {
        IDictionary<string, object> RelevantData();
        }
    }
