/*
 * Builds an Electre1Method from a parsed JSON dictionary by running sub-readers in order: task
 * type, name, method, criteria set, strategies set, decision matrix, and thresholds. A failing
 * sub-reader copies its errors in and clears success, but reading continues, so one call gathers
 * as many errors as it can. The decision matrix is read only when both sets were read, since its
 * reader needs them. The comparators are built last from that matrix. Read must run before
 * GetResult.
 */
using System;
using System.Collections.Generic;
using TELLARA.Readers;
using TELLARA.Exceptions;

namespace TELLARA.Readers
{
	public class TELLARAElectre1JsonReader : TELLARAReaderBase
	{
		private TELLARA.Electre1.Electre1Method task;
		
		public TELLARAElectre1JsonReader (IDictionary<string, object> json) : base(json)
		{
		}
		
		public override bool Read()
		{
			bool success = true;


			task = new TELLARA.Electre1.Electre1Method();
			try{
				TELLARAReaderBase tr = new TaskTypeReader (this.map);
				if (!tr.Read()) {
					this.AppendErrorsFrom (tr);
					success = false;
				}
				
				
				TaskNameReader tnr = new TaskNameReader (this.map);
				if (!tnr.Read()) {
					
					this.AppendErrorsFrom (tnr);
					success = false;
				} else {
					this.task.TaskName = tnr.GetResult();
				}
				
				TaskMethodReader tmr = new TaskMethodReader (this.map);
				if (!tmr.Read()) {
					
					this.AppendErrorsFrom (tmr);
					success = false;
				} else {
					// Method values accepted for this task; any other value fails validation and
					// adds the reader's errors.
					IList<string> possibleValue = new List<string>(1);
					possibleValue.Add("Electre1");
					possibleValue.Add("Electre 1");
					possibleValue.Add("Electre I");
					possibleValue.Add("Any");	
					
					if (!tmr.ValidateResult(possibleValue)) {
						this.AppendErrorsFrom (tmr);
						success = false;
					} else {
						this.task.TaskMethod = tmr.GetResult();
					}
				}

				bool criteriaAndStrategiesSetsAreValid = true;
				
				//CriteriaSetReader
				CriteriaSetReader csr = new CriteriaSetReader(this.map);
				if (!csr.Read()) {
					
					this.AppendErrorsFrom (csr);
					success = false;
					criteriaAndStrategiesSetsAreValid = false;
				}
				// GetResult is taken even after a failed read; the sets are passed on only if both
				// reads succeeded.
				TELLARA.CriteriaSet cs = csr.GetResult();
				
				
				//StrategiesSetReader
				StrategiesSetReader ssr = new StrategiesSetReader(this.map);
				if (!ssr.Read()) {
					
					this.AppendErrorsFrom (ssr);
					success = false;
					criteriaAndStrategiesSetsAreValid = false;
				}
				TELLARA.StrategiesSet ss = ssr.GetResult();
				
				
				if (criteriaAndStrategiesSetsAreValid) {
					//	DecisionMatrixReader
					DecisionMatrixReader dmr = new DecisionMatrixReader (this.map, ss, cs);
					if (!dmr.Read()) {
						
						this.AppendErrorsFrom (dmr);
						success = false;
					}
					
					this.task.DecisionMatrix = dmr.GetResult();
				}
				
				
				//ThresholdsReader
				ThresholdsReader thr = new ThresholdsReader(this.map);
				if (!thr.Read()) {
					
					this.AppendErrorsFrom (thr);
					success = false;
				}
				
				
				// Thresholds are stored even if their read failed. The PCF comparator, where ties
				// count as wins, serves discordance, while the weighted comparator wraps the
				// three-way PCF0.
				this.task.ConcordanceDiscordanceThresholdPair = thr.GetResult();
				this.task.StrategiesPairwiseComparator = new TELLARA.Electre1.PCF(this.task.DecisionMatrix);
				this.task.StrategiesPairwiseWeightedComparator = new TELLARA.Electre1.PWCF(new TELLARA.Electre1.PCF0(this.task.DecisionMatrix));
			}
			catch (KeyNotFoundException kex) {

				// A missing key aborts the remaining sub-readers; the message appends the errors
				// gathered so far.
				string msg = this.GetType()+": Error: TELLARA data keyword missing: " + kex.Message+Environment.NewLine+Errors.ToString();
				// When ThrowsExceptions is set the error is rethrown wrapped; otherwise it is
				// recorded and Read returns false.
				if (this.ThrowsExceptions) {
					throw new TELLARAMalformedJsonItemException(msg, kex);
				}
				Errors.Add(msg);
				success = false;
			}
			catch(TELLARAMalformedJsonItemException mcdaex){
				// A malformed item from any sub-reader also aborts reading, and the collected
				// errors are appended to the message.
				string msg = this.GetType()+"Error: Fatal: TELLARA Task didn't compile successfully." + Environment.NewLine + Errors.ToString();
				if (this.ThrowsExceptions) {
					throw new TELLARAMalformedJsonItemException(msg, mcdaex);
				}
				Errors.Add(msg);
				success = false;
			}

			return success;
		}
		
		public TELLARA.Electre1.Electre1Method GetResult ()
		{
			return this.task;
		}
	}
}
