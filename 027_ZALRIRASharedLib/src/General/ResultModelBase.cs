/*
 * Generic result wrappers derived from ResultModelBase. One adds a typed record key. The other two
 * add a payload that JSON serialization omits when it is null, and one of those also carries the
 * key.
 */
using System.Text.Json.Serialization;

namespace ZALRIRA.SharedLib.General
{
    public class ResultModelBase<TKey> : ResultModelBase
    {
        public TKey RecordId {get;set;}
    }

    public class ResultModel<T> : ResultModelBase where T : class
    {
        [JsonIgnore(Condition=JsonIgnoreCondition.WhenWritingDefault)]
        public T ReturnObject {get;set;}
    }

    public class ResultModel<T,TKey> : ResultModelBase<TKey> where T : class
    {
        [JsonIgnore(Condition = JsonIgnoreCondition.WhenWritingDefault)]
        public T ReturnObject { get; set; }
    }
}
