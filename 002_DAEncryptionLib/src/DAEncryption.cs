/*
 * Protects files in three stages: gzip compression, AES encryption of the compressed bytes, and a
 * fixed-size header placed in front of the ciphertext; the decrypt paths undo these steps in
 * reverse order. In the certificate mode, a fresh AES key and IV are encrypted with an RSA public
 * key and stored in the header, and the header can be preceded by an RSA signature over the AES
 * ciphertext. In the key-string mode, the caller supplies a base64 AES key and the header holds
 * only the IV. Each stage works through intermediate files next to the output ("name.gz", then
 * "*.tmp"), and each intermediate file is deleted once the next stage succeeds. The class keeps no
 * state between calls.
 */
using System;
using System.IO;
using System.Text;
using System.Linq;
using System.IO.Compression;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Diagnostics;

namespace DAEncryptionLib
{

    public static class DAEncryption
    {
        // --------------------------------------
        //      FILE Compress / Decompress
        // --------------------------------------
        /// <summary>
        /// Compress file with gzip
        /// </summary>
        static FileInfo Compress(FileInfo fileToCompress)
        {
            // The returned path is always "<name>.gz" in the source directory. It is returned even
            // when the hidden or ".gz" check below skips compression, so the file it names may not
            // exist.
            FileInfo returnFileInfo = new FileInfo($"{fileToCompress.DirectoryName}{Path.DirectorySeparatorChar}{fileToCompress.Name}.gz");
            try
            {
                using (FileStream fs = fileToCompress.OpenRead())
                {
                    // Hidden files and files that already end in ".gz" are not compressed. The
                    // single '&' evaluates both sides, so GetAttributes runs on every call.
                    if ((File.GetAttributes(fileToCompress.FullName) & FileAttributes.Hidden)
                        != FileAttributes.Hidden & fileToCompress.Extension != ".gz")
                    {
                        // File.Create overwrites any existing "<name>.gz" from an earlier run.
                        using (FileStream cfs = File.Create($"{fileToCompress.FullName+".gz"}"))
                        {
                            using (GZipStream gz = new GZipStream(cfs, CompressionMode.Compress))
                            {
                                // The GZipStream is disposed before the file stream that wraps it,
                                // which writes the gzip trailer into "<name>.gz" before that file
                                // closes.
                                fs.CopyTo(gz);
                            }
                        }
                    }
                }
            }
            catch (Exception e)
            {
                // Only the inner exception's message text is carried into the new exception. The
                // Decompress, encrypt and decrypt methods wrap errors the same way.
                throw new Exception($"Compressing Process Error. {e.Message}");
            }
            return returnFileInfo;
        }
        /// <summary>
        /// Decompress encrypted file
        /// </summary>
        static string Decompress(FileInfo fileToDecompress, DirectoryInfo outputDirectory)
        {
            string fileName = fileToDecompress.Name;
            // Drops only the last extension: "report.txt.gz" becomes "report.txt". A name with no
            // extension stays unchanged.
            string decompressed = fileName.Remove(fileName.Length - fileToDecompress.Extension.Length);
            // The decompressed file goes into outputDirectory, not beside the source. File.Create
            // overwrites an existing file of the same name.
            string compressedFilepath = Path.Combine(outputDirectory.FullName, decompressed);
            try
            {
                using (FileStream fs = fileToDecompress.OpenRead())
                {
                    using (FileStream dfs = File.Create(compressedFilepath))
                    {
                        using (GZipStream gz = new GZipStream(fs, CompressionMode.Decompress))
                        {
                            gz.CopyTo(dfs);
                        }
                    }
                }
            }
            catch (Exception e)
            {
                throw new Exception($"Decompressing Process Error. {e.Message}");
            }
            return compressedFilepath;
        }

