using System.Collections.Generic;

namespace Extensions
{
    public enum ValidateType
    {
        Required,
        Length,
        Match
    }

    /// <summary>One rule on one form value.</summary>
    public class ValidateObject
    {
        public string Value { get; set; }
        public string ToMatch { get; set; }
        public string ErrorMessage { get; set; }
        public ValidateType Type { get; set; }
        public int Min { get; set; }
        public int Max { get; set; }
        public bool isPassword { get; set; }

        /// <summary>Set when an existing record is edited: an empty password then keeps the old one.</summary>
        public bool hasQueryString { get; set; }

        /// <summary>The error messages of the rules that fail.</summary>
        public static List<string> Validate(ValidateObject[] list)
        {
            var errors = new List<string>();
            foreach (var rule in list)
            {
                string value = rule.Value ?? string.Empty;
                if (rule.isPassword && rule.hasQueryString && value.Length == 0)
                    continue;
                bool valid = rule.Type == ValidateType.Required ? value.Trim().Length > 0
                           : rule.Type == ValidateType.Length ? value.Length >= rule.Min && value.Length <= rule.Max
                           : value == (rule.ToMatch ?? string.Empty);
                if (!valid)
                    errors.Add(rule.ErrorMessage);
            }
            return errors;
        }
    }
}
