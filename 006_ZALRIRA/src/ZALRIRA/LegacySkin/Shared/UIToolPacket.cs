/*
 * Pairs a tool packet with an expanded flag, both set by the constructor and writable afterwards
 * through their properties.
 */
using System.Text.Json.Serialization;
using ToolFrameworkPackage;

namespace ZALRIRA.LegacySkin.Shared
{
	public class UIToolPacket : global::Interfaces.IUIToolPacket
	{
		public bool IsExpanded { get; set; }
		public ToolPacket Tool { get; set; }
		public UIToolPacket(bool isExpanded, ToolPacket tool) { 
			IsExpanded = isExpanded;
			Tool = tool;
		}
	}
}
