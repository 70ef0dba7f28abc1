/*
 * Stores one byte buffer and slices it at fixed offsets: bytes 0–31 as a key, bytes 32–47 as an
 * IV, and everything from byte 48 on as an ASCII serial string.
 */
using System;
using System.Linq;
using System.Text;

#pragma warning disable IDE0090 // Use 'new(...)'
#pragma warning disable IDE0057 // Use range operator

namespace DAEncryptionLib
{
  [Serializable]
  class MetaInfo
  {
    private byte[] EncryptedKey;
    public void SetValue(byte[] Key)
    {
      EncryptedKey = Key;
    }
    public byte[] GetEncryptedKey()
    {
      return EncryptedKey.Take(32).ToArray();
    }
    public byte[] GetEncryptedIV()
    {
      return EncryptedKey.Skip(32).Take(16).ToArray();
    }
    public string GetSerialNo()
    {
      // A buffer of 48 bytes or fewer gives an empty string.
      return Encoding.ASCII.GetString(EncryptedKey.Skip(48).Take(EncryptedKey.Length - 48).ToArray());
    }
  }
}
