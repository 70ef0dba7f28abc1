// Example of DAEncryptionLib's public calls; certificate files without password (see stubs/).
using System;
using System.Linq;
using System.Security.Cryptography.X509Certificates;
using DAEncryptionLib;

// A .cer or a .pfx both load this way.
static X509Certificate2 Load(string path) => new X509Certificate2(path, "");

// With no command, prints usage and exits with code 1.
if (args.Length == 0)
{
    Console.WriteLine("encrypt <file> <outDir> <recipient.cer> [signer.pfx]");
    Console.WriteLine("decrypt <file.bot> <outDir> <recipient.pfx> [verify.cer ...]");
    Console.WriteLine("aes-key | aes-encrypt <file> <outDir> <key> | aes-decrypt <file.bot> <outDir> <key>");
    return 1;
}
// Exit codes: 0 on success, 1 for usage or an unknown command, 2 for any exception, including
// missing arguments, which throw IndexOutOfRangeException.
try
{
    switch (args[0])
    {
        case "encrypt":
            // Signing is on exactly when a fifth argument gives the signer. For example, "encrypt
            // a.txt out bot.cer" runs with a null signer and isSign false.
            Console.WriteLine(DAEncryption.EncryptionProcessWrapper(args[1], args[2],
                args.Length > 4 ? Load(args[4]) : null, Load(args[3]), args.Length > 4));
            break;
        case "decrypt":
            // Verify certificates come from the fifth argument on. Two or more use the list
            // overload. One verifies against that certificate. None passes null with verification
            // off.
            var verify = args.Skip(4).Select(Load).ToArray();
            Console.WriteLine(verify.Length > 1
                ? DAEncryption.DecryptionProcessWrapper(args[1], args[2], verify, Load(args[3]), true)
                : DAEncryption.DecryptionProcessWrapper(args[1], args[2], verify.FirstOrDefault(), Load(args[3]), verify.Length == 1));
            break;
        case "aes-key":
            Console.WriteLine(DAEncryption.GenerateAESKeyWrapper());
            break;
        case "aes-encrypt":
            Console.WriteLine(DAEncryption.EncryptionProcessAESWrapper(args[1], args[2], args[3]));
            break;
        case "aes-decrypt":
            Console.WriteLine(DAEncryption.DecryptionProcessAESWrapper(args[1], args[2], args[3]));
            break;
        default:
            Console.Error.WriteLine($"Unknown command {args[0]}");
            return 1;
    }
    return 0;
}
catch (Exception e)
{
    Console.Error.WriteLine(e.Message);
    return 2;
}
