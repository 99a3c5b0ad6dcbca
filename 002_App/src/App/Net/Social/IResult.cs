/*
 * Social network call result: error text, a cancellation flag, raw result text and a string-keyed
 * result dictionary.
 */
using System.Collections.Generic;

namespace App.Net.Social
{
    public interface IResult
    {
        string                       Error { get; }
        IDictionary<string, object>  ResultDictionary { get; }
        string                       RawResult { get; }
        bool                         Cancelled { get; }
    }
}
