/*
 * Describes a test session: id, link, description, start time, the statuses of its tools, an
 * overall status and the session data.
 */
using System;
using System.Collections.Generic;
using ToolFrameworkPackage;

namespace SureCheck.Models
{
  /// <summary>
  /// Session Model.
  /// </summary>
  public class SessionModel
  {
    public string Id { get; set; }
    public string Url { get; set; }
    public string Description { get; set; }
    public DateTime StartTime { get; set; }
    public IList<ToolStatus> Tests { get; set; }
    public Status Status { get; set; }
    public SessionData SessionData { get; set; }
  }
}
