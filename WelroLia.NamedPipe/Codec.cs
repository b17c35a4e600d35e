using System;
using Interfaces;
using Newtonsoft.Json;

namespace WelroLia.NamedPipe
{
    /// <summary>
    /// Turns pipe messages into one line of text and back. A line carries the message type, the
    /// reference id the reply is matched by, and the message as JSON.
    /// </summary>
    public class Codec
    {
        /// <summary>
        /// The line written to the pipe for one message.
        /// </summary>
        private class Envelope : INamedPipePayload
        {
            public string ReferenceId { get; set; }

            public string TypeName { get; set; }

            public string Data { get; set; }

            [JsonIgnore]
            public Type DataObjectType => TypeName == null ? null : Type.GetType(TypeName);
        }

        public string Encode(object message, string referenceId)
        {
            var envelope = new Envelope
            {
                ReferenceId = referenceId,
                TypeName = message.GetType().AssemblyQualifiedName,
                Data = JsonConvert.SerializeObject(message)
            };

            return JsonConvert.SerializeObject(envelope, Formatting.None);
        }

        public INamedPipePayload Read(string line)
        {
            return JsonConvert.DeserializeObject<Envelope>(line);
        }

        public T Decode<T>(INamedPipePayload payload)
        {
            return JsonConvert.DeserializeObject<T>(payload.Data);
        }
    }
}
