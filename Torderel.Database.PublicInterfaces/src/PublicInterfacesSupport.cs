using System;
using System.Reflection;

namespace Torderel.Database.PublicInterfaces
{
    /// <summary>Ids (and texts) of the conserve service's exceptions.</summary>
    public enum ConserveExceptionId
    {
        [DataContracts.EnumText("CONSERVE-ERROR")]
        Error = 0,

        [DataContracts.EnumText("CONSERVE-SECURITY")]
        Security = 1,
    }

    /// <summary>When a RegexValidationAttribute reports a failure.</summary>
    public enum RegexMatchStrategy
    {
        /// <summary>The value must not match the pattern.</summary>
        MatchIsFailure = 0,

        /// <summary>The value must match the pattern.</summary>
        NotMatchIsFailure = 1,
    }

    /// <summary>Texts of enum members given by EnumTextAttribute.</summary>
    public static class EnumExtensions
    {
        /// <summary>The EnumText of the member; its name when it has none.</summary>
        public static string GetText(Enum value)
        {
            if (value == null)
            {
                return string.Empty;
            }

            FieldInfo field = value.GetType().GetField(value.ToString());
            var attribute = field == null ? null : (DataContracts.EnumTextAttribute)Attribute.GetCustomAttribute(field, typeof(DataContracts.EnumTextAttribute));
            return attribute == null ? value.ToString() : attribute.Text;
        }
    }

    /// <summary>Clearing secrets that had to be turned into strings.</summary>
    public static class SecureStringExtension
    {
        /// <summary>Overwrites the characters of the string in memory with zeros.</summary>
        public static unsafe void ZeroMemory(string secret)
        {
            if (string.IsNullOrEmpty(secret) || ReferenceEquals(secret, string.IsInterned(secret)))
            {
                return;
            }

            fixed (char* chars = secret)
            {
                for (int i = 0; i < secret.Length; i++)
                {
                    chars[i] = '\0';
                }
            }
        }
    }
}
