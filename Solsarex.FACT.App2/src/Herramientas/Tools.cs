/*
 * Computes a SHA-256 digest of a string and returns it as lowercase hexadecimal text. It is one
 * part of a partial static helper class.
 */
using Newtonsoft.Json;
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Reflection;
using System.Security.Cryptography;
using System.Text;
using Solsarex.FACT.WebApi2.VO;

namespace Solsarex.FACT.App2.Herramientas
{
    static partial class Tools
    {
        public static string HashSha256(string data)
        {
            SHA256Managed crypt = new SHA256Managed();
            string hash = String.Empty;
            // The text is encoded as ASCII before hashing, so characters outside that range are
            // replaced during encoding.
            byte[] crypto = crypt.ComputeHash(Encoding.ASCII.GetBytes(data), 0, Encoding.ASCII.GetByteCount(data));
            foreach (byte theByte in crypto)
            {
                // Each of the 32 digest bytes adds two hex digits, so byte 10 gives "0a" and the
                // result is always 64 characters.
                hash += theByte.ToString("x2");
            }
            return hash;
        }
    }
}
