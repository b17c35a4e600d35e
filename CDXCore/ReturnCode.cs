using System;

namespace CDXCore.BaseClasses
{
    /// <summary>
    /// A mapped return code: the code, its description and the code reported to WinDiags.
    /// </summary>
    public class ReturnCode
    {
        public ReturnCode()
        {
        }

        public ReturnCode(string code, string description, string winDiagsCode, string severity, string errorReason, string errorAction)
        {
            Code = code;
            Description = description;
            WinDiagsCode = winDiagsCode;
            Severity = severity;
            ErrorReason = errorReason;
            ErrorAction = errorAction;
        }

        public string Code { get; set; } = string.Empty;

        public string Description { get; set; } = string.Empty;

        public string ErrorDescription { get => Description; set => Description = value; }

        public string WinDiagsCode { get; set; } = string.Empty;

        public string Severity { get; set; } = string.Empty;

        public string ErrorReason { get; set; } = string.Empty;

        public string ErrorAction { get; set; } = string.Empty;

        /// <summary>
        /// -1 when Code is no number.
        /// </summary>
        public int CodeAsInt => int.TryParse(Code, out int value) ? value : -1;

        public override string ToString() => $"{Code} {Description}";
    }

    /// <summary>
    /// Maps message keys to return codes through the translation tables. A table text of the form
    /// "code;winDiagsCode;description" gives all three; otherwise the code is the number at the end
    /// of the key (-1, undefined, when the key ends in none) and the text is the description.
    /// </summary>
    public class CDXResourceMapper : Interfaces.IReturnCodeMapper
    {
        private readonly Interfaces.ITranslationManager translationManager;

        public CDXResourceMapper(Interfaces.ITranslationManager translationManager, DiagnosticModule module)
        {
            this.translationManager = translationManager;
            Module = module;
        }

        public const string UndefinedCode = "-1";

        public DiagnosticModule Module { get; }

        public ReturnCode MapReturnCode(string messageKey)
        {
            messageKey = messageKey ?? string.Empty;
            string text = null;
            try
            {
                text = translationManager?.GetDisplayMessage(messageKey);
            }
            catch (Exception)
            {
                // Missing tables leave the key unmapped.
            }
            if (string.IsNullOrEmpty(text))
            {
                text = messageKey;
            }

            string[] parts = text.Split(';');
            if (parts.Length >= 3 && int.TryParse(parts[0], out _))
            {
                return new ReturnCode(parts[0], parts[2], parts[1], string.Empty, string.Empty, string.Empty);
            }

            string code = TrailingNumber(messageKey);
            return new ReturnCode(code, text, code, string.Empty, string.Empty, string.Empty);
        }

        private static string TrailingNumber(string key)
        {
            int start = key.Length;
            while (start > 0 && char.IsDigit(key[start - 1]))
            {
                start--;
            }
            return start < key.Length ? key.Substring(start) : UndefinedCode;
        }
    }
}
