/*
 * Supplies an exception type whose constructors hand the base Exception either a plain message or
 * one built by String.Format, optionally with an inner exception.
 */
using UnityEngine;
using System;
using Game;

namespace App {
    public class ArenaException : Exception {

        public ArenaException(){}
        public ArenaException(string message) : base(message){}
        /// <summary>
        /// A placeholder index beyond args makes String.Format throw FormatException instead.
        /// </summary>
        public ArenaException(string format, params object[] args)
            : base(String.Format(format, args)){}
        
        public ArenaException (string message, Exception innerException)
            : base(message, innerException){}

        public ArenaException (string format, Exception innerException, params object[] args)
            : base(String.Format(format, args), innerException) {}
        
    }
}
