/*
 * Turns an integer id into a string read from a manifest resource and caches each result under a
 * lock. The first uncached call opens the resource, reads a header that sets either one shared
 * seed or a per-entry seed length, and takes the assembly's public key token. Each entry is
 * located from its id, passed through Cipher.hl with its seed, optionally XOR-masked with the
 * token, then decoded, interned and cached.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.IO;
using System.Text;

internal static class StringDecoder
{
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static string DecodeString(int ix)
    {
        string stringValue;

        // One lock covers the cache and the shared reader, whose position each call sets before
        // reading.
        lock (_ref)
        {
            if (_ref.TryGetValue(ix, out stringValue)) return stringValue;

            if (_br == null)
            {
                Assembly exe_Ass = Assembly.GetExecutingAssembly();
                Assembly call_Ass = Assembly.GetCallingAssembly();

                _inv = false;
                _br = new BinaryReader(exe_Ass.GetManifestResourceStream("\u2002\u2008\u2001\u2006\u2009\u2002\u2003\u2006\u2001\u2003"));
                // A nonzero header length loads one shared seed for all entries; zero means
                // entries carry their own seeds, sized by the next header value.
                short dataLen = (short)(_br.ReadInt16() ^ 12174);

                if (dataLen == 0)
                {
                    _ver = (short)(_br.ReadInt16() ^ 3070);
                }
                else
                {
                    _data = _br.ReadBytes(dataLen);
                }

                call_Ass = exe_Ass;
                AssemblyName call_Name = call_Ass.GetName();
                _pKey = call_Name.GetPublicKeyToken();

                if (_pKey != null && _pKey.Length == 0) _pKey = null;
            }

            int offset = ix ^ -72729363;
            _br.BaseStream.Position = offset;

            byte[] seed;

            if (_data != null)
            {
                seed = _data;
            }
            else
            {
                short len;

                // A length of -1 means each entry stores its own seed length; a seed length of 0
                // gives a null seed.
                if (_ver == -1)
                {
                    len = (short)(_br.ReadInt16() ^ 11663 ^ offset);
                }
                else
                {
                    len = _ver;
                }

                if (len == 0)
                {
                    seed = null;
                }
                else
                {
                    seed = _br.ReadBytes(len);
                }
            }

            int stringLen = _br.ReadInt32() ^ offset ^ -1979865259;
            // The top bit marks one byte per character: 0x80000005 gives 5 bytes and 5 chars,
            // while without that bit bytes decode as UTF-16, so 10 bytes give 5 chars.
            bool uni = (stringLen & int.MinValue) != 0;

            if (uni) stringLen = stringLen & int.MaxValue;

            byte[] data = Cipher.hl(seed, _br.ReadBytes(stringLen));

            if ((_pKey != null) != _inv)
            {
                for (int x = 0; x < stringLen; x++)
                {
                    // Token bytes repeat every 8 positions and each is rotated left by 3 bits, so
                    // 0x81 becomes 0x0C.
                    byte key = _pKey[x & 7];

                    key = (byte)((key << 3) | (key >> 5));
                    data[x] = (byte)(data[x] ^ key);
                }
            }

            if (uni && !_inv)
            {
                char[] chars = new char[stringLen];

                for (int x = 0; x < stringLen; x++)
                {
                    chars[x] = (char)data[x];
                }

                stringValue = new string(chars);
            }
            else
            {
                stringValue = Encoding.Unicode.GetString(data, 0, data.Length);
            }

            if (_inv)
            {
                stringValue = ((ix + stringLen) ^ 936568).ToString("X");
            }

            stringValue = String.Intern(stringValue);
            _ref.Add(ix, stringValue);

            // At 538 entries the reader and key data are dropped; a later uncached id would reopen
            // the stream.
            if (_ref.Count == 538)
            {
                _br.Close();
                _br = null;
                _pKey = null;
                _data = null;
            }

            return stringValue;
        }
    }

    private static BinaryReader _br;
    private static byte[] _data;
    private static short _ver;
    private static bool _inv;
    private static byte[] _pKey;
    private static readonly Dictionary<int, string> _ref = new Dictionary<int, string>(538);
}
