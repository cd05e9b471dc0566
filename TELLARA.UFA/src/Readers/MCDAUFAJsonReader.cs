/*
 * Builds a UFAMethod task from a parsed JSON dictionary by running a series of sub-readers over
 * the same map: task type, task name, task method, criteria set, strategies set, and then the
 * decision matrix. When a sub-reader fails, its errors are copied into this reader and the outcome
 * becomes false, but reading goes on so one call gathers errors from every part. Only the name,
 * method and decision matrix are stored on the task; the type is only checked. A missing JSON key
 * or a malformed item ends reading early and is either rethrown wrapped or recorded, depending on
 * ThrowsExceptions.
 */
using System;
using System.Collections.Generic;

using TELLARA;
using TELLARA.Exceptions;
using TELLARA.UFA;


namespace TELLARA.Readers
{
    public class MCDAUFAJsonReader : TELLARAReaderBase
    {
        /// <summary>
        /// Created afresh on every Read call and returned by GetResult; before the first Read it is
        /// null.
        /// </summary>
        UFA.UFAMethod task;

        public MCDAUFAJsonReader( IDictionary<string, object> json ) : base( json )
        {        
        }

        public override bool Read()
        {
            // Starts true and is only ever set to false, so any single failing step makes Read
            // return false.
            bool readOutcome = true;
            task = new UFA.UFAMethod();
            try
            {
                // The task type is read only to check it; its result is never stored on the task.
                TELLARAReaderBase taskTypeReader = new TaskTypeReader( this.map );
                if( ! taskTypeReader.Read() )
                {
                    this.AppendErrorsFrom( taskTypeReader );
                    readOutcome = false;
                }
                TaskNameReader taskNameReader = new TaskNameReader( this.map );
                if( ! taskNameReader.Read() )
                {
                    this.AppendErrorsFrom( taskNameReader );
                    readOutcome = false;
                }
                else
                {
                    task.TaskName = taskNameReader.GetResult();
                }

                TaskMethodReader taskMethodReader = new TaskMethodReader( this.map );
                if( !taskMethodReader.Read() )
                {
                    this.AppendErrorsFrom( taskMethodReader );
                    readOutcome = false;
                }
                else 
                {
                    // Either "UFA" or "Any" is accepted as the method; any other value adds the
                    // reader's errors and leaves TaskMethod unset.
                    IList<string> allowedMethods = new List<string>( 1 );
                    allowedMethods.Add( "UFA" );
                    allowedMethods.Add( "Any" );
                    if( !taskMethodReader.ValidateResult( allowedMethods ) )
                    {
                        this.AppendErrorsFrom( taskMethodReader );
                        readOutcome = false;
                    }
                    else
                    {
                        task.TaskMethod = taskMethodReader.GetResult();
                    }
                }

                // Cleared when either the criteria or the strategies fail to read, since the
                // decision matrix reader needs both sets.
                bool dmReadable = true;

                CriteriaSetReader criteriaReader = new CriteriaSetReader( this.map );
                if( !criteriaReader.Read() )
                {
                    this.AppendErrorsFrom( criteriaReader );
                    readOutcome = false;
                    dmReadable = false;
                }
                CriteriaSet cs = criteriaReader.GetResult();

                StrategiesSetReader strategiesReader = new StrategiesSetReader( this.map );
                if( !strategiesReader.Read() )
                {
                    this.AppendErrorsFrom( strategiesReader );
                    readOutcome = false;
                    dmReadable = false;
                }
                StrategiesSet ss = strategiesReader.GetResult();

                if( dmReadable )
                {
                    DecisionMatrixReader dmReader = new DecisionMatrixReader( this.map, ss, cs );
                    if( !dmReader.Read() )
                    {
                        this.AppendErrorsFrom( dmReader );
                        readOutcome = false;
                    }
                    // The matrix result is assigned even when its Read returned false.
                    task.DecisionMatrix = dmReader.GetResult();
                }
            }
            catch( KeyNotFoundException kne )
            {
                // The message ends with the errors gathered before the exception, so earlier
                // sub-reader failures stay in the report.
                string exceptionMessage = this.GetType().ToString() + ": Error: TELLARA data keyword missing: " + kne.Message + System.Environment.NewLine + this.Errors.ToString();
                if( this.ThrowsExceptions )
                {
                    throw new TELLARAMalformedJsonItemException( exceptionMessage, kne );
                }
                else
                {
                    this.Errors.Add( exceptionMessage );
                    readOutcome = false;
                }
            }
            catch( TELLARAMalformedJsonItemException mie )
            {
                string exceptionMessage = this.GetType().ToString() + "Error: Fatal: TELLARA Task didn't compile successfully." + System.Environment.NewLine + this.Errors.ToString();
                if( this.ThrowsExceptions )
                {
                    throw new TELLARAMalformedJsonItemException( exceptionMessage, mie );
                }
                else
                {
                    this.Errors.Add( exceptionMessage );
                    readOutcome = false;
                }            
            }
            return readOutcome;
        }

        public UFAMethod GetResult()
        {
            return task;
        }
    }
}
