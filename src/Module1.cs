/*
 * Provides character-by-character XOR transforms. One uses a single integer key and only answers
 * callers from its own assembly; the other pair cycles through a string key. Because XOR undoes
 * itself, Encrypt and Decrypt do the same work and each reverses the other.
 */
using System.Text;

internal class Module1
{
    public static string ALLEBEX(string text, int key)
    {
        // Returns null unless the calling assembly is this same assembly.
        if (System.Reflection.Assembly.GetExecutingAssembly().FullName == System.Reflection.Assembly.GetCallingAssembly().FullName)
        {
            StringBuilder builder = new StringBuilder();
            string source = text;
            for (int index = 0; index < source.Length; index++)
            {
                char current = source[index];
                // The char is widened to int, XORed with the whole key and cast back, so only the
                // key's low 16 bits change the result.
                builder.Append((char)(current ^ key));
            }
            return builder.ToString();
        }
        return null;
    }

    /// <summary>
    /// Fungsi enkripsi XOR dengan key.
    /// </summary>
    /// <param name="text">Teks, password yg mau di enkripsi</param>
    /// <param name="key">Key enkripsi</param>
    /// <returns>Teks/Password yg sudah di enkripsi</returns>
    public static string Encrypt(string text, string key)
    {
        StringBuilder builder = new StringBuilder();
        for (int index = 0; index < text.Length; index++)
        {
            char current = text[index];
            // The key repeats. With key "ab", index 2 uses key[0] because 2 % 2 is 0. An empty key
            // makes the modulo throw DivideByZeroException for non-empty text, while empty text
            // returns an empty string.
            int keyIndex = index % key.Length;
            uint keyChar = key[keyIndex];
            builder.Append((char)(current ^ keyChar));
        }
        return builder.ToString();
    }

    /// <summary>
    /// Decrypt a string using XOR byte operations.
    /// </summary>
    /// <param name="text">Text to be decrypted.</param>
    /// <param name="key">Key</param>
    /// <returns>decrypted text.</returns>
    public static string Decrypt(string text, string key)
    {
        int index = 0;

        StringBuilder builder = new StringBuilder();
        while (index < text.Length)
        {
            char current = text[index];
            int keyIndex = index % key.Length;
            uint keyChar = key[keyIndex];
            // This is the same XOR as Encrypt, so Decrypt(Encrypt(t, k), k) returns t.
            builder.Append((char)(current ^ keyChar));
            index++;
        }
        return builder.ToString();
    }
}
