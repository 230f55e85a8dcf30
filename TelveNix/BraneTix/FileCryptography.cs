/*
 * Encrypts or decrypts a whole file with DES, turning a text password into an 8-byte key. Each
 * public method builds the key with GenerateKeyDES and hands it to FileDesAlgorithm, which streams
 * the input file through a CryptoStream into the output file and reports success as a bool.
 * Failures during the file work are logged through the Log object given to the constructor, and
 * the method then returns false.
 */
using System;
using System.IO;
using System.Security.Cryptography;

namespace BraneTix {
  public class FileCryptography {
    private CyveNex.Log objLog;
    private const int BufferLength = 4096;

    public FileCryptography(CyveNex.Log log) {
      if (log == null) {
        throw new Exception("BraneTix.FileCryptography: log object is null");
      }
      objLog = log;
    }

    /// <summary>
    /// Builds the key by repeating the password until it reaches the DES key length and cutting it
    /// there. That length is 64 bits, so 8 characters, and each character keeps its low 8 bits as
    /// one byte. Example: "abc" is shorter than 8, so the loop runs 8/3+1 = 3 times, giving
    /// "abcabcabcabc", and Substring keeps "abcabcab". Passwords that share their first 8
    /// characters give the same key. A null or empty password throws here, before
    /// FileDesAlgorithm's try, so callers get an exception rather than false.
    /// </summary>
    private static byte[] GenerateKeyDES(string strStartKey) {
      DES descFactory = new DESCryptoServiceProvider();
      string strTmpKey = strStartKey;
      if (strTmpKey.Length < descFactory.LegalKeySizes[0].MinSize / 8) {
        for (int i = 0; i < descFactory.LegalKeySizes[0].MinSize / 8 / strStartKey.Length + 1; i++) {
          strTmpKey = strTmpKey + strStartKey;
        }
      }
      strTmpKey = strTmpKey.Substring(0, descFactory.LegalKeySizes[0].MinSize / 8);
      byte[] byteKey = new byte[strTmpKey.Length];
      for (int i = 0; i < strTmpKey.Length; i++) {
        byteKey[i] = (byte)strTmpKey[i];
      }
      return byteKey;
    }

    public bool EncryptFileDES(string filePathIn, string filePathOut, string strKey, bool bShowErrWindow) {
      return FileDesAlgorithm(filePathIn, filePathOut, GenerateKeyDES(strKey), true, bShowErrWindow);
    }


    /// <summary>
    /// The overloads without bShowErrWindow pass true for it.
    /// </summary>
    public bool EncryptFileDES(string filePathIn, string filePathOut, string strKey) {
      return FileDesAlgorithm(filePathIn, filePathOut, GenerateKeyDES(strKey), true, true);
    }

    public bool DecryptFileDES(string filePathIn, string filePathOut, string strKey, bool bShowErrWindow) {
      return FileDesAlgorithm(filePathIn, filePathOut, GenerateKeyDES(strKey), false, bShowErrWindow);
    }

    public bool DecryptFileDES(string filePathIn, string filePathOut, string strKey) {
      return FileDesAlgorithm(filePathIn, filePathOut, GenerateKeyDES(strKey), false, true);
    }

    private bool FileDesAlgorithm(string filePathIn, string filePathOut, byte[] byteKey, bool bEncrypt, bool bShowErrWindow) {
      FileStream fStreamIn = null;
      FileStream fStreamOut = null;
      CryptoStream cStream = null;

      try {
        fStreamIn = new FileStream(filePathIn, FileMode.Open, FileAccess.Read);
        fStreamOut = new FileStream(filePathOut, FileMode.OpenOrCreate, FileAccess.Write);
        // Truncates an existing output file; OpenOrCreate alone would leave the old file's tail
        // after shorter new content.
        fStreamOut.SetLength(0);

        byte[] byteBuffer = new byte[BufferLength];
        int nBytesRead;
        // Decryption only reproduces the input if it uses the same IV as encryption, so both
        // directions share this constant.
        byte[] initVectorBytes = { 2, 0, 0, 7, 0, 1, 2, 9 };

        DES descFactory = new DESCryptoServiceProvider();
        // In write mode the CryptoStream transforms whatever is written to it and passes the
        // result on to fStreamOut. The default padding rounds output up to whole 8-byte blocks, so
        // a 10-byte file encrypts to 16 bytes.
        cStream = new CryptoStream(fStreamOut, bEncrypt ? descFactory.CreateEncryptor(byteKey, initVectorBytes) :
          descFactory.CreateDecryptor(byteKey, initVectorBytes), CryptoStreamMode.Write);

        while (true) {
          nBytesRead = fStreamIn.Read(byteBuffer, 0, byteBuffer.Length);
          if (nBytesRead == 0) {
            break;
          }
          cStream.Write(byteBuffer, 0, nBytesRead);
        }
        // Closing flushes the final block: encryption writes the padding, and decryption checks
        // and strips it. A wrong key therefore usually fails here and lands in the catch.
        cStream.Close();
      }
      catch (Exception excp) {
        objLog.ExceptionLog("FileCryptography", "FileCryptography.cs", "FileDesAlgorithm", excp.Message, bShowErrWindow);
        return false;
      }
      finally {
        // Runs on success and on failure; a failed run can leave the output file truncated or
        // partly written.
        if (cStream != null) cStream.Close();
        if (fStreamIn != null) fStreamIn.Close();
        if (fStreamOut != null) fStreamOut.Close();
      }
      return true;
    }
  }
}
