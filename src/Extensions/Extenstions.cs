/*
 * String and enum helpers shared by the site: parsing with a zero fallback, null-tolerant
 * formatting, e-mail checking, MD5 hex hashing, AES keyed from the AESKey app setting, URL-name
 * generation and reading an enum member's StringValue text. EncryptStringAES and DecryptStringAES
 * form a pair. The encrypted text is the Base64 of a 16-byte IV followed by the ciphertext. Both
 * methods get their key through CreateAes, so text decrypts only under the same AESKey setting.
 */
using System;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Security.Cryptography;
using System.Text;
using System.Text.RegularExpressions;
using Tools;

namespace Extensions
{
    /// <summary>The text that GetStringValue returns for an enum member.</summary>
    [AttributeUsage(AttributeTargets.Field)]
    public class StringValueAttribute : Attribute
    {
        public StringValueAttribute(string value)
        {
            Value = value;
        }

        public string Value { get; private set; }
    }

    public static class Extenstions
    {
        private static readonly Regex EmailExpression = new Regex(@"^[^@\s]+@[^@\s]+\.[^@\s]+$");

        /// <summary>0 when the value is null or not a whole number.</summary>
        public static int ToInt32(this string value)
        {
            int result;
            return int.TryParse(value, out result) ? result : 0;
        }

        /// <summary>
        /// Returns defaultValue only when value is null. Any other value, including an empty
        /// string, goes through its own ToString.
        /// </summary>
        public static string ToString(object value, string defaultValue)
        {
            return value == null ? defaultValue : value.ToString();
        }

        public static bool IsEmail(string value)
        {
            return value != null && EmailExpression.IsMatch(value);
        }

        public static bool IsNullOrEmpty(string value)
        {
            return string.IsNullOrEmpty(value);
        }

        /// <summary>The hex MD5 hash under which passwords are stored.</summary>
        public static string MD5(string value)
        {
            using (var md5 = System.Security.Cryptography.MD5.Create())
            {
                // Each of the 16 hash bytes becomes two lower-case hex digits, so the result is
                // always 32 characters. A null value hashes the same as the empty string.
                return string.Concat(md5.ComputeHash(Encoding.UTF8.GetBytes(value ?? string.Empty)).Select(b => b.ToString("x2")));
            }
        }

        /// <summary>AES with the key of the AESKey setting; the random IV leads the Base64 text.</summary>
        public static string EncryptStringAES(this string value)
        {
            using (Aes aes = CreateAes())
            {
                // A fresh IV on every call makes the same text encrypt to different output each
                // time. The IV is written first, unencrypted, so that DecryptStringAES can read it
                // back.
                aes.GenerateIV();
                using (var stream = new MemoryStream())
                {
                    stream.Write(aes.IV, 0, aes.IV.Length);
                    // Disposing the CryptoStream flushes the final padded block into the memory
                    // stream, so ToArray must come after this block ends.
                    using (var crypto = new CryptoStream(stream, aes.CreateEncryptor(), CryptoStreamMode.Write))
                    {
                        byte[] bytes = Encoding.UTF8.GetBytes(value ?? string.Empty);
                        crypto.Write(bytes, 0, bytes.Length);
                    }
                    return Convert.ToBase64String(stream.ToArray());
                }
            }
        }

        public static string DecryptStringAES(this string value)
        {
            byte[] data = Convert.FromBase64String(value);
            using (Aes aes = CreateAes())
            {
                // The first 16 bytes are the IV that EncryptStringAES wrote, and the rest is the
                // ciphertext. Input that is not Base64 throws in Convert.FromBase64String before
                // any decryption.
                aes.IV = data.Take(16).ToArray();
                using (var crypto = new CryptoStream(new MemoryStream(data, 16, data.Length - 16), aes.CreateDecryptor(), CryptoStreamMode.Read))
                using (var reader = new StreamReader(crypto, Encoding.UTF8))
                {
                    return reader.ReadToEnd();
                }
            }
        }

        private static Aes CreateAes()
        {
            Aes aes = Aes.Create();
            using (var sha = SHA256.Create())
            {
                // The SHA-256 hash of the setting's text gives a 32-byte key, so AES runs with a
                // 256-bit key whatever the setting's length.
                aes.Key = sha.ComputeHash(Encoding.UTF8.GetBytes(ConfigurationManager.AppSettings["AESKey"]));
            }
            return aes;
        }

        /// <summary>
        /// Turns a title in Turkish, English or Arabic into a file or URL name: lower case, Turkish
        /// letters spelled in Latin ones, Arabic letters kept, every other run of characters one
        /// separator, "_" for UnderScoreType.Yes and EXTENTION, "-" for the others.
        /// </summary>
        public static string GenerateFileName(this string value, UnderScoreType type)
        {
            // Only Yes and EXTENTION give an underscore; every other UnderScoreType value gives a
            // hyphen.
            string separator = type == UnderScoreType.Yes || type == UnderScoreType.EXTENTION ? "_" : "-";
            var builder = new StringBuilder();
            foreach (char c in (value ?? string.Empty).Replace("İ", "i").Replace("I", "i").ToLowerInvariant())
            {
                // Turkish letters map by position to the Latin letters in the second string, so ç
                // becomes c and ı becomes i.
                int turkish = "çğıöşü".IndexOf(c);
                char letter = turkish >= 0 ? "cgiosu"[turkish] : c;
                // Any other character adds one separator, and only when the text so far is
                // non-empty and doesn't already end in one. With "-", the input "Çelik  Yapı!"
                // gives "celik-yapi": the double space adds one hyphen, and the hyphen from "!" is
                // trimmed at the end.
                if (char.IsLetterOrDigit(letter))
                    builder.Append(letter);
                else if (builder.Length > 0 && !builder.ToString().EndsWith(separator))
                    builder.Append(separator);
            }
            return builder.ToString().TrimEnd(separator[0]);
        }

        public static string GetStringValue(this Enum value)
        {
            FieldInfo field = value.GetType().GetField(value.ToString());
            var attribute = (StringValueAttribute)Attribute.GetCustomAttribute(field, typeof(StringValueAttribute));
            // Members without a StringValue attribute fall back to their own name.
            // WarningDisplayTypeEnum.Div gives "warningMessage warningDiv", while
            // MessageTypeEnum.Error gives "Error".
            return attribute == null ? value.ToString() : attribute.Value;
        }
    }
}
