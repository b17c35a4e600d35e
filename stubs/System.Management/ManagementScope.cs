// Stands in for Windows WMI (System.Management): scopes, paths, queries and options.
// Every namespace the program names (root\cimv2, root\wmi, vendor BIOS namespaces, ...) is
// accepted here; a query into a namespace the machine description lacks fails as WMI does.
using System.Globalization;

namespace System.Management
{
    public class ManagementPath
    {
        public ManagementPath()
        {
            Path = string.Empty;
        }

        public ManagementPath(string path)
        {
            Path = path ?? string.Empty;
        }

        public string Path { get; set; }

        // "\\server\root\ns:Class.Key=..." : the namespace is what stands before the colon,
        // without the server part.
        public string NamespacePath
        {
            get
            {
                string text = Path;
                int colon = text.IndexOf(':');
                if (colon >= 0)
                {
                    text = text.Substring(0, colon);
                }
                else if (!text.Contains("\\") && !text.Contains("/"))
                {
                    return string.Empty;
                }
                return WmiNames.StripServer(text);
            }
        }

        public string ClassName
        {
            get
            {
                string text = Path;
                int colon = text.IndexOf(':');
                if (colon >= 0)
                {
                    text = text.Substring(colon + 1);
                }
                else if (text.Contains("\\") || text.Contains("/"))
                {
                    return string.Empty;
                }
                int dot = text.IndexOf('.');
                return dot >= 0 ? text.Substring(0, dot) : text;
            }
        }

        public override string ToString() => Path;
    }

    public abstract class ManagementOptions
    {
        public static readonly TimeSpan InfiniteTimeout = TimeSpan.MaxValue;

        public TimeSpan Timeout { get; set; } = InfiniteTimeout;
    }

    public class ObjectGetOptions : ManagementOptions
    {
        public bool UseAmendedQualifiers { get; set; }
    }

    public class InvokeMethodOptions : ManagementOptions
    {
    }

    public class ConnectionOptions : ManagementOptions
    {
    }

    public class ManagementScope
    {
        public ManagementScope()
        {
            Path = new ManagementPath(WmiNames.DefaultNamespace);
        }

        public ManagementScope(string path) : this(new ManagementPath(path))
        {
        }

        public ManagementScope(string path, ConnectionOptions options) : this(new ManagementPath(path))
        {
        }

        public ManagementScope(ManagementPath path)
        {
            Path = path ?? new ManagementPath(WmiNames.DefaultNamespace);
        }

        public ManagementPath Path { get; set; }

        // Every namespace the program names is taken; what it holds is decided per class.
        public void Connect()
        {
        }
    }

    public abstract class ManagementQuery
    {
        protected ManagementQuery(string query)
        {
            QueryString = query ?? string.Empty;
        }

        public virtual string QueryString { get; set; }
    }

    public class ObjectQuery : ManagementQuery
    {
        public ObjectQuery() : base(string.Empty)
        {
        }

        public ObjectQuery(string query) : base(query)
        {
        }
    }

    public class WqlObjectQuery : ObjectQuery
    {
        public WqlObjectQuery() : base(string.Empty)
        {
        }

        public WqlObjectQuery(string query) : base(query)
        {
        }
    }

    public class SelectQuery : WqlObjectQuery
    {
        // A bare class name is taken as "select * from" that class, as in WMI.
        public SelectQuery(string queryOrClassName)
            : base(IsClassName(queryOrClassName) ? "select * from " + queryOrClassName : queryOrClassName)
        {
        }

        private static bool IsClassName(string text)
        {
            if (string.IsNullOrEmpty(text))
            {
                return false;
            }
            foreach (char c in text)
            {
                if (!char.IsLetterOrDigit(c) && c != '_')
                {
                    return false;
                }
            }
            return true;
        }
    }

    public class EventQuery : ManagementQuery
    {
        public EventQuery() : base(string.Empty)
        {
        }

        public EventQuery(string query) : base(query)
        {
        }
    }

    public class WqlEventQuery : EventQuery
    {
        public WqlEventQuery(string queryOrEventClassName)
            : base(queryOrEventClassName != null && queryOrEventClassName.IndexOf(' ') < 0 && queryOrEventClassName.Length > 0
                ? "select * from " + queryOrEventClassName
                : queryOrEventClassName)
        {
        }

        public WqlEventQuery(string eventClassName, TimeSpan withinInterval, string condition)
            : base("select * from " + eventClassName
                   + " within " + withinInterval.TotalSeconds.ToString(CultureInfo.InvariantCulture)
                   + (string.IsNullOrEmpty(condition) ? string.Empty : " where " + condition))
        {
        }
    }
}
