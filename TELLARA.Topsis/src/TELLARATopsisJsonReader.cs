/*
 * Builds a TopsisMethod task from a dictionary parsed from JSON. It runs a chain of sub-readers
 * over the shared map: task type, name, method, criteria set, strategies set, then the decision
 * matrix. When a reader fails, its errors are appended and the result is marked unparsed, but
 * reading goes on so that errors from later readers are gathered too. A missing key or a malformed
 * item is caught, then rethrown wrapped or logged to Errors, depending on ThrowsExceptions. Call
 * Read before GetResult.
 */
using System;
using System.Collections.Generic;

using TELLARA.Topsis;
using TELLARA.Exceptions;
using TELLARA.Readers;

namespace TELLARA
{
    public class TELLARATopsisJsonReader : TELLARAReaderBase
    {

        /// <summary>
        /// Read creates this field anew each time, so GetResult returns null before the first Read
        /// and a possibly partial task after a failed one.
        /// </summary>
        TopsisMethod task;

        public TELLARATopsisJsonReader(IDictionary<string, object> json) : base(json) { }

        public override bool Read()
        {
            bool isParsed = true;

            task = new TopsisMethod();

            try
            {
                // The type reader's result is not stored; only whether it succeeds affects
                // isParsed.
                TELLARAReaderBase typeReader = new TaskTypeReader(map);
                if (!typeReader.Read())
                {
                    AppendErrorsFrom(typeReader);
                    isParsed = false;
                }

                var taskNameReader = new TaskNameReader(map);
                if (!taskNameReader.Read())
                {
                    AppendErrorsFrom(taskNameReader);
                    isParsed = false;
                }
                else
                {
                    task.TaskName = taskNameReader.GetResult();
                }

                var methodReader = new TaskMethodReader(map);
                if (!methodReader.Read())
                {
                    AppendErrorsFrom(methodReader);
                    isParsed = false;
                }
                else
                {
                    // Only "Topsis" or "Any" is accepted, so a method that reads correctly but has
                    // another name still fails here.
                    var expectedResults = new List<string>(2);
                    expectedResults.Add("Topsis");
                    expectedResults.Add("Any");
                    if (!methodReader.ValidateResult(expectedResults))
                    {
                        AppendErrorsFrom(methodReader);
                        isParsed = false;
                    }
                    else
                    {
                        task.TaskMethod = methodReader.GetResult();
                    }
                }

                // The matrix reader needs both sets, so it runs only if the criteria and
                // strategies readers both succeed.
                bool isMatrixBuildable = true;
                var criteriaSetReader = new CriteriaSetReader(map);
                if (!criteriaSetReader.Read())
                {
                    AppendErrorsFrom(criteriaSetReader);
                    isParsed = false;
                    isMatrixBuildable = false;
                }
                // GetResult is taken even after a failed Read, but cSet is passed on only when
                // isMatrixBuildable is still true.
                var cSet = criteriaSetReader.GetResult();

                var strategiesSetReader = new StrategiesSetReader(map);
                if (!strategiesSetReader.Read())
                {
                    AppendErrorsFrom(strategiesSetReader);
                    isParsed = false;
                    isMatrixBuildable = false;
                }
                var sSet = strategiesSetReader.GetResult();

                if ( isMatrixBuildable ) 
                {
                    var decisionMatrixReader = new DecisionMatrixReader(map, sSet, cSet);
                    if (!decisionMatrixReader.Read())
                    {
                        AppendErrorsFrom(decisionMatrixReader);
                        isParsed = false;
                    }
                    // The matrix reader's result is stored even if its Read failed, with isParsed
                    // already set to false.
                    task.DecisionMatrix = decisionMatrixReader.GetResult();
                }
            }
            catch (KeyNotFoundException e)
            {
                // The message names the missing key and appends the errors collected so far.
                string errMsg = GetType().ToString() + ": Error: TELLARA data keyword missing: " + e.Message + Environment.NewLine + Errors;
                if (ThrowsExceptions)
                {
                    throw new TELLARAMalformedJsonItemException(errMsg, e);
                }
                else
                {
                    Errors.Add(errMsg);
                    isParsed = false;
                }
            }
            catch (TELLARAMalformedJsonItemException e)
            {
                string errMsg = GetType().ToString() + "Error: Fatal: TELLARA Task didn't compile successfully." + Environment.NewLine + Errors;
                if (ThrowsExceptions)
                {
                    throw new TELLARAMalformedJsonItemException(errMsg, e);
                }
                else
                {
                    Errors.Add(errMsg);
                    isParsed = false;
                }
            }

            // This is false if any reader failed or if an exception was logged instead of thrown.
            return isParsed;
        }

        public TopsisMethod GetResult()
        {
            return task;
        }
    }
}
