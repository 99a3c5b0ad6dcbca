/*
 * Plain holder for the outcome of a request: error text, parsed dictionary, raw text and a cancel
 * flag.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using App.Net.Social;

namespace App.Net.Social
{
	// Response from request
	public class ResultBase : IResult
	{
		public string Error { get; set; }
		public IDictionary<string, object> ResultDictionary { get; set; }
		public string RawResult { get; set; }
		public bool Cancelled { get; set; }

		public virtual bool IsCompletedSuccess
		{
			get
			{
				// Success means not cancelled and no error text. ResultDictionary and RawResult
				// are not consulted.
				return (!Cancelled && string.IsNullOrEmpty(Error));
			}
		}

		public override string ToString()
		{
			return "IsCompletedSuccess: " + IsCompletedSuccess + " json " + RawResult;
		}
	}
}
