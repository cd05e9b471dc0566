/*
 * Turns a parsed JSON object, held as a string-to-object map, into model objects. The abstract
 * base holds the map or array, the keywords a subclass looks for, and an error list. Subclasses
 * implement Read, pull values by keyword and report problems through dealWithError, which records
 * the message and then either throws or returns false. StrategiesSetReader looks up Strategies
 * case-insensitively, expects a list of strings, numbers each strategy from 1 in list order, and
 * exposes the set through GetResult.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using TELLARA.Exceptions;

namespace TELLARA.Readers
{
    public abstract class TELLARAReaderBase
    {
       
        protected IDictionary<string, object> map;
        protected IList<object> array;

        /// <summary>
        /// Every constructor sets this to false, so errors are collected and Read returns false
        /// instead of throwing.
        /// </summary>
        private bool throwsExceptions;
        protected bool ThrowsExceptions
        {
            get { return throwsExceptions; }
            set { throwsExceptions = value; }
        }

        /// <summary>
        /// Searched in list order; subclasses add their keywords in the constructor, before Read
        /// runs.
        /// </summary>
        protected IList<string> keyWords = new List<string>();
        protected IList<string> Errors = new List<string>();

        public abstract bool Read();

        public TELLARAReaderBase()
        {
            ThrowsExceptions = false;
        }

        public TELLARAReaderBase(IList<object> array)
            : this()
        {
            this.array = array;
        }

        public TELLARAReaderBase(IDictionary<string, object> map)
            : this()
        {
            this.map = map;
        }

        /// <summary>
        /// Returns false so a caller can end Read with return dealWithError(msg); the message is
        /// recorded even when it then throws.
        /// </summary>
        protected bool dealWithError(string error)
        {
            Errors.Add(error);
            if (ThrowsExceptions)
            {
                throw new TELLARAMalformedJsonItemException(error);
            }
            else
            {
                return false;
            }
        }

        protected void AppendErrorsFrom(TELLARAReaderBase source)
        {
            foreach (string err in source.GetErrors())
            {
                Errors.Add(err);
            }
        }

        public IList<string> GetErrors()
        {
            return this.Errors;
        }

        public string ErrorsToText()
        {
            var msg = new StringBuilder(string.Empty);
            foreach (string s in this.Errors)
            {
                msg.Append(s).Append(Environment.NewLine);
            }
            return msg.ToString();
        }

        /// <summary>
        /// Exact, case-sensitive key lookup; results follow keyword order and missing keywords are
        /// skipped.
        /// </summary>
        protected IList<object> getValues()
        {
            IList<object> results = new List<object>();
            foreach (string key in keyWords)
            {
                if (map.ContainsKey(key))
                {
                    results.Add(map[key]);
                }
            }
            return results;
        }

        protected IList<object> getValuesIgnoreCapitalization()
        {
            // Keys that differ only in case map to the same upper-case key, and Add then throws
            // ArgumentException, for example when both "Strategies" and "STRATEGIES" are present.
            IDictionary<string, object> mapToUpper = new Dictionary<string, object>(map.Count);
            foreach (KeyValuePair<string, object> kvp in map)
            {
                mapToUpper.Add(kvp.Key.ToUpper(), kvp.Value);
            }
            {
                IList<object> results = new List<object>();
                foreach (string key in keyWords)
                {
                    // Each keyword is compared with every upper-cased key; since those keys are
                    // unique, at most one entry matches per keyword.
                    foreach (KeyValuePair<string, object> kvp in mapToUpper)
                    {
                        if (kvp.Key == key.ToUpper())
                        {
                            results.Add(mapToUpper[kvp.Key]);
                        }
                    }
                }
                return results;
            }
        }

        protected object getFirstValue()
        {
            // Uses the case-insensitive lookup, whereas getLastValue uses the case-sensitive one.
            var list = getValuesIgnoreCapitalization();
            if (list == null)
            {
                return null;
            }
            else if (list.Count == 0)
            {
                return null;
            }
            else
            {
                return list[0];
            }
        }

        protected object getLastValue()
        {
            var list = getValues();
            if (list == null)
            {
                return null;
            }
            else if (list.Count == 0)
            {
                return null;
            }
            else
            {
                // The value for the last keyword that matched, in keyword order.
                return list[list.Count - 1];
            }
        }
    }


    public class StrategiesSetReader : TELLARAReaderBase
    {

        private StrategiesSet strategiesSet;

        public StrategiesSetReader(IDictionary<string, object> map) : base(map)
        {
        
            keyWords.Add("Strategies");

        }

        public override bool Read()
        {
            object strategiesValue = getFirstValue();
            string msg;

            // One check covers three cases: a missing keyword (null), a non-list value, and a list
            // of another element type such as List<string>, since only IList<object> passes.
            if (!(strategiesValue is IList<object>))
            {
                msg = GetType().ToString() + ": Error: STRATEGIES is not an array of strings;" + Environment.NewLine +  "-or-  STRATEGIES keyword is missing  -or-  STRATEGIES keyword is misspelled.";
                // Clears the result so GetResult returns null after a failed read.
                strategiesSet = null;
                return dealWithError(msg);
            }

            IList<object> strategies = (IList<object>)strategiesValue;
            
            int nr = 0;
            strategiesSet = new StrategiesSet();
            foreach (object strat in strategies)
            {
                // Counted before the type check, so the error reports the 1-based position; a
                // number as the third entry gives "# 3".
                nr++;
                if (strat is string)
                {
                    var new_strat = new StrategyInSet((string)strat);
                    new_strat.Numeral = nr;
                    strategiesSet.addStrategy(new_strat);

                }
                else
                {
                    msg = GetType().ToString() + ": Error: The name of strategy # " + nr + " is not a valid name.";
                    // One bad entry discards the strategies already added, so a failed Read leaves
                    // no partial set.
                    strategiesSet = null;
                    return dealWithError(msg);
                }
            }
            return true;
        }

        /// <summary>
        /// Gets the read set.
        /// <remaks>
        /// Gets a <see cref="StrategiesSet"/> object after JSON read; also returns the sub-structures 
        /// which may be conatained in the <see cref="StrategyInSet"/> objects.
        /// </remaks>
        /// </summary>
        /// <returns></returns>
        public StrategiesSet GetResult()
        {
            // Null before Read has run or after it has failed.
            return strategiesSet;
        }
    }
}
