/*
 * Encrypts Unicode strings with Triple DES and reverses the process, loading the 24-byte key and
 * 8-byte IV from the embedded resource named kilo on every call. EncryptText returns the
 * ciphertext with one byte in front that holds the UTF-16 byte count of the plaintext. DecryptText
 * depends on that byte to know how many decrypted bytes to keep, so the two methods only work as a
 * pair reading the same resource.
 */
using System.Text;
using System.IO;
using System.Security.Cryptography;

namespace VelteVel.Views
{
    /// <summary>
    /// Cryptoのユーティリティ（3descrpto)
    /// </summary>
    class Utility
    {
        public Utility()
        {
        }

        /// <summary>
        /// Unicode文字列を3desで暗号化（返されたbyte[]の先頭バイトは暗号化すべき文字'列の総バイト'数、残りは暗号化された文字列バイト）
        /// </summary>
        /// <param name="strData">Unicode文字列(nullは許されない）</param>
        /// <returns>3des暗号化されたbyte配列</returns>
        public static byte[] EncryptText(string strData)
        {
            if (strData == null)
            {
                return null;
            }
            
            byte[] byteData = null;
           
            //暗号キーとベクトルを抽出
            Stream fsin = System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("VelteVel.Views.Resources.kilo");
            // The first 24 bytes of the resource become the key and the next 8 the IV, so this
            // read order must match the one in DecryptText.
            byte[] key = new byte[24];
            fsin.Read(key, 0, key.Length);
            //ベクトル
            byte[] iv = new byte[8];
            fsin.Read(iv, 0, iv.Length);
            fsin.Close();
            TripleDESCryptoServiceProvider DES = new TripleDESCryptoServiceProvider();
            DES.Key = key;
            DES.IV = iv;
            //暗号化対象bytes
            byte[] encdata = Encoding.Unicode.GetBytes(strData);

            MemoryStream DESmemory = new MemoryStream();																					//メモリーストリームの作成
            ICryptoTransform desencrypt = DES.CreateEncryptor();																			//暗号ストリームの作成
            CryptoStream cryptStream = new CryptoStream(DESmemory, desencrypt, CryptoStreamMode.Write);	//ファイル暗号化設定

            cryptStream.Write(encdata, 0, encdata.Length);
            // FlushFinalBlock writes the padded last block, and without it that block never
            // reaches the memory stream; for "abc", 6 UTF-16 bytes are padded to one 8-byte block.
            cryptStream.FlushFinalBlock();
            // One extra slot in front holds the length byte, so for "abc" the result is 9 bytes
            // with byteData[0] = 6.
            byteData = new byte[DESmemory.Length + 1];
            // Rewind before copying, since the writes left the position at the end of the stream.
            DESmemory.Position = 0;
            byteData[0] = (byte)encdata.Length;
            DESmemory.Read(byteData, 1, (int)DESmemory.Length);
            cryptStream.Close();
            DESmemory.Close();

            return byteData;
        }

        /// <summary>
        /// 3des暗号化されたデータをUnicode文字列にもどす
        /// </summary>
        public static string DecryptText(byte[] byteData)
        {
            if (byteData == null)
            {
                return null;
            }

            //暗号キーとベクトルを抽出
            Stream fsin = System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("VelteVel.Views.Resources.kilo");
            byte[] key = new byte[24];
            fsin.Read(key, 0, key.Length);
            //ベクトル
            byte[] iv = new byte[8];
            fsin.Read(iv, 0, iv.Length);
            fsin.Close();

            //3des準備
            TripleDESCryptoServiceProvider DES = new TripleDESCryptoServiceProvider();
            DES.Key = key;
            DES.IV = iv;
            MemoryStream DESmemory = new MemoryStream();									//メモリーストリームの作成
            // Skip the length byte and load only the ciphertext, then rewind so the CryptoStream
            // reads it from the start.
            DESmemory.Write(byteData, 1, byteData.Length - 1);
            DESmemory.Position = 0;

            // The first byte gives the plaintext byte count, so reading exactly that many bytes
            // leaves the padding behind; for "abc", 6 bytes come back as three characters.
            int byteLength = byteData[0];
            ////暗号化データの文字'列'バイト長を抜きだす
            byte[] tmpbyte = new byte[byteLength];
            
            ICryptoTransform desencrypt = DES.CreateDecryptor();							//暗号ストリームの作成
            //ファイル暗号化設定
            CryptoStream cryptStream = new CryptoStream(DESmemory, desencrypt, CryptoStreamMode.Read);

            cryptStream.Read(tmpbyte, 0, tmpbyte.Length);
            cryptStream.Close();

            return Encoding.Unicode.GetString(tmpbyte);
        }

    }
}
