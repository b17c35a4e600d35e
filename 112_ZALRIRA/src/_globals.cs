#pragma warning disable 1591
global using ZALRIRA.ApiClients.BelraRo.Models;
global using System.Globalization;
global using System.Net;
global using System.Reflection;
global using System.Text;
global using System.Text.Json;
global using Microsoft.Extensions.Logging;
global using System.Text.Json.Serialization;
global using System.Runtime.CompilerServices;
#pragma warning restore 1591
