using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;

namespace ZALRIRA.ApiClients.Models;

/// <summary>
/// Enum members as snake_case strings, e.g. NPCRedirector is "npc_redirector".
/// </summary>
public class SnakeCaseConverterFactory : JsonStringEnumConverter
{
	public SnakeCaseConverterFactory() : base(JsonNamingPolicy.SnakeCaseLower)
	{
	}
}

/// <summary>
/// Enum members as kebab-case strings, e.g. UnderCoverage is "under-coverage".
/// </summary>
public class KebabCaseConverterFactory : JsonStringEnumConverter
{
	public KebabCaseConverterFactory() : base(JsonNamingPolicy.KebabCaseLower)
	{
	}
}

/// <summary>
/// Enum members as Title Case words, e.g. UnderWarranty is "Under Warranty" and
/// InstantInk_Active is "Instant Ink Active".
/// </summary>
public class TitleCaseConverterFactory : JsonStringEnumConverter
{
	public TitleCaseConverterFactory() : base(new TitleCaseNamingPolicy())
	{
	}

	private sealed class TitleCaseNamingPolicy : JsonNamingPolicy
	{
		public override string ConvertName(string name)
		{
			var sb = new StringBuilder(name.Length + 8);

			for (var i = 0; i < name.Length; i++)
			{
				var c = name[i];

				if (c == '_')
				{
					if (sb.Length > 0 && sb[^1] != ' ')
					{
						sb.Append(' ');
					}

					continue;
				}

				// A new word starts at an upper-case letter that follows a lower-case letter or a
				// digit, or that ends a run of capitals ("HPOne" is "HP One").
				if (char.IsUpper(c) && i > 0 && sb.Length > 0 && sb[^1] != ' ' &&
				    (char.IsLower(name[i - 1]) || char.IsDigit(name[i - 1]) ||
				     (i + 1 < name.Length && char.IsLower(name[i + 1]) && char.IsUpper(name[i - 1]))))
				{
					sb.Append(' ');
				}

				sb.Append(sb.Length == 0 || sb[^1] == ' ' ? char.ToUpperInvariant(c) : c);
			}

			return sb.ToString();
		}
	}
}

/// <summary>
/// Puts the converter factory <typeparamref name="TFactory"/> on the enum <typeparamref name="TEnum"/>,
/// written as [JsonConverter&lt;TEnum, TFactory&gt;].
/// </summary>
[AttributeUsage(AttributeTargets.Enum | AttributeTargets.Property | AttributeTargets.Field, AllowMultiple = false)]
public class JsonConverterAttribute<TEnum, TFactory> : JsonConverterAttribute
	where TEnum : struct, Enum
	where TFactory : JsonConverterFactory, new()
{
	public override JsonConverter? CreateConverter(Type typeToConvert) => new TFactory();
}