        // --------------------------------------
        //      FILE Encryption / Decryption
        // --------------------------------------
        /// <summary>
        /// Encrypt file with AES Key
        /// </summary>
        static string EncryptFile_Aes(string fileInput, string fileOutput, byte[] Key, byte[] IV)
        {
            // An empty path is rejected here together with null. fileOutput itself is not checked.
            if (fileInput == null || fileInput.Length <= 0) //--if AES input file is null
            {
                throw new ArgumentNullException("fileInput");
            }
            if (Key == null || Key.Length == 0) //--if AES Key is null
            {
                throw new ArgumentNullException("Key");
            }
            if (IV == null || IV.Length == 0) //--if AES IV is null
            {
                throw new ArgumentNullException("IV");
            }
            // fileOutput is deleted first, so a failure later in this method leaves no old output
            // behind.
            if (File.Exists(fileOutput)) //--if AES output file exists delete it
            {
                File.Delete(fileOutput);
            }
            try
            {
                //--define aes engine class
                using (Aes aesAlg = Aes.Create())
                {
                    //--AES key data
                    aesAlg.Key = Key; //--define aes class key with Key
                    aesAlg.IV = IV; //--define aes class IV with IV

                    // Create an encryptor to perform the stream transform.
                    ICryptoTransform encryptor = aesAlg.CreateEncryptor(aesAlg.Key, aesAlg.IV); //--aes class encryptor

                    // Encrypt with Stream symetrical key
                    using (FileStream fileStreamWrite = new FileStream(fileOutput, FileMode.Create, FileAccess.ReadWrite))
                    {
                        // The final padded block is written only when this CryptoStream is
                        // disposed. The output file is complete only after this using block ends.
                        using (CryptoStream symmetricCryptoStream = new CryptoStream(fileStreamWrite, encryptor, CryptoStreamMode.Write))
                        {
                            //--Using FileStream to open input file
                            using (FileStream fileStreamRead = new FileStream(fileInput, FileMode.Open, FileAccess.Read))
                            {
                                int TmpByte;
                                // Bytes are copied one at a time, and FileStream buffers them
                                // internally. An empty input still produces one 16-byte padding
                                // block.
                                while ((TmpByte = fileStreamRead.ReadByte()) != -1)
                                {
                                    symmetricCryptoStream.WriteByte((byte)TmpByte);
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception e)
            {
                throw new Exception($"Encryption Process Error. {e.Message}");
            }
            return fileOutput;
        }
        static string EncryptFileWrapper(string fileInput, string fileOutput, X509Certificate2 x509cerForSign, X509Certificate2 x509cerForEncrypt, bool isSign)
        {
            // A new random key and IV are made for each file. The defaults are a 32-byte key and a
            // 16-byte IV, which match the 32/16 split read back by GetEncryptedKey and
            // GetEncryptedIV.
            Aes aesAlg = Aes.Create();
            aesAlg.GenerateKey();
            aesAlg.GenerateIV();
            // The AES ciphertext goes first to "<fileOutput>.tmp". This method then writes the
            // final file as [signature][512-byte header][ciphertext].
            string tmpEncryptedFile = EncryptFile_Aes(fileInput, fileOutput + ".tmp", aesAlg.Key, aesAlg.IV);
            try{
                using (FileStream fileStreamWrite = new FileStream(fileOutput, FileMode.Create, FileAccess.ReadWrite))
                {
                    //--Using FileStream to open enrypted AES file
                    using (FileStream fileStreamRead = new FileStream(tmpEncryptedFile, FileMode.Open, FileAccess.Read))
                    {
                        int TmpByte;
                        byte[] bSign;
                        if (isSign)
                        {
                            // SignData hashes the temp ciphertext from position 0 to the end,
                            // which leaves the read stream at its end. This is why the stream is
                            // rewound before the payload is copied. The signature is written
                            // first, so its length is not counted in the 512 header bytes.
                            bSign = SignData(fileStreamRead, x509cerForSign);
                            for (int i = 0; i < bSign.Length; i ++){
                                fileStreamWrite.WriteByte(bSign[i]);
                            }
                        }
                        // Reserved 512 byte for header
                        int headerLength = 512;
                        // Counts only bytes written into the 512-byte header, starting after any
                        // signature. It drives the padding loop below.
                        int TmpHeaderLength = 0;
                        // The padding byte is the ASCII digit '0' (value 48), not a zero byte. The
                        // decrypt scan looks for this same value.
                        byte nullChar = Convert.ToByte('0');
                        // The 'X' byte follows the RSA ciphertext directly. The decrypt side finds
                        // its position by scanning back over the '0' padding.
                        byte checkLogo = Convert.ToByte('X');
                        byte[] serialNo;
                        byte[] EncryptedKey;
                        byte[] keyEncrypted;
                        if (isSign)
                        {
                            // The signer's serial number is appended as ASCII after the 48 key and
                            // IV bytes. It is stored inside the RSA-encrypted blob, so it cannot
                            // be read without the decryption private key.
                            serialNo = System.Text.Encoding.ASCII.GetBytes(x509cerForSign.SerialNumber);
                            EncryptedKey = aesAlg.Key.Concat(aesAlg.IV).Concat(serialNo).ToArray();
                        }
                        else
                        {
                            EncryptedKey = aesAlg.Key.Concat(aesAlg.IV).ToArray(); //48-bytes to encrypt
                        }
                        // RSA-OAEP-SHA256 output is as long as the key modulus: 256 bytes for a
                        // 2048-bit key. That output plus the 'X' must fit in 512 bytes. The
                        // plaintext limit for a 2048-bit key is 190 bytes, which leaves 142 bytes
                        // for the serial.
                        keyEncrypted = EncryptData(EncryptedKey, x509cerForEncrypt);
                        for (int i = 0; i < keyEncrypted.Length; i ++){
                            fileStreamWrite.WriteByte(keyEncrypted[i]);
                            TmpHeaderLength++;
                        }
                        fileStreamWrite.WriteByte(checkLogo); // 'X' Check Logo
                        TmpHeaderLength++;
                        // Fills the header up to 512 bytes. With a 2048-bit key, the header holds
                        // 256 ciphertext bytes, 'X' at index 256, and 255 '0' bytes at indexes 257
                        // to 511.
                        for (int i = TmpHeaderLength; i < headerLength; i ++){
                            fileStreamWrite.WriteByte(nullChar);
                            TmpHeaderLength++;
                        }
                        //Write protected file
                        fileStreamRead.Seek(0, SeekOrigin.Begin);
                        // Appends the AES ciphertext, which the decrypt side reads starting at
                        // offset signLength + 512.
                        while ((TmpByte = fileStreamRead.ReadByte()) != -1)
                        {
                            fileStreamWrite.WriteByte((byte)TmpByte);
                        }
                    }
                }
            }
            catch (Exception e)
            {
                throw new Exception($"Encryption Wrapper Process Error. {e.Message}");
            }
            // The temp file is removed only on success. If an exception is thrown earlier,
            // "<fileOutput>.tmp" remains on disk.
            if (File.Exists(tmpEncryptedFile)) //--if AES output file exists delete it
            {
                File.Delete(tmpEncryptedFile);
            }
            return fileOutput;
        }
        /// <summary>
        /// Decrypt encrypted file with AES
        /// </summary>
        static string DecryptFile_Aes(string fileInput, string fileOutput, byte[] Key, byte[] IV)
        {
            if (fileInput == null || fileInput.Length <= 0) //--if AES input file is null
            {
                throw new ArgumentNullException("fileInput");
            }
            if (Key == null || Key.Length == 0) //--if AES Key is null
            {
                throw new ArgumentNullException("Key");
            }
            if (IV == null || IV.Length == 0) //--if AES IV is null
            {
                throw new ArgumentNullException("IV");
            }
            if (File.Exists(fileOutput)) //--if AES output file exists delete it
            {
                File.Delete(fileOutput);
            }
            try
            {
                using (FileStream fileStreamRead = new FileStream(fileInput, FileMode.Open, FileAccess.Read))
                {
                    // Create file decryptor.
                    using (Aes aesAlg = Aes.Create())
                    {
                        // Set Aes key with key argument
                        aesAlg.Key = Key;
                        // Set IV argument for Aes IV
                        aesAlg.IV = IV;

                        // Create file decryptor
                        ICryptoTransform decryptor = aesAlg.CreateDecryptor(aesAlg.Key, aesAlg.IV);

                        // Create a CryptoStream using the FileStream 
                        // and the passed key and initialization vector (IV).
                        using (CryptoStream csDecrypt = new CryptoStream(fileStreamRead, decryptor, CryptoStreamMode.Read))
                        {
                            // Create a stream to write the decrypted file to.
                            using (FileStream fileStreamWrite = new FileStream(fileOutput, FileMode.OpenOrCreate, FileAccess.ReadWrite))
                            {
                                int TmpByte;
                                while ((TmpByte = csDecrypt.ReadByte()) != -1)
                                {
                                    fileStreamWrite.WriteByte((byte)TmpByte);
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception e)
            {
                throw new Exception($"Decryption Process Error. {e.Message}");
            }
            return fileOutput;
        }
        /// <summary>
        /// Reverses EncryptFileWrapper for one verifying certificate. The steps are: split off the
        /// signature and header, RSA-decrypt the key blob, copy the payload to a temp file, check
        /// the serial and signature, then AES-decrypt. isSign must match the value used when
        /// encrypting, or every offset is wrong.
        /// </summary>
        static string DecryptFileWrapper(string fileInput, string fileOutput, X509Certificate2 x509cerForVerify, X509Certificate2 x509cerForDecrypt, bool isSign)
        {
            if (fileInput == null || fileInput.Length <= 0) //--if AES input file is null
            {
                throw new ArgumentNullException("fileInput");
            }
            if (File.Exists(fileOutput)) //--if AES output file exists delete it
            {
                File.Delete(fileOutput);
            }
            // signLength becomes 256 when signed. It sets both how much is read up front and where
            // the ciphertext payload starts.
            int signLength = 0;
            int headerLength = 512;
            // The fixed 256-byte size matches the signature produced by a 2048-bit RSA key.
            byte[] Sign = new byte[256]; //256 bytes
            byte[] Header = new byte[headerLength]; //512 bytes
            //--Using FileStream to read header from file encoded
            try
            {
                using (FileStream fileStream = new FileStream(fileInput, FileMode.Open, FileAccess.Read))
                {
                    if (isSign){ //update sign length
                        signLength = 256;
                    }
                    byte[] fileBuffer = new byte[signLength + headerLength];
                    // This is a single Read call whose return count is not checked. For a file
                    // shorter than signLength + 512 bytes, the rest of the buffer stays
                    // zero-filled.
                    fileStream.Read(fileBuffer, 0, (signLength + headerLength));
                    if (isSign)
                    {
                        // Bytes 0 to 255 are the signature, and bytes 256 to 767 are the 512-byte
                        // header.
                        for (int i = 0; i < (signLength + headerLength); i++)
                        {
                            if (i < signLength) // sign data for validate
                            {
                                Sign[i] = fileBuffer[i];
                            }
                            else // header for get encrypted AES key+IV
                            {
                                Header[i - signLength] = fileBuffer[i];
                            }
                        }
                    }
                    else
                    {
                        for (int i = 0; i < headerLength; i++)// just header for get encrypted AES key+IV
                        {
                            Header[i] = fileBuffer[i];
                        }
                    }
                }
            }
            catch (Exception e)
            {
                throw new Exception($"Decryption Wrapper Error. Header Length invalid. {e.Message}");
            }
            int posHeaderLgEnd;
            posHeaderLgEnd = headerLength - 1;
            // Walks back from the last header byte past the '0' padding and stops at the 'X'
            // marker. In the 2048-bit layout it stops at index 256.
            while (true) // get last index of encrypted key
            {
                if (Convert.ToChar(Header[posHeaderLgEnd]) != '0')
                {
                    break;
                }
                posHeaderLgEnd--;
            }
            
            // The index of 'X' equals the number of bytes in front of it. Take(256) therefore
            // returns exactly the RSA ciphertext, without the marker.
            int encryptedKeyEndPos = posHeaderLgEnd; // calculate legth of Encrypted Key
            // get encrypted key
            byte[] encryptedKeyData = DecryptData(Header.Take(encryptedKeyEndPos).ToArray(), x509cerForDecrypt);
            // The decrypted blob is laid out as: bytes 0 to 31 for the AES key, 32 to 47 for the
            // IV, and the signer serial after that when signed.
            byte[] tmpKey = GetEncryptedKey(encryptedKeyData);
            byte[] tmpIV = GetEncryptedIV(encryptedKeyData);
            string readSerialNo = "";
            if (isSign)
            {
                readSerialNo = GetSerialNo(encryptedKeyData);
            }
            string tmpEncryptedFile = fileOutput + ".tmp";
            // Copies everything after the signature and header into "<fileOutput>.tmp". Both the
            // signature check and the AES decryption run on this copy.
            using (FileStream dataFileStream = new FileStream(fileInput, FileMode.Open, FileAccess.Read))
            {
                // start position encrypted tmp file
                dataFileStream.Seek(headerLength + signLength, SeekOrigin.Begin);
                // Create a stream to write the encrypted file to.
                using (FileStream fileStreamWrite = new FileStream(tmpEncryptedFile, FileMode.Create, FileAccess.ReadWrite))
                {
                    int readByte;
                    while ((readByte = dataFileStream.ReadByte()) != -1)
                    {
                        fileStreamWrite.WriteByte((byte)readByte); // copy to tmpEncryptedFile
                    }
                    // Verify Singned file
                    if (isSign)
                    {
                        // check serial number
                        if (readSerialNo != x509cerForVerify.SerialNumber)
                        {
                            throw new Exception($"Certificate Serial Number Mismatch!");
                        }
                        // The copy loop left the write stream at its end. Rewinding makes Verify
                        // hash the whole temp file, which holds the same bytes that SignData
                        // hashed.
                        fileStreamWrite.Seek(0, SeekOrigin.Begin);
                        if (Verify(fileStreamWrite, Sign, x509cerForVerify))
                        {
                            Console.WriteLine("Done Verify!");
                        }
                        else
                        {
                            throw new Exception($"Invalid Signature!");
                        }
                    }
                }
            }
            // AES decryption runs only after the checks pass. A failed check throws and leaves
            // "<fileOutput>.tmp" in place.
            fileOutput = DecryptFile_Aes(tmpEncryptedFile, fileOutput, tmpKey, tmpIV);
            // delete temp encrypted AES file
            File.Delete(tmpEncryptedFile);
            return fileOutput;
        }
        /// <summary>
        /// Same layout as the single-certificate overload. Here the verifying certificate is chosen
        /// from a list by matching its serial number against the one stored inside the encrypted
        /// key blob.
        /// </summary>
        static string DecryptFileWrapper(string fileInput, string fileOutput, X509Certificate2[] x509cerForVerify, X509Certificate2 x509cerForDecrypt, bool isSign)
        {
            if (fileInput == null || fileInput.Length <= 0) //--if AES input file is null
            {
                throw new ArgumentNullException("fileInput");
            }
            if (File.Exists(fileOutput)) //--if AES output file exists delete it
            {
                File.Delete(fileOutput);
            }
            int signLength = 0;
            int headerLength = 512;
            byte[] Sign = new byte[256]; //256 bytes
            byte[] Header = new byte[headerLength]; //512 bytes
            //--Using FileStream to read header from file encoded
            using (FileStream fileStream = new FileStream(fileInput, FileMode.Open, FileAccess.Read))
            {
                if (isSign)
                { //update sign length
                    signLength = 256;
                }
                byte[] fileBuffer = new byte[signLength + headerLength];
                fileStream.Read(fileBuffer, 0, (signLength + headerLength));
                if (isSign)
                {
                    for (int i = 0; i < (signLength + headerLength); i++)
                    {
                        if (i < signLength) // sign data for validate
                        {
                            Sign[i] = fileBuffer[i];
                        }
                        else // header for get encrypted AES key+IV
                        {
                            Header[i - signLength] = fileBuffer[i];
                        }
                    }
                }
                else
                {
                    for (int i = 0; i < headerLength; i++)// just header for get encrypted AES key+IV
                    {
                        Header[i] = fileBuffer[i];
                    }
                }
            }
            int posHeaderLgEnd;
            posHeaderLgEnd = headerLength - 1;
            while (true) // get last index of encrypted key
            {
                if (Convert.ToChar(Header[posHeaderLgEnd]) != '0')
                {
                    break;
                }
                posHeaderLgEnd--;
            }

            int encryptedKeyEndPos = posHeaderLgEnd; // calculate legth of Encrypted Key
                                                     // get encrypted key
            byte[] encryptedKeyData = DecryptData(Header.Take(encryptedKeyEndPos).ToArray(), x509cerForDecrypt);
            byte[] tmpKey = GetEncryptedKey(encryptedKeyData);
            byte[] tmpIV = GetEncryptedIV(encryptedKeyData);
            string readSerialNo = "";
            if (isSign)
            {
                readSerialNo = GetSerialNo(encryptedKeyData);
            }
            string tmpEncryptedFile = fileOutput + ".tmp";
            bool isVerify = false;
            if (isSign)
            {
                // Only the first certificate whose serial matches is used, and the loop breaks
                // after it. Certificates later in the list with the same serial are never tried.
                foreach (var cerF in x509cerForVerify)
                {
                    if (cerF.SerialNumber == readSerialNo)
                    {
                        using (FileStream dataFileStream = new FileStream(fileInput, FileMode.Open, FileAccess.Read))
                        {
                            // start position encrypted tmp file
                            dataFileStream.Seek(headerLength + signLength, SeekOrigin.Begin);
                            // Create a stream to write the encrypted file to.
                            using (FileStream fileStreamWrite = new FileStream(tmpEncryptedFile, FileMode.Create, FileAccess.ReadWrite))
                            {
                                int readByte;
                                while ((readByte = dataFileStream.ReadByte()) != -1)
                                {
                                    fileStreamWrite.WriteByte((byte)readByte); // copy to tmpEncryptedFile
                                }
                                // Verify Singned file
                                if (isSign)
                                {
                                    fileStreamWrite.Seek(0, SeekOrigin.Begin);
                                    if (Verify(fileStreamWrite, Sign, cerF))
                                    {
                                        Console.WriteLine("Done Verify!");
                                    }
                                    else
                                    {
                                        // A signature mismatch with the matching certificate
                                        // throws at once. No other certificate in the list is
                                        // tried.
                                        throw new Exception($"Invalid Signature!");
                                    }
                                }
                            }
                        }
                        isVerify = true;
                        break;
                    }
                }
            }
            else
            {               
                using (FileStream dataFileStream = new FileStream(fileInput, FileMode.Open, FileAccess.Read))
                {
                    // start position encrypted tmp file
                    dataFileStream.Seek(headerLength + signLength, SeekOrigin.Begin);
                    // Create a stream to write the encrypted file to.
                    using (FileStream fileStreamWrite = new FileStream(tmpEncryptedFile, FileMode.Create, FileAccess.ReadWrite))
                    {
                        int readByte;
                        while ((readByte = dataFileStream.ReadByte()) != -1)
                        {
                            fileStreamWrite.WriteByte((byte)readByte); // copy to tmpEncryptedFile
                        }                    
                    }
                }
                // Unsigned files need no certificate match, so the payload copy is always treated
                // as accepted.
                isVerify = true;
            }
            
            
            // isVerify stays false only when the file is signed and no certificate's serial
            // matched. In that case the temp file was never created.
            if (isVerify){
                fileOutput = DecryptFile_Aes(tmpEncryptedFile, fileOutput, tmpKey, tmpIV);
                // delete temp encrypted AES file
                File.Delete(tmpEncryptedFile);
            }else{
                throw new Exception($"There is no valid certificate in list");
            }
            return fileOutput;
        }
        /// <summary>
        /// Hashes the stream from its current position to its end with SHA-256, then signs the hash
        /// with PKCS#1 v1.5 padding. The caller must rewind the stream before reusing it.
        /// </summary>
        static byte[] SignData(FileStream data, X509Certificate2 certificate)
        {
            using (RSA csp = certificate.GetRSAPrivateKey())
            {
                if (csp == null)
                {
                    throw new Exception("No private key found from certificate : " + certificate.Subject);
                }
                byte[] hash;
                using (SHA256Managed sha = new SHA256Managed())
                {
                    hash = sha.ComputeHash(data);
                    return csp.SignHash(hash, HashAlgorithmName.SHA256, RSASignaturePadding.Pkcs1);
                }
            }
        }
        /// <summary>
        /// Mirrors SignData: SHA-256 over the stream from its current position, then a PKCS#1 v1.5
        /// check. It returns false on a mismatch and throws only if the certificate has no RSA
        /// public key.
        /// </summary>
        static bool Verify(FileStream data, byte[] signature, X509Certificate2 certificate)
        {
            using (RSA csp = certificate.GetRSAPublicKey())
            {
                if (csp == null)
                {
                    throw new Exception("No public key found from certificate : " + certificate.Subject);
                }
                byte[] hash;
                using (SHA256Managed sha = new SHA256Managed())
                {
                    hash = sha.ComputeHash(data);
                    return csp.VerifyHash(hash, signature, HashAlgorithmName.SHA256, RSASignaturePadding.Pkcs1);
                }
            }
        }
        /// <summary>
        /// Needs only the public key. The input must fit the OAEP-SHA256 limit for the key size, or
        /// Encrypt throws.
        /// </summary>
        static byte[] EncryptData(byte[] data, X509Certificate2 certificate)
        {
            using (RSA csp = certificate.GetRSAPublicKey())
            {
                if (csp == null)
                {
                    throw new Exception("No public key found from certificate : " + certificate.Subject);
                }
                return csp.Encrypt(data, RSAEncryptionPadding.OaepSHA256);
            }
        }
        /// <summary>
        /// Needs the certificate's private key, and it must be the key pair whose public half was
        /// used in EncryptData.
        /// </summary>
        static byte[] DecryptData(byte[] data, X509Certificate2 certificate)
        {
            using (RSA csp = certificate.GetRSAPrivateKey())
            {
                if (csp == null)
                {
                    throw new Exception("No private key found from certificate : " + certificate.Subject);
                }
                return csp.Decrypt(data, RSAEncryptionPadding.OaepSHA256);
            }
        }
        // ---------------------------------------
        //      Process
        // ---------------------------------------
        public static string EncryptionProcessWrapper(string inputFilePath, string EncryptedPath, X509Certificate2 x509cerForSign, X509Certificate2 x509cerForEncrypt, bool isSign)
        {
            // Public entry point for the certificate mode. It compresses to "<name>.gz" beside the
            // input, then writes "<name>.bot" into EncryptedPath.
            FileInfo fileToEncrypt = new FileInfo(inputFilePath);
            DirectoryInfo originalDirectory = new DirectoryInfo(EncryptedPath);
            string encryptedFileExtension = ".bot";
            string compressedFileExtension = ".gz";
            string encryptedFilePath = "";
            try
            {
                // Compress file
                FileInfo compressedFile = Compress(fileToEncrypt);
                // For input "report.txt", compressedFile is "report.txt.gz". Removing the
                // 3-character ".gz" and adding ".bot" gives EncryptedPath/"report.txt.bot".
                encryptedFilePath = Path.Combine(originalDirectory.FullName, compressedFile.Name.Remove(compressedFile.Name.Length - compressedFileExtension.Length) + encryptedFileExtension);
                // Encrypt Compress file
                if ((File.GetAttributes(compressedFile.FullName) & FileAttributes.Hidden)
                        != FileAttributes.Hidden & compressedFile.Extension == ".gz")
                {
                    // If "<name>.gz" is hidden or was never created, this step is skipped. Nothing
                    // is encrypted, but the computed .bot path is still returned; a missing .gz
                    // makes GetAttributes throw instead.
                    encryptedFilePath = EncryptFileWrapper(compressedFile.FullName, encryptedFilePath, x509cerForSign, x509cerForEncrypt, isSign);
                    if (File.Exists(compressedFile.FullName))
                    {
                        File.Delete(compressedFile.FullName);
                    }
                }
                return encryptedFilePath;
            }
            catch (Exception e)
            {
                throw new Exception($"Error while in Encryption Process. {e.Message}");
            }
        }
        /// <summary>
        /// Public entry point for the certificate mode that reverses EncryptionProcessWrapper. The
        /// ".bot" file is decrypted into OutputPath as "&lt;name&gt;.gz", and that file is then
        /// decompressed and deleted.
        /// </summary>
        public static string DecryptionProcessWrapper(string EncryptedFilePath, string OutputPath, X509Certificate2 x509cerForVerify, X509Certificate2 x509cerForDecrypt, bool isSign)
        {
            string outputFile = ""; string decompressedFile = "";
            DirectoryInfo outputDirectory = new DirectoryInfo(OutputPath);
            FileInfo fileToDecrypt = new FileInfo(EncryptedFilePath);
            DirectoryInfo DecompressedDirectory = new DirectoryInfo(OutputPath);
            try
            {
                string encryptedFileExtension = ".bot";
                string compressedFileExtension = ".gz";
                // For "report.txt.bot", removing 4 characters and adding ".gz" gives
                // OutputPath/"report.txt.gz". The name must be at least 4 characters long, or
                // Remove throws.
                outputFile = Path.Combine(outputDirectory.FullName, fileToDecrypt.Name.Remove(fileToDecrypt.Name.Length - encryptedFileExtension.Length) + compressedFileExtension);
                if ((File.GetAttributes(fileToDecrypt.FullName) & FileAttributes.Hidden)
                        != FileAttributes.Hidden & fileToDecrypt.Extension == ".bot")
                {
                    // Runs only for a visible file whose extension is ".bot". Otherwise outputFile
                    // keeps the computed .gz path.
                    outputFile = DecryptFileWrapper(fileToDecrypt.FullName, outputFile, x509cerForVerify, x509cerForDecrypt, isSign);
                }
            }
            catch (Exception e)
            {
                throw new Exception($"Error while Decrypting File: {e.Message}");
            }
            try
            {
                // If decryption was skipped and no .gz file exists at this path, GetAttributes
                // throws. That error is reported as a decompression error.
                FileInfo decompressedFileInfo = new FileInfo(outputFile);
                if ((File.GetAttributes(decompressedFileInfo.FullName) & FileAttributes.Hidden)
                        != FileAttributes.Hidden & decompressedFileInfo.Extension == ".gz")
                {
                    decompressedFile = Decompress(decompressedFileInfo, DecompressedDirectory);
                    if (File.Exists(decompressedFileInfo.FullName))
                    {
                        File.Delete(decompressedFileInfo.FullName);
                    }
                }
            }
            catch (Exception e)
            {
                throw new Exception($"Error while Decompress File: {e.Message}");
            }
            // The result is an empty string when the decompression step is skipped. Otherwise it
            // is the path of the restored file in OutputPath, for example "report.txt".
            return decompressedFile;
        }
        /// <summary>
        /// Identical to the single-certificate overload, except that the certificate array is
        /// passed to the DecryptFileWrapper overload that picks a verifier by serial number.
        /// </summary>
        public static string DecryptionProcessWrapper(string EncryptedFilePath, string OutputPath, X509Certificate2[] x509cerForVerify, X509Certificate2 x509cerForDecrypt, bool isSign)
        {
            string outputFile = ""; string decompressedFile = "";
            DirectoryInfo outputDirectory = new DirectoryInfo(OutputPath);
            FileInfo fileToDecrypt = new FileInfo(EncryptedFilePath);
            DirectoryInfo DecompressedDirectory = new DirectoryInfo(OutputPath);
            try
            {
                string encryptedFileExtension = ".bot";
                string compressedFileExtension = ".gz";
                outputFile = Path.Combine(outputDirectory.FullName, fileToDecrypt.Name.Remove(fileToDecrypt.Name.Length - encryptedFileExtension.Length) + compressedFileExtension);
                if ((File.GetAttributes(fileToDecrypt.FullName) & FileAttributes.Hidden)
                        != FileAttributes.Hidden & fileToDecrypt.Extension == ".bot")
                {
                    outputFile = DecryptFileWrapper(fileToDecrypt.FullName, outputFile, x509cerForVerify, x509cerForDecrypt, isSign);
                }
            }
            catch (Exception e)
            {
                throw new Exception($"Error while Decrypting File: {e.Message}");
            }
            try
            {
                FileInfo decompressedFileInfo = new FileInfo(outputFile);
                if ((File.GetAttributes(decompressedFileInfo.FullName) & FileAttributes.Hidden)
                        != FileAttributes.Hidden & decompressedFileInfo.Extension == ".gz")
                {
                    decompressedFile = Decompress(decompressedFileInfo, DecompressedDirectory);
                    if (File.Exists(decompressedFileInfo.FullName))
                    {
                        File.Delete(decompressedFileInfo.FullName);
                    }
                }
            }
            catch (Exception e)
            {
                throw new Exception($"Error while Decompress File: {e.Message}");
            }
            return decompressedFile;
        }
        /// <summary>
        /// The first 32 bytes of the RSA-decrypted blob are the AES key. These bytes are already
        /// plaintext at this point.
        /// </summary>
        static byte[] GetEncryptedKey(byte[] EncryptedKey)
        {
            return EncryptedKey.Take(32).ToArray();
        }
        /// <summary>
        /// Bytes 32 to 47 of the decrypted blob are the 16-byte AES IV.
        /// </summary>
        static byte[] GetEncryptedIV(byte[] EncryptedKey)
        {
            return EncryptedKey.Skip(32).Take(16).ToArray();
        }
        /// <summary>
        /// Everything from byte 48 onward is read back as the ASCII serial number. For an unsigned
        /// blob of exactly 48 bytes, this gives an empty string.
        /// </summary>
        static string GetSerialNo(byte[] EncryptedKey)
        {
            return System.Text.Encoding.ASCII.GetString(EncryptedKey.Skip(48).Take(EncryptedKey.Length - 48).ToArray());
        }
        /// <summary>
        /// Key-string variant: the AES key comes from the caller as base64 and is never written to
        /// the file. Only the fresh IV is stored in a 512-byte header ahead of the ciphertext, with
        /// no signature. Setting Key throws unless the decoded key is 16, 24 or 32 bytes.
        /// </summary>
        static string EncryptFileAESWrapper(string fileInput, string fileOutput, string base64StrKey)
        {
            byte[] AESkey = Convert.FromBase64String(base64StrKey);
            Aes aesAlg = Aes.Create();
            aesAlg.Key = AESkey;
            aesAlg.GenerateIV();
            string tmpEncryptedFile = EncryptFile_Aes(fileInput, fileOutput + ".tmp", aesAlg.Key, aesAlg.IV);
            try
            {
                using (FileStream fileStreamWrite = new FileStream(fileOutput, FileMode.Create, FileAccess.ReadWrite))
                {
                    //--Using FileStream to open enrypted AES file
                    using (FileStream fileStreamRead = new FileStream(tmpEncryptedFile, FileMode.Open, FileAccess.Read))
                    {
                        int TmpByte;
                        // Reserved 512 byte for header
                        int headerLength = 512;
                        int TmpHeaderLength = 0;
                        byte nullChar = Convert.ToByte('0');
                        byte checkLogo = Convert.ToByte('X');
                        // The IV is written in clear as the first header bytes. Unlike the
                        // certificate mode, it is not encrypted.
                        byte[] IVByte = aesAlg.IV.ToArray();
                        for (int i = 0; i < IVByte.Length; i++)
                        {
                            fileStreamWrite.WriteByte(IVByte[i]);
                            TmpHeaderLength++;
                        }
                        fileStreamWrite.WriteByte(checkLogo); // 'X' Check Logo
                        TmpHeaderLength++;
                        // After the 16 IV bytes and the 'X' at index 16, 495 '0' bytes fill the
                        // header out to 512.
                        for (int i = TmpHeaderLength; i < headerLength; i++)
                        {
                            fileStreamWrite.WriteByte(nullChar);
                            TmpHeaderLength++;
                        }
                        //Write protected file
                        fileStreamRead.Seek(0, SeekOrigin.Begin);
                        while ((TmpByte = fileStreamRead.ReadByte()) != -1)
                        {
                            fileStreamWrite.WriteByte((byte)TmpByte);
                        }
                    }
                }
            }
            catch (Exception e)
            {
                throw new Exception($"Encryption Wrapper Process Error. {e.Message}");
            }
            if (File.Exists(tmpEncryptedFile)) //--if AES output file exists delete it
            {
                File.Delete(tmpEncryptedFile);
            }
            return fileOutput;
        }
        /// <summary>
        /// Same compress-then-encrypt flow and naming as EncryptionProcessWrapper. The difference
        /// is the key: base64StrKey supplies it, for example a value from GenerateAESKeyWrapper.
        /// </summary>
        public static string EncryptionProcessAESWrapper(string inputFilePath, string EncryptedPath, string base64StrKey)
        {
            FileInfo fileToEncrypt = new FileInfo(inputFilePath);
            DirectoryInfo originalDirectory = new DirectoryInfo(EncryptedPath);
            string encryptedFileExtension = ".bot";
            string compressedFileExtension = ".gz";
            string encryptedFilePath = "";
            try
            {
                // Compress file
                FileInfo compressedFile = Compress(fileToEncrypt);
                encryptedFilePath = Path.Combine(originalDirectory.FullName, compressedFile.Name.Remove(compressedFile.Name.Length - compressedFileExtension.Length) + encryptedFileExtension);
                // Encrypt Compress file
                if ((File.GetAttributes(compressedFile.FullName) & FileAttributes.Hidden)
                        != FileAttributes.Hidden & compressedFile.Extension == ".gz")
                {
                    encryptedFilePath = EncryptFileAESWrapper(compressedFile.FullName, encryptedFilePath, base64StrKey);
                    if (File.Exists(compressedFile.FullName))
                    {
                        File.Delete(compressedFile.FullName);
                    }
                }
                return encryptedFilePath;
            }
            catch (Exception e)
            {
                throw new Exception($"Error while in Encryption Process. {e.Message}");
            }
        }
        /// <summary>
        /// Reverses EncryptFileAESWrapper. It reads the 512-byte header, recovers the IV in front
        /// of the 'X', copies the payload after offset 512 to a temp file, and AES-decrypts it with
        /// the caller's key.
        /// </summary>
        static string DecryptFileAESWrapper(string fileInput, string fileOutput, string base64StrKey)
        {
            if (fileInput == null || fileInput.Length <= 0) //--if AES input file is null
            {
                throw new ArgumentNullException("fileInput");
            }
            if (File.Exists(fileOutput)) //--if AES output file exists delete it
            {
                File.Delete(fileOutput);
            }

            int headerLength = 512;

            byte[] Header = new byte[headerLength]; //512 bytes
            // The same base64 key used for encryption must be supplied. A different key of valid
            // length normally fails with a padding error inside DecryptFile_Aes.
            byte[] tmpKey = Convert.FromBase64String(base64StrKey);
            //--Using FileStream to read header from file encoded
            try
            {
                using (FileStream fileStream = new FileStream(fileInput, FileMode.Open, FileAccess.Read))
                {
                    byte[] fileBuffer = new byte[headerLength];
                    fileStream.Read(fileBuffer, 0, headerLength);
                    for (int i = 0; i < headerLength; i++)// just header 
                    {
                        Header[i] = fileBuffer[i];
                    }
                }
            }
            catch (Exception e)
            {
                throw new Exception($"Decryption Wrapper Error. Header Length invalid. {e.Message}");
            }
            int posHeaderLgEnd;
            posHeaderLgEnd = headerLength - 1;
            // The same backward scan over '0' padding as the certificate mode. Here it stops at
            // the 'X' at index 16.
            while (true) // get last index of IV
            {
                if (Convert.ToChar(Header[posHeaderLgEnd]) != '0')
                {
                    break;
                }
                posHeaderLgEnd--;
            }

            int encryptedKeyEndPos = posHeaderLgEnd; // calculate legth of IV

            // Take(16) returns the stored IV. If the IV's last byte happens to be ASCII '0', the
            // scan passes it and lands on an earlier byte, so it does not stop at 'X'.
            byte[] tmpIV = Header.Take(encryptedKeyEndPos).ToArray();
            string tmpEncryptedFile = fileOutput + ".tmp";
            using (FileStream dataFileStream = new FileStream(fileInput, FileMode.Open, FileAccess.Read))
            {
                // start position encrypted tmp file
                dataFileStream.Seek(headerLength, SeekOrigin.Begin);
                // Create a stream to write the encrypted file to.
                using (FileStream fileStreamWrite = new FileStream(tmpEncryptedFile, FileMode.Create, FileAccess.ReadWrite))
                {
                    int readByte;
                    while ((readByte = dataFileStream.ReadByte()) != -1)
                    {
                        fileStreamWrite.WriteByte((byte)readByte); // copy to tmpEncryptedFile
                    }
                }
            }
            // The temp file is deleted only after a successful decryption. If DecryptFile_Aes
            // throws, "<fileOutput>.tmp" remains.
            fileOutput = DecryptFile_Aes(tmpEncryptedFile, fileOutput, tmpKey, tmpIV);
            // delete temp encrypted AES file
            File.Delete(tmpEncryptedFile);
            return fileOutput;
        }
        /// <summary>
        /// Public entry point for the key-string mode, following the same .bot to .gz to
        /// original-name steps as DecryptionProcessWrapper. It returns an empty string when the
        /// decompression step is skipped.
        /// </summary>
        public static string DecryptionProcessAESWrapper(string EncryptedFilePath, string OutputPath, string base64StrKey)
        {
            string outputFile = ""; string decompressedFile = "";
            DirectoryInfo outputDirectory = new DirectoryInfo(OutputPath);
            FileInfo fileToDecrypt = new FileInfo(EncryptedFilePath);
            DirectoryInfo DecompressedDirectory = new DirectoryInfo(OutputPath);
            try
            {
                string encryptedFileExtension = ".bot";
                string compressedFileExtension = ".gz";
                outputFile = Path.Combine(outputDirectory.FullName, fileToDecrypt.Name.Remove(fileToDecrypt.Name.Length - encryptedFileExtension.Length) + compressedFileExtension);
                if ((File.GetAttributes(fileToDecrypt.FullName) & FileAttributes.Hidden)
                        != FileAttributes.Hidden & fileToDecrypt.Extension == ".bot")
                {
                    outputFile = DecryptFileAESWrapper(fileToDecrypt.FullName, outputFile,base64StrKey);
                }
            }
            catch (Exception e)
            {
                throw new Exception($"Error while Decrypting File: {e.Message}");
            }
            try
            {
                FileInfo decompressedFileInfo = new FileInfo(outputFile);
                if ((File.GetAttributes(decompressedFileInfo.FullName) & FileAttributes.Hidden)
                        != FileAttributes.Hidden & decompressedFileInfo.Extension == ".gz")
                {
                    decompressedFile = Decompress(decompressedFileInfo, DecompressedDirectory);
                    if (File.Exists(decompressedFileInfo.FullName))
                    {
                        File.Delete(decompressedFileInfo.FullName);
                    }
                }
            }
            catch (Exception e)
            {
                throw new Exception($"Error while Decompress File: {e.Message}");
            }
            return decompressedFile;
        }
        /// <summary>
        /// Produces a random key for the key-string methods. The default 32-byte AES key encodes to
        /// a 44-character base64 string.
        /// </summary>
        public static string GenerateAESKeyWrapper()
        {
            Aes aes = Aes.Create();
            aes.GenerateKey();
            return Convert.ToBase64String(aes.Key);
        }
    }
}
