// Stand-in for the string cipher that StringDecoder calls. The program's string table and its
// cipher are not part of this source, so this deciphers nothing.

using System;

public static class Cipher
{
    public static byte[] hl(byte[] seed, byte[] data)
    {
        throw new NotSupportedException("The string cipher is not part of this source.");
    }
}
