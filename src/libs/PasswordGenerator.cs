/*
 * Builds random passwords from the character groups chosen in Options, drawing each character with
 * a cryptographic random number generator.
 */
using System;
using System.Security.Cryptography;

namespace Valritec.OfficeAddins.Outlook.libs
{
    static class PasswordGenerator
    {
        private static string _lowerCase = "abcdefghijklmnopqrstuvwxyz";
        private static string _upperCase = _lowerCase.ToUpperInvariant();
        private static string _numbers = "1234567890";
        private static string _symbols = @"!@#$%^&*()-_=+`~[{]}\|;:'"",<.>/?";

        public class Options
        {
            public int Length { get; set; }
            public bool UpperCase { get; set; }
            public bool LowerCase { get; set; }
            public bool Numbers { get; set; }
            public bool Symbols { get; set; }
        }

        public static string Generate(Options options)
        {
            // A length of zero or less, or no group selected, yields an empty string.
            if (options.Length <= 0) return "";

            string validChars =
                (options.UpperCase ? _upperCase : "") +
                (options.LowerCase ? _lowerCase : "") +
                (options.Numbers ? _numbers : "") +
                (options.Symbols ? _symbols : "");

            if (validChars.Length == 0) return "";

            char[] password = new char[options.Length];
            using (var random = RandomNumberGenerator.Create())
            {
                var randomBytes = new byte[4];
                for (int i = 0; i < options.Length; i++)
                {
                    random.GetBytes(randomBytes);
                    // Four random bytes form an unsigned int that is reduced modulo the pool size.
                    // With all four groups the pool has 26+26+10+32=94 characters, so a value of
                    // 1000 gives 1000 % 94 = 60, which picks '9'.
                    password[i] = validChars[(int)(BitConverter.ToUInt32(randomBytes, 0) % (uint)validChars.Length)];
                }
            }
            return string.Join("", password);
        }
    }
}
