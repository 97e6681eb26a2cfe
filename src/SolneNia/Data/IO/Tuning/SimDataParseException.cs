/*
 * Exception for a failed SimData parse, carrying the SimData type, the value text and the resource
 * key involved.
 */
using System;
using System.Runtime.Serialization;
using SolneNia.Data.IO.Core;

namespace SolneNia.Data.IO.Tuning {
    [Serializable]
    internal class SimDataParseException : Exception {
        public SimDataType Type => type;

        public string Value => value;

        public IResourceKey Key { get; set; }

        public SimDataParseException() {
        }

        public SimDataParseException(string message) : base(message) {
        }

        /// <summary>
        /// Sets no message, so Message falls back to the base default.
        /// </summary>
        public SimDataParseException(SimDataType type, string value, IResourceKey key) {
            this.type = type;
            this.value = value;
            Key = key;
        }

        public SimDataParseException(string message, Exception innerException) : base(message, innerException) {
        }

        /// <summary>
        /// Restores only base Exception state from serialized data, leaving Type at its default and
        /// Value null.
        /// </summary>
        protected SimDataParseException(SerializationInfo info, StreamingContext context) : base(info, context) {
        }

        private SimDataType type;
        private string value;
    }
}
