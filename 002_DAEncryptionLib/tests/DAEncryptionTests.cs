/*
 * Round-trip tests of DAEncryptionLib. Each test gets its own temporary folder holding a text
 * input of about 5 KB and an "out" subfolder, and Dispose deletes the folder. The certificates
 * load from pfx files with an empty password. The tests cover signed and unsigned certificate
 * encryption, decryption against a list of verify certificates, the messages for a wrong
 * certificate or altered data, and the AES key round trip.
 */
using System;
using System.IO;
using System.Security.Cryptography.X509Certificates;
using DAEncryptionLib;
using Xunit;

public class DAEncryptionTests : IDisposable
{
    static readonly X509Certificate2 Recipient = new X509Certificate2("BOT.pfx", "");
    static readonly X509Certificate2 Signer = new X509Certificate2("Signer.pfx", "");
    static readonly X509Certificate2 Other = new X509Certificate2("SignerExpired.pfx", "");
    /// <summary>
    /// xUnit creates a new instance for each test, so no two tests share a folder.
    /// </summary>
    readonly string dir = Directory.CreateTempSubdirectory().FullName;
    readonly string input;

    public DAEncryptionTests()
    {
        input = Path.Combine(dir, "data.txt");
        File.WriteAllText(input, "some data to protect " + new string('x', 5000));
        Directory.CreateDirectory(Path.Combine(dir, "out"));
    }

    public void Dispose() => Directory.Delete(dir, true);

    string Out => Path.Combine(dir, "out");

    [Theory]
    [InlineData(true)]
    [InlineData(false)]
    public void EncryptThenDecryptGivesTheInputBack(bool isSign)
    {
        string bot = DAEncryption.EncryptionProcessWrapper(input, dir, isSign ? Signer : null, Recipient, isSign);
        // The output name is the input file name plus ".bot" in the chosen folder.
        Assert.Equal(Path.Combine(dir, "data.txt.bot"), bot);
        // Signer is passed in both cases; when isSign is false, verification is off.
        string plain = DAEncryption.DecryptionProcessWrapper(bot, Out, Signer, Recipient, isSign);
        Assert.Equal(File.ReadAllText(input), File.ReadAllText(plain));
    }

    [Fact]
    public void DecryptWithVerifyList()
    {
        string bot = DAEncryption.EncryptionProcessWrapper(input, dir, Signer, Recipient, true);
        // Other comes first in the list, so decryption succeeds because some certificate in the
        // list matches the signer. A list holding only Other is refused.
        string plain = DAEncryption.DecryptionProcessWrapper(bot, Out, new[] { Other, Signer }, Recipient, true);
        Assert.Equal(File.ReadAllText(input), File.ReadAllText(plain));
        Exception e = Assert.ThrowsAny<Exception>(() => DAEncryption.DecryptionProcessWrapper(bot, Out, new[] { Other }, Recipient, true));
        Assert.Contains("There is no valid certificate in list", e.Message);
    }

    [Fact]
    public void WrongVerifyCertificateOrChangedDataIsRefused()
    {
        string bot = DAEncryption.EncryptionProcessWrapper(input, dir, Signer, Recipient, true);
        // A verify certificate that is not the signer is refused with a serial-number message.
        Exception e = Assert.ThrowsAny<Exception>(() => DAEncryption.DecryptionProcessWrapper(bot, Out, Other, Recipient, true));
        Assert.Contains("Serial Number Mismatch", e.Message);

        byte[] data = File.ReadAllBytes(bot);
        // Flipping one byte five from the end alters the signed data, so verification with the
        // right certificate now fails on the signature.
        data[data.Length - 5] ^= 0xFF;
        File.WriteAllBytes(bot, data);
        e = Assert.ThrowsAny<Exception>(() => DAEncryption.DecryptionProcessWrapper(bot, Out, Signer, Recipient, true));
        Assert.Contains("Invalid Signature", e.Message);
    }

    [Fact]
    public void AesKeyRoundTripAndWrongKey()
    {
        string key = DAEncryption.GenerateAESKeyWrapper();
        string bot = DAEncryption.EncryptionProcessAESWrapper(input, dir, key);
        string plain = DAEncryption.DecryptionProcessAESWrapper(bot, Out, key);
        Assert.Equal(File.ReadAllText(input), File.ReadAllText(plain));
        // A freshly generated key is expected to differ from the first, so decryption with it must
        // throw.
        Assert.ThrowsAny<Exception>(() => DAEncryption.DecryptionProcessAESWrapper(bot, Out, DAEncryption.GenerateAESKeyWrapper()));
    }
}
